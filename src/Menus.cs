using UnityEngine;

[System.Serializable]
public class Menus : MonoBehaviour
{
	// Stored beside each score by HIGHSCORES_SCRIPT.
	public static string username = "none";
}
