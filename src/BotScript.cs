/*
 * Spins a short-lived bot about its vertical axis and fires a copy of target, renamed "Bala",
 * about every tenth of a second. It lasts two seconds, or less if the object named "Nave"
 * disappears. Being hit by an object named "Bala4" or being destroyed scatters copies of target2.
 */
using UnityEngine;

[System.Serializable]
public class BotScript : MonoBehaviour {
	
	public GameObject target;
	public GameObject target2;
	public bool gunready = true;
	public float contador;
	
	public void Start () {
		Vector3 angles = transform.eulerAngles;
		angles.y = -90;
		transform.eulerAngles = angles;
		Physics.IgnoreCollision(GameObject.Find("Nave").GetComponent<Collider>(),GetComponent<Collider>());
		// The two-second timed destruction also runs OnDestroy, which spawns 35 copies of target2
		// at height 5.
		Destroy(gameObject,2);
	}
	
	public void Update () {
		if(!GameObject.Find("Nave")){Destroy(gameObject);}
		// contador accumulates seconds. On the first frame it is at or above 0.1, it resets to
		// zero and rearms the gun, so the fire rate depends on frame timing.
		if(contador < 0.1f){
			contador = contador + 1*Time.deltaTime;
		}else{
			contador = 0;
			gunready = true;
		}
		transform.Rotate (Vector3.up*300*Time.deltaTime);
		if(gunready){
			GameObject tempo = Instantiate(target, transform.position, transform.rotation) as GameObject;
			tempo.name = "Bala";
			gunready = false;
		}
	}
	
	public void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.name == "Bala4"){
			Destroy(collision.gameObject);
			GameObject.Find("SonidoExplosion2").GetComponent<AudioSource>().Play();
			for(int i = 0; i < 15; i++){
				Instantiate(target2, transform.position, transform.rotation);
			}
		}
	}
	public void OnDestroy(){
		for(int i = 0; i < 35; i++){
			Instantiate(target2, new Vector3(transform.position.x,5, transform.position.z), transform.rotation);
		}
	}
}
