/*
 * Tracks health for an object hit by bullets tagged "BalaBuena". Each hit destroys the bullet,
 * plays a sound, subtracts random damage and spawns target. At zero hp it scatters 15 copies of
 * target2 and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class DamageA1 : MonoBehaviour {
	
	public int hp = 100;
	public int destroy;
	public GameObject target;
	public GameObject target2;
	public int damagepointsmin = 30;
	public int damagepointsmax = 40;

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
		if(other.tag == "BalaBuena"){
		Destroy(other.gameObject);
		GameObject.Find("SonidoBalaImpacto").GetComponent<AudioSource>().Play();
		// Integer Random.Range excludes its maximum, so the default settings deal 30 to 39 damage.
		hp = hp - Random.Range(damagepointsmin, damagepointsmax);
		Instantiate(target, transform.position, transform.rotation);
		}
	}
}
