/*
 * Pushes a projectile along world forward with an impulse of velocidad, ignoring the "Nave" and
 * "ESCUDO" colliders. It is removed after two seconds or when "Nave" no longer exists.
 */
using UnityEngine;

[System.Serializable]
public class BulletScript : MonoBehaviour {
	
	public int velocidad = 4;
	
	public void Start () {
	Physics.IgnoreCollision(GameObject.Find("Nave").GetComponent<Collider>(),transform.Find("Cube").GetComponent<Collider>());
	Physics.IgnoreCollision(GameObject.Find("ESCUDO").GetComponent<Collider>(),transform.Find("Cube").GetComponent<Collider>());
		GetComponent<Rigidbody>().AddForce(Vector3.forward * velocidad, ForceMode.Impulse);
		Destroy(gameObject,2);
	}
	
	public void Update () {
		if(!GameObject.Find("Nave")){Destroy(gameObject);}
	}
}
