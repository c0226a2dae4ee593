/*
 * Runs a boss that does nothing until activar is 1. Update steps waypoint_ir every 0.3 s through 1
 * to 11 and eases toward the matching wp object. It fires BalaEnemy shots within a 5-second cycle
 * and ends the fight once hp is zero or below. OnCollisionEnter subtracts damage according to the
 * name of the projectile that hit.
 */
using UnityEngine;

[System.Serializable]
public class InteligenciaNUEVA1 : MonoBehaviour {
	
	public GameObject target;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	
	public  float contador;
	public float contador2;
	public  float contador3;
	public bool gunready=true;
	public int waypoint_ir=1;
	/// <summary>
	/// Damage per hit: Bala 25, Bala2 25, Bala3 70, Bala4 40, Explode2 50. Example: 100 - 40
	/// (Bala4) - 70 (Bala3) = -10, which kills the boss at the next Update.
	/// </summary>
	public int hp=100;
	
	public int activar;
	
	public int velocidad=1;
	
	/// <summary>
	/// Seconds between shots; gunready turns true each time contador2 reaches this value.
	/// </summary>
	public float cadencia_disparo=0.5f;


    public virtual void Start () {

	}

    public virtual void Update () {
		if (activar==1) {
			// Death is checked at the start of the frame after hp drops to zero or below. It
			// awards 1000 points, spawns effects and destroys the boss.
			if (hp<=0) {
				for (int i = 0; i < 35; i++) {
					UnityEngine.Object.Instantiate(target3, new UnityEngine.Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
				}
				GameObject clone4;
				clone4 = (GameObject)UnityEngine.Object.Instantiate(target4, transform.position, transform.rotation);
				// The angles are re-read between the two changes, turning the score text 90
				// degrees on x and then 180 degrees on y.
				Vector3 clone4Angles = clone4.transform.eulerAngles;
				clone4Angles.x = clone4Angles.x + 90;
				clone4.transform.eulerAngles = clone4Angles;
				clone4Angles = clone4.transform.eulerAngles;
				clone4Angles.y = clone4Angles.y + 180;
				clone4.transform.eulerAngles = clone4Angles;
				((TextMesh)clone4.GetComponent(typeof(TextMesh))).text="CLEAR \n+"+1000;
				ControlScripts.puntos+=1000;
				GameObject.Find("SonidoExplosion").GetComponent<AudioSource>().Play();
				// Destroy takes effect at the end of the frame, so the rest of this Update still
				// runs once after death, including movement and a possible shot.
				Destroy(this.gameObject);
			}
			if (contador2 >= cadencia_disparo) {
				contador2 = 0;
				gunready=true;
			} else {
				contador2+=1*Time.deltaTime;
			}
			
			if (contador >=5) {
				contador = 0;
			}  else {
				contador+=1*Time.deltaTime;
			}
			if (contador3 >=0.3f) {
				contador3 = 0;
				// waypoint_ir runs from 1 to 11 and then wraps to 1. Step 11 heads for wp_1 again,
				// so wp_1 is the target for two steps in a row.
				if (waypoint_ir<11) {
					waypoint_ir++;
				} else {
					waypoint_ir=1;
				}
			}  else {
				contador3+=1*Time.deltaTime;
			}
			// Shots are allowed only while contador is above 2 in its 0 to 5 cycle, about 3 s of
			// every 5. With cadencia_disparo at 0.5, that gives roughly six shots per cycle.
			if (contador > 2) {
				if (gunready==true) {
					GameObject clone;
					clone = (GameObject)UnityEngine.Object.Instantiate(target, transform.position, transform.rotation);
					Vector3 clonePosition = clone.transform.position;
					clonePosition.z = clonePosition.z - 0.4f;
					clone.transform.position = clonePosition;
					clone.name = "BalaEnemy";
					gunready=false;
				}
			}
			if (waypoint_ir==1) {
				// Each frame interpolates by velocidad*Time.deltaTime toward the current waypoint,
				// a small fraction at normal frame rates, so the boss eases along instead of
				// jumping.
				transform.position = Vector3.Slerp(transform.position, GameObject.Find("wp_1").transform.position, velocidad*Time.deltaTime);
			}
			if (waypoint_ir==2) {
				transform.position = Vector3.Slerp(transform.position, GameObject.Find("wp_2").transform.position, velocidad*Time.deltaTime);
			}
			if (waypoint_ir==3) {
				transform.position = Vector3.Slerp(transform.position, GameObject.Find("wp_3").transform.position, velocidad*Time.deltaTime);
			}
			if (waypoint_ir==4) {
				transform.position = Vector3.Slerp(transform.position, GameObject.Find("wp_4").transform.position, velocidad*Time.deltaTime);
			}
			if (waypoint_ir==5) {
				transform.position = Vector3.Slerp(transform.position, GameObject.Find("wp_5").transform.position, velocidad*Time.deltaTime);
			}
			if (waypoint_ir==6) {
				transform.position = Vector3.Slerp(transform.position, GameObject.Find("wp_6").transform.position, velocidad*Time.deltaTime);
			}
			if (waypoint_ir==7) {
				transform.position = Vector3.Slerp(transform.position, GameObject.Find("wp_7").transform.position, velocidad*Time.deltaTime);
			}
			if (waypoint_ir==8) {
				transform.position = Vector3.Slerp(transform.position, GameObject.Find("wp_8").transform.position, velocidad*Time.deltaTime);
			}
			if (waypoint_ir==9) {
				transform.position = Vector3.Slerp(transform.position, GameObject.Find("wp_9").transform.position, velocidad*Time.deltaTime);
			}
			if (waypoint_ir==10) {
				transform.position = Vector3.Slerp(transform.position, GameObject.Find("wp_10").transform.position, velocidad*Time.deltaTime);
			}
			if (waypoint_ir==11) {
				transform.position = Vector3.Slerp(transform.position, GameObject.Find("wp_1").transform.position, velocidad*Time.deltaTime);
			}
		}
	}

    public virtual void OnGUI () {
	}

    public virtual void OnCollisionEnter (Collision collision) {
		if (activar==1) {
			// Any collision while active plays the damage sound and spawns two target2 objects,
			// even when the other object is no known projectile and hp is unchanged.
			GameObject.Find("SonidoDamage").GetComponent<AudioSource>().Play();
			for (int i = 0; i < 2; i++) {
				UnityEngine.Object.Instantiate(target2, transform.position, transform.rotation);
			}
			if (collision.gameObject.name=="Bala") {
				hp-=25;
				Destroy(collision.gameObject);
			}
			if (collision.gameObject.name=="Bala2") {
				hp-=25;
				Destroy(collision.gameObject);
			}
			if (collision.gameObject.name=="Bala3") {
				hp-=70;
				Destroy(collision.gameObject);
			}
			if (collision.gameObject.name=="Bala4") {
				hp-=40;
				Destroy(collision.gameObject);
				// A missile hit adds a second explosion sound and fifteen target5 objects.
				GameObject.Find("SonidoExplosion2").GetComponent<AudioSource>().Play();
				for (int i = 0; i < 15; i++) {
					UnityEngine.Object.Instantiate(target5, transform.position, transform.rotation);
				}
			}
			if (collision.gameObject.name=="Explode2") {
				hp-=50;
				Destroy(collision.gameObject);
			}
		}
	}

    /// <summary>
    /// Lowers the naves count on "CONTROL" whenever this object is destroyed, unless a scene
    /// unload has already removed "CONTROL".
    /// </summary>
    public virtual void OnDestroy () {
		if (GameObject.Find("CONTROL")) {
			((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).naves-=1;
		}
	}

    public virtual void Main () {
    }
}
