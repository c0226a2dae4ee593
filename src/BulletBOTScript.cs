/*
 * Propels a projectile that ignores the "Nave", "BOT" and "ESCUDO" colliders and expires after two
 * seconds or once "Nave" is gone.
 */
using UnityEngine;

[System.Serializable]
public class BulletBOTScript : MonoBehaviour {
	
	public int velocidad = 4;
	
	public void Start () {
		if(GameObject.Find("Nave")){
			Physics.IgnoreCollision(GameObject.Find("Nave").GetComponent<Collider>(),transform.Find("Cube").GetComponent<Collider>());
		}
		Physics.IgnoreCollision(GameObject.Find("BOT").GetComponent<Collider>(),transform.Find("Cube").GetComponent<Collider>());
		Physics.IgnoreCollision(GameObject.Find("ESCUDO").GetComponent<Collider>(),transform.Find("Cube").GetComponent<Collider>());
		GetComponent<Rigidbody>().AddForce(Vector3.forward * 3, ForceMode.Impulse);
		Destroy(gameObject,2);
	}
	public void FixedUpdate () {
		// A push in local space of 13 × velocidad (52 with the default 4) is applied each physics
		// step.
		GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * 13 * velocidad);
	}
	
	public void Update () {
		if(!GameObject.Find("Nave")){Destroy(gameObject);}
	}
}
