// Stand-in for the Boo runtime helper that the game's compiled UnityScript calls: the two joined as text.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
	}
}
