/*
 * Launches an enemy projectile at height 1.15 along negative world z, ignoring the first object
 * tagged "NaveAI". It is removed after two seconds, on touching "ESCUDO", or once
 * ControlScripts.naves reads zero.
 */
using UnityEngine;

[System.Serializable]
public class BulletEnemy : MonoBehaviour {
	
	public int velocidad = 4;
	
	public void Start () {
		Vector3 pos = transform.position;
		pos.y = 1.15f;
		transform.position = pos;
		Physics.IgnoreCollision(GameObject.FindWithTag("NaveAI").GetComponent<Collider>(),transform.Find("Cube").GetComponent<Collider>());
		GetComponent<Rigidbody>().AddForce(Vector3.forward * -velocidad, ForceMode.Impulse);
		Destroy(gameObject,2);
	}
	
	public void Update () {
		if(GameObject.Find("CONTROL").GetComponent<ControlScripts>().naves == 0){Destroy(gameObject);}
	}
	
	public void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.name == "ESCUDO"){Destroy(gameObject);}
	}
}
