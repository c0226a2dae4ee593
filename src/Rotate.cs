/*
 * Turns its object about its own x axis at one degree per second of frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotate : MonoBehaviour
{
	#region Methods
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		this.transform.Rotate(Vector3.right * Time.deltaTime);
	}
	
	public Rotate ()
	{
	}
	
	public virtual void Main ()
	{
	}
	#endregion
}
