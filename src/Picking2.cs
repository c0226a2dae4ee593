using UnityEngine;

[System.Serializable]
public class Picking2 : MonoBehaviour
{
	// 1 or -1, flipped by a click on BOTONINVERTIR (Disparos).
	public static int invertir = 1;
}
