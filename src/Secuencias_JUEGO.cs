/*
 * Runs a fade on this object's material alpha as a small state machine read from estado. State 0
 * lowers alpha to -1 and then parks in state 1. States 2, 5 and 77 move CONJUNTO_BOTONES to x =
 * 2342 and raise alpha to 2. They then load the next scene, reload the current one after resetting
 * Disparos.weapon to 1, or load the "_info" scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Secuencias_JUEGO : MonoBehaviour
{
	public int estado;
	public float alpha;
	
	#region Methods
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		if (this.estado == 0) {
			if (this.alpha > -1) {
				this.alpha -= 1 * Time.deltaTime;
			} else {
				this.estado = 1;
			}
		}
		if (this.estado == 2) {
			Vector3 botones = GameObject.Find("CONJUNTO_BOTONES").transform.position;
			botones.x = 2342;
			GameObject.Find("CONJUNTO_BOTONES").transform.position = botones;
			if (this.alpha < 2) {
				this.alpha += 1 * Time.deltaTime;
			} else {
				this.estado = 0;
				Application.LoadLevel(Application.loadedLevel + 1);
			}
		}
		if (this.estado == 5) {
			Vector3 botones = GameObject.Find("CONJUNTO_BOTONES").transform.position;
			botones.x = 2342;
			GameObject.Find("CONJUNTO_BOTONES").transform.position = botones;
			if (this.alpha < 2) {
				this.alpha += 1 * Time.deltaTime;
			} else {
				this.estado = 0;
				Disparos.weapon = 1;
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		// Alpha is written after states 0, 2 and 5 but before state 77, so a state-77 step shows
		// on the following frame.
		Color color = this.GetComponent<Renderer>().material.color;
		color.a = this.alpha;
		this.GetComponent<Renderer>().material.color = color;
		if (this.estado == 77) {
			Vector3 botones = GameObject.Find("CONJUNTO_BOTONES").transform.position;
			botones.x = 2342;
			GameObject.Find("CONJUNTO_BOTONES").transform.position = botones;
			if (this.alpha < 2) {
				this.alpha += 1 * Time.deltaTime;
			} else {
				this.estado = 0;
				Application.LoadLevel("_info");
			}
		}
	}
	
	public Secuencias_JUEGO ()
	{
		// Starting at 1, state 0 takes about two seconds to reach -1.
		this.alpha = 1;
	}
	
	public virtual void Main ()
	{
	}
	#endregion
}
