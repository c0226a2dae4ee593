/*
 * Tracks the player's health against bullets tagged "BalaMala". Each hit destroys the bullet,
 * plays a sound, subtracts damage and spawns target. At zero hp it scatters 15 copies of target2
 * and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class DamageJugador : MonoBehaviour {

	public int hp = 100;
	public int destroy;
	public GameObject target;
	public GameObject target2;

	public void Start () {
	}
	
	public void Update () {
	// Death comes at 0 hp or below.
	if(hp <= 0){
	destroy = 1;
	}
	if(destroy == 1){
	
	for(int i = 0; i < 15; i++){
	Instantiate(target2, transform.position, transform.rotation);
	}
	Destroy(gameObject);
	GameObject.Find("SonidoExplode").GetComponent<AudioSource>().Play();
	}
	
	}
	
	public void OnTriggerStay(Collider other) {
		if(other.tag == "BalaMala"){
		Destroy(other.gameObject);
		GameObject.Find("SonidoBalaImpacto").GetComponent<AudioSource>().Play();
		// Integer Random.Range excludes 5, so each hit deals 1 to 4 damage, and 100 hp survives at
		// least 24 hits.
		hp = hp - Random.Range(1, 5);
		Instantiate(target, transform.position, transform.rotation);
		}
	}
	
	public void OnGUI () {
   		GUI.Label(new Rect(35, 35, 200, 200), "HP: "+hp);
  }
  
  
  
}
