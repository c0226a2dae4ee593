/*
 * Renames its object to Explode2 on start and pins it to world height zero every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class isexplode2 : MonoBehaviour
{
	public isexplode2 ()
	{
	}

	public void Start ()
	{
		name = "Explode2";
	}
	public void Update ()
	{
		Vector3 v3 = transform.position;
		v3.y = 0;
		transform.position = v3;
	}
	public void Main ()
	{
	}
}
