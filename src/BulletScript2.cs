/*
 * Nudges a short-range hit object forward once, renames it "Bala2", and removes it after 0.2
 * seconds or when "Nave" is gone.
 */
using UnityEngine;

[System.Serializable]
public class BulletScript2 : MonoBehaviour {
	
	public void Start () {
	Physics.IgnoreCollision(GameObject.Find("Nave").GetComponent<Collider>(),transform.Find("Cube").GetComponent<Collider>());
	transform.Translate(Vector3.forward * 10 * Time.deltaTime);
	name = "Bala2";
	Destroy(gameObject,0.2f);
	}
	
	public void Update () {
		if(!GameObject.Find("Nave")){Destroy(gameObject);}
	}
}
