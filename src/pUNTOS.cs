/*
 * Shows ControlScripts.puntos minus 69 in this object's TextMesh each frame, so puntos 100 shows
 * 31.
 */
using System;
using UnityEngine;

[Serializable]
public class pUNTOS : MonoBehaviour
{
	public pUNTOS ()
	{
	}

	public void Start ()
	{
	}
	public void Update ()
	{
		((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty + (ControlScripts.puntos - 69);
	}
	public void Main ()
	{
	}
}
