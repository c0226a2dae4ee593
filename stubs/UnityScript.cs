// Stand-in for the UnityScript built-in that the game's scripts call: the whole part as an int.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(float value) => (int)value;
	}
}
