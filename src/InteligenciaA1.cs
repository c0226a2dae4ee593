/*
 * Drives an enemy that holds about 5 units from the object tagged Car. A 3-second cycle in
 * contador2 sets buscar to 1 for its first second. During that window it turns toward the rotation
 * of its child Mirador, and while inside the play box it fires target every 0.8 s.
 */
using UnityEngine;

[System.Serializable]
public class InteligenciaA1 : MonoBehaviour {
	
	public GameObject target;
	public  float contador;
	public  float contador2;
	public int fuera_de_cuadro;
	public float dist;
	public int buscar;
	public float speed;

    public virtual void Start () {
		// The random starting phase spreads out the first shots of enemies spawned together.
		contador=UnityEngine.Random.Range(0f, 0.8f);
	}

    public virtual void Update () {
		if (GetComponent<Rigidbody>().IsSleeping()) {
			GetComponent<Rigidbody>().WakeUp();
		}
		if (contador2 >=3) {
			contador2 = 0;
		}  else {
			contador2+=1*Time.deltaTime;

		}
		if (contador2 >=1) {
			buscar=0;
		} else {
			buscar=1;
		}
		if (GameObject.FindWithTag("Car") && buscar==1) {
			transform.rotation = Quaternion.Slerp(transform.rotation, transform.Find("Mirador").transform.rotation, Time.deltaTime*9.3f);
		}
		if (transform.position.x > -7 && transform.position.x < 7 && transform.position.z > -3.47f && transform.position.z < 3.85f) {
			fuera_de_cuadro=0;
		} else {
			fuera_de_cuadro=1;
		}
		if (GameObject.FindWithTag("Car")) {
			dist= Vector3.Distance(GameObject.FindWithTag("Car").transform.position, transform.position);
		}
		if (buscar==1 && fuera_de_cuadro==0) {
			if (contador>=0.8f) {
				UnityEngine.Object.Instantiate(target, transform.position, transform.rotation);
				contador=0;
			} else {
				contador+=1*Time.deltaTime;
			}
		}
		// dist starts at 0, so before any Car is found the enemy is pushed backward. Force is
		// applied only while the speed recorded in the previous frame is below 0.8.
		if (dist>5) {
			if (speed<0.8f) {
				GetComponent<Rigidbody>().AddRelativeForce(0, 0, 6.7f*Time.deltaTime);
			}	
		}
		if (dist<5) {
			if (speed<0.8f) {
				GetComponent<Rigidbody>().AddRelativeForce(0, 0, -7*Time.deltaTime);
			}	
		}
		speed=GetComponent<Rigidbody>().velocity.magnitude;


	}

    public virtual void OnGUI () {
	}

	public virtual void Main () {
	}
}
