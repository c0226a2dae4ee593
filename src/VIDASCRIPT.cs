/*
 * Stretches this object along x every frame to follow the hp of its parent's DamageJugador or
 * InteligenciaNUEVA1 component.
 */
using System;
using UnityEngine;

[Serializable]
public class VIDASCRIPT : MonoBehaviour
{
	public VIDASCRIPT ()
	{
	}

	public void Start ()
	{
	}
	public void Update ()
	{
		if(transform.parent.GetComponent(typeof(DamageJugador)))
		{
			// Width is 0.2 plus hp divided by 5, so hp 10 gives 2.2; the y and z scale are kept.
			float nuevoancho = 0.2f + ((DamageJugador)transform.parent.GetComponent(typeof(DamageJugador))).hp / 5;
			Vector3 newScale = transform.localScale;
			newScale.x = nuevoancho;
			transform.localScale = newScale;
		}
		// If the parent has both components, this later check sets the final width.
		if(transform.parent.GetComponent(typeof(InteligenciaNUEVA1)))
		{
			float nuevoanchoenemigo = 0.2f + ((InteligenciaNUEVA1)transform.parent.GetComponent(typeof(InteligenciaNUEVA1))).hp / 5;
			Vector3 newScaleenemigo = transform.localScale;
			newScaleenemigo.x = nuevoanchoenemigo;
			transform.localScale = newScaleenemigo;
		}
	}
	public void Main ()
	{
	}
}
