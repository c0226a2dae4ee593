/*
 * Gives a menu tile a random colour and number when it starts, then reacts to collisions by the
 * other object's name. A hit from "Bala" knocks the tile loose, destroys the bullet, plays a
 * breaking sound, sets the state of Secuencias_JUEGO on "NEGRO" to 2 and sets moveable so that
 * Update removes the tile later. Touching "Barrera", "Nave" or "ESCUDO" destroys it at once. Each
 * destruction lowers the tile count kept on "CONTROL".
 */
using System;

[System.Serializable]
public class TileCollidemenu : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject target;
	public UnityEngine.GameObject target2;
	public UnityEngine.GameObject target3;
	public UnityEngine.GameObject target4;
	public UnityEngine.GameObject target5;
	public UnityEngine.GameObject target6;
	public int moveable;
	public int num_rnd;
	public virtual void Start()
	{
		// The integer overload of Range excludes its maximum, so num_rnd is 0 to 34.
		num_rnd = UnityEngine.Random.Range(0, 35);
		UnityEngine.Color color = new UnityEngine.Color(UnityEngine.Random.value, 100, UnityEngine.Random.value, 1f);
		GetComponent<UnityEngine.Renderer>().material.color = color;
	}
	
	public virtual void Update()
	{
		if (moveable == 1) 
		{
			// This is called on every frame while moveable is 1, so a removal is scheduled again
			// each frame; the first one removes the tile five seconds after the hit.
			UnityEngine.Object.Destroy(gameObject, 5);
		}
	}
	
	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		if (collision.gameObject.name == "Bala") 
		{
			UnityEngine.Vector3 position = transform.position;
			// The tile is placed at height 1, then pushed by an impulse of -5 along z with a
			// random x between -5 and 5, plus a random explosion centred on itself.
			position.y = 1;
			transform.position = position;
			GetComponent<UnityEngine.Rigidbody>().AddForce(UnityEngine.Random.Range(-5f, 5f), 0, -5, UnityEngine.ForceMode.Impulse);
			GetComponent<UnityEngine.Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(1, 10), transform.position, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(1, 10));
			UnityEngine.Object.Destroy(collision.gameObject);
			moveable = 1;
			UnityEngine.GameObject.Find("SonidoLadrilloRoto").GetComponent<UnityEngine.AudioSource>().Play();
			UnityEngine.GameObject.Find("NEGRO").GetComponent<Secuencias_JUEGO>().estado = 2;
		}
		
		if (collision.gameObject.name == "Barrera") 
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		
		if (collision.gameObject.name == "Nave") 
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		
		if (collision.gameObject.name == "ESCUDO") 
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		
	}
	
	public virtual void OnDestroy()
	{
		// The count is lowered only when an object named CONTROL exists; otherwise nothing is
		// changed.
		if (UnityEngine.GameObject.Find("CONTROL"))
		{
			UnityEngine.GameObject.Find("CONTROL").GetComponent<ControlScripts>().tiles = UnityEngine.GameObject.Find("CONTROL").GetComponent<ControlScripts>().tiles - 1;
		}
	}
}
