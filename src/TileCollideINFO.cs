/*
 * Handles a tile whose only scored reaction is a Bala hit, and that hit gives no points. The tile
 * is lifted and knocked with random forces, the bullet is destroyed and the break sound plays.
 * Then the NEGRO object's Secuencias_JUEGO is set to state 77, which fades in and loads the
 * "_info" scene. Contact with Barrera, Nave or ESCUDO destroys the tile at once. OnDestroy lowers
 * the CONTROL tile count just as the regular tile does.
 */
using System;
using UnityEngine;

[Serializable]
public class TileCollideINFO : MonoBehaviour
{
	public GameObject target;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	public GameObject target6;
	public int moveable;
	public int num_rnd;
	
	#region Methods
	public virtual void Start ()
	{
		this.num_rnd = UnityEngine.Random.Range(0, 35);
		Color color = new Color(100, 100, 0, 1);
		this.GetComponent<Renderer>().material.color = color;
	}
	
	public virtual void Update ()
	{
		// Once hit, removal is scheduled five seconds out, which outlasts the fade: from alpha -1,
		// state 77 needs about three seconds at 1 per second to reach 2.
		if (this.moveable == 1) {
			UnityEngine.Object.Destroy(this.gameObject, 5);
		}
	}
	
	public virtual void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.name == "Bala") {
			Vector3 position = this.transform.position;
			position.y = 1;
			this.transform.position = position;
			this.GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(-5f, 5f), 0, -5, ForceMode.Impulse);
			this.GetComponent<Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(1, 10), this.transform.position, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(1, 10));
			UnityEngine.Object.Destroy(collision.gameObject);
			this.moveable = 1;
			GameObject.Find("SonidoLadrilloRoto").GetComponent<AudioSource>().Play();
			(GameObject.Find("NEGRO").GetComponent(typeof(Secuencias_JUEGO)) as Secuencias_JUEGO).estado = 77;
		}
		if (collision.gameObject.name == "Barrera") {
			UnityEngine.Object.Destroy(this.gameObject);
		}
		if (collision.gameObject.name == "Nave") {
			UnityEngine.Object.Destroy(this.gameObject);
		}
		if (collision.gameObject.name == "ESCUDO") {
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	
	public virtual void OnDestroy ()
	{
		if (GameObject.Find("CONTROL")) {
			(GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts)) as ControlScripts).tiles = (GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts)) as ControlScripts).tiles - 1;
		}
	}
	
	public TileCollideINFO ()
	{
	}
	
	public virtual void Main ()
	{
	}
	#endregion
}
