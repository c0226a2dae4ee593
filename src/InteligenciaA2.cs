/*
 * Uses the same 3-second cycle as InteligenciaA1, but fires every 0.3 s during the first second of
 * each cycle. It is pushed forward every frame instead of holding a distance.
 */
using UnityEngine;

[System.Serializable]
public class InteligenciaA2 : MonoBehaviour {
	
	public GameObject target;
	public  float contador;
	public  float contador2;
	public int fuera_de_cuadro;
	public float dist;
	public int buscar;
	public float speed;

    public virtual void Start () {	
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

		// Turning depends on fuera_de_cuadro, which is computed further down, so it uses the
		// previous frame's box test. The first frame counts as inside.
		if (GameObject.FindWithTag("Car") && fuera_de_cuadro==0) {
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
			if (contador>=0.3f) {
				UnityEngine.Object.Instantiate(target, transform.position, transform.rotation);
				contador=0;
			} else {
				contador+=1*Time.deltaTime;
			}
		}
		GetComponent<Rigidbody>().AddRelativeForce(0, 0, 6.7f*Time.deltaTime);
		// speed is only recorded here and nothing in this component reads it.
		speed=GetComponent<Rigidbody>().velocity.magnitude;
	}

    public virtual void OnGUI () {
	}

	public virtual void Main () {
	}
}
