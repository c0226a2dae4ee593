/*
 * Handles a breakable tile that reacts to collisions by the name of the object that hits it. Start
 * rolls a number from 0 to 49 and a light random tint. On a hit by a bullet-named object,
 * OnCollisionEnter knocks the tile loose with random forces and spawns a text popup or an item
 * chosen by that number. It also adds to the static ControlScripts.puntos and plays a break sound.
 * Setting moveable lets Update schedule the tile's removal, and OnDestroy lowers the tile count
 * kept on the CONTROL object's ControlScripts.
 */
using System;
using UnityEngine;

[Serializable]
public class TileCollide : MonoBehaviour
{
	/// <summary>
	/// Prefabs spawned on hits: target is the default score popup, target2 the bonus popup that
	/// carries a TextMesh, target3 is spawned fifteen times by Bala4, and target4, target7 and
	/// target8 become the items ITEM1, ITEM4 and ITEM5.
	/// </summary>
	public GameObject target;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	public GameObject target6;
	public GameObject target7;
	public GameObject target8;
	/// <summary>
	/// Set to 1 once the tile is hit; from then on Update calls Destroy with a five-second delay on
	/// every frame.
	/// </summary>
	public int moveable;
	/// <summary>
	/// Rolled once in Start; the int Random.Range excludes its maximum, so the value is 0 to 49 and
	/// picks the reward when the tile is hit.
	/// </summary>
	public int num_rnd;
	
	public float puntos_control;
	
	/// <summary>
	/// Impulse pushed along negative z on a Bala hit; the other bullets use a fixed 5 instead.
	/// </summary>
	public int fuerza_vertical;
	
	#region Methods
	public virtual void Start ()
	{
		this.num_rnd = UnityEngine.Random.Range(0, 50);
		// Each channel lies in 0.5 to 1, so every tile gets a light tint; reading
		// Renderer.material gives this tile its own material instance.
		Color color = new Color(UnityEngine.Random.Range(0.5f, 1f), UnityEngine.Random.Range(0.5f, 1f), UnityEngine.Random.Range(0.5f, 1f), 1);
		this.GetComponent<Renderer>().material.color = color;
	}
	
	public virtual void Update ()
	{
		if (this.moveable == 1) {
			// Schedules removal five seconds out; the call repeats each frame while the flag stays
			// set.
			UnityEngine.Object.Destroy(this.gameObject, 5);
		}
	}
	
	public virtual void OnCollisionEnter (Collision collision)
	{
		// Standard shot: lift the tile to y = 1, push it with a random x impulse and
		// -fuerza_vertical on z, add a random explosion force, then destroy the bullet.
		if (collision.gameObject.name == "Bala") {
			Vector3 position = this.transform.position;
			position.y = 1;
			this.transform.position = position;
			this.GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(-5f, 5f), 0, -this.fuerza_vertical, ForceMode.Impulse);
			this.GetComponent<Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(1, 10), this.transform.position, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(1, 10));
			UnityEngine.Object.Destroy(collision.gameObject);
			// The reward checks are separate ifs, but num_rnd holds one value, so at most one
			// named branch runs, plus the default popup when the value is not excluded below.
			if (this.num_rnd == 1) {
				GameObject popup = (GameObject) UnityEngine.Object.Instantiate(this.target2, new Vector3(this.transform.position.x, 5, this.transform.position.z), this.transform.rotation);
				Vector3 popupAngles = popup.transform.eulerAngles;
				popupAngles.x += 90;
				popup.transform.eulerAngles = popupAngles;
				ControlScripts.puntos += 500;
			}
			// Item rolls 3, 4 and 8 drop their item at y = 0 and also reach the default popup
			// below, because they are not in its exclusion list.
			if (this.num_rnd == 3) {
				GameObject item = (GameObject) UnityEngine.Object.Instantiate(this.target4, new Vector3(this.transform.position.x, 0, this.transform.position.z), new Quaternion(0, 0, 0, 0));
				item.name = "ITEM1";
			}
			if (this.num_rnd == 4) {
				GameObject item = (GameObject) UnityEngine.Object.Instantiate(this.target7, new Vector3(this.transform.position.x, 0, this.transform.position.z), new Quaternion(0, 0, 0, 0));
				item.name = "ITEM4";
			}
			if (this.num_rnd == 5) {
				GameObject popup = (GameObject) UnityEngine.Object.Instantiate(this.target2, new Vector3(this.transform.position.x, 5, this.transform.position.z), this.transform.rotation);
				Vector3 popupAngles = popup.transform.eulerAngles;
				popupAngles.x += 90;
				popup.transform.eulerAngles = popupAngles;
				ControlScripts.puntos += 1500;
				// target2's prefab must have a TextMesh, since these lines write its text.
				TextMesh textMesh = popup.GetComponent(typeof(TextMesh)) as TextMesh;
				textMesh.text = "MONSTER+" + 1500;
				popup.GetComponent<Renderer>().material.color = Color.red;
			}
			if (this.num_rnd == 6) {
				GameObject popup = (GameObject) UnityEngine.Object.Instantiate(this.target2, new Vector3(this.transform.position.x, 5, this.transform.position.z), this.transform.rotation);
				Vector3 popupAngles = popup.transform.eulerAngles;
				popupAngles.x += 90;
				popup.transform.eulerAngles = popupAngles;
				ControlScripts.puntos += 1000;
				TextMesh textMesh = popup.GetComponent(typeof(TextMesh)) as TextMesh;
				textMesh.text = "AWESOME+" + 1000;
				popup.GetComponent<Renderer>().material.color = Color.yellow;
			}
			if (this.num_rnd == 7) {
				GameObject popup = (GameObject) UnityEngine.Object.Instantiate(this.target2, new Vector3(this.transform.position.x, 5, this.transform.position.z), this.transform.rotation);
				Vector3 popupAngles = popup.transform.eulerAngles;
				popupAngles.x += 90;
				popup.transform.eulerAngles = popupAngles;
				ControlScripts.puntos += 2000;
				TextMesh textMesh = popup.GetComponent(typeof(TextMesh)) as TextMesh;
				textMesh.text = "ULTRA+" + 2000;
				popup.GetComponent<Renderer>().material.color = Color.green;
			}
			if (this.num_rnd == 9) {
				GameObject popup = (GameObject) UnityEngine.Object.Instantiate(this.target2, new Vector3(this.transform.position.x, 5, this.transform.position.z), this.transform.rotation);
				Vector3 popupAngles = popup.transform.eulerAngles;
				popupAngles.x += 90;
				popup.transform.eulerAngles = popupAngles;
				ControlScripts.puntos += 5000;
				TextMesh textMesh = popup.GetComponent(typeof(TextMesh)) as TextMesh;
				// Only this branch enlarges the popup text, to font size 100.
				textMesh.fontSize = 100;
				textMesh.text = "TERRIBLE+" + 5000;
				popup.GetComponent<Renderer>().material.color = Color.green;
			}
			if (this.num_rnd == 8) {
				GameObject item = (GameObject) UnityEngine.Object.Instantiate(this.target8, new Vector3(this.transform.position.x, 0, this.transform.position.z), new Quaternion(0, 0, 0, 0));
				item.name = "ITEM5";
			}
			// Default popup for every roll except 1, 5, 6, 7 and 9, which is 45 of the 50 values
			// and includes the item rolls.
			if (this.num_rnd != 1 && this.num_rnd != 5 && this.num_rnd != 6 && this.num_rnd != 7 && this.num_rnd != 9) {
				GameObject popup = (GameObject) UnityEngine.Object.Instantiate(this.target, new Vector3(this.transform.position.x, 5, this.transform.position.z), this.transform.rotation);
				Vector3 popupAngles = popup.transform.eulerAngles;
				popupAngles.x += 90;
				popup.transform.eulerAngles = popupAngles;
				// A positive contador_puntos on CONTROL adds count × 350, truncated to int. For
				// example, 3 gives +1050, shown as "+1050+BONUS". A negative count matches neither
				// branch, so no points are added and the popup keeps its prefab text.
				if (!((GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts)) as ControlScripts).contador_puntos <= 0)) {
					ControlScripts.puntos += (int)((GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts)) as ControlScripts).contador_puntos * 350);
					TextMesh textMesh5 = popup.GetComponent(typeof(TextMesh)) as TextMesh;
					textMesh5.text = "+" + (int)((GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts)) as ControlScripts).contador_puntos * 350) + "+BONUS";
				}
				// At zero, the hit awards a flat +100 and seeds the count to 1, so the next hit at
				// count 1 yields +350.
				if ((GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts)) as ControlScripts).contador_puntos == 0) {
					ControlScripts.puntos += 100;
					TextMesh textMesh6 = popup.GetComponent(typeof(TextMesh)) as TextMesh;
					textMesh6.text = "+" + 100;
					(GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts)) as ControlScripts).contador_puntos = 1;
				}
			}
			// Marks the tile for timed removal in Update; the scene needs an object named
			// SonidoLadrilloRoto with an AudioSource for the sound call.
			this.moveable = 1;
			GameObject.Find("SonidoLadrilloRoto").GetComponent<AudioSource>().Play();
		}
		// Bala2 gives no score, no reward roll and leaves the bullet alive; it knocks the tile
		// with a fixed z impulse of -5 and spawns one target at a fixed rotation.
		if (collision.gameObject.name == "Bala2") {
			Vector3 position = this.transform.position;
			position.y = 1;
			this.transform.position = position;
			this.GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(-5f, 5f), 0, -5, ForceMode.Impulse);
			this.GetComponent<Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(1, 10), this.transform.position, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(1, 10));
			UnityEngine.Object.Instantiate(this.target, new Vector3(this.transform.position.x, 5, this.transform.position.z), new Quaternion(0, -90, -90, 0));
			this.moveable = 1;
			GameObject.Find("SonidoLadrilloRoto").GetComponent<AudioSource>().Play();
		}
		// Touching Barrera, Nave or ESCUDO destroys the tile at once with no score, yet OnDestroy
		// still lowers the tile count.
		if (collision.gameObject.name == "Barrera") {
			UnityEngine.Object.Destroy(this.gameObject);
		}
		// Bala3 uses a shorter table and leaves the bullet alive: roll 1 gives +500 through
		// target2, rolls 3 and 4 drop items, and every other roll adds a flat 100 with the default
		// popup.
		if (collision.gameObject.name == "Bala3") {
			Vector3 position = this.transform.position;
			position.y = 1;
			this.transform.position = position;
			this.GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(-5f, 5f), 0, -5, ForceMode.Impulse);
			this.GetComponent<Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(1, 10), this.transform.position, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(1, 10));
			this.moveable = 1;
			GameObject.Find("SonidoLadrilloRoto").GetComponent<AudioSource>().Play();
			if (this.num_rnd == 1) {
				GameObject popup = (GameObject) UnityEngine.Object.Instantiate(this.target2, new Vector3(this.transform.position.x, 5, this.transform.position.z), this.transform.rotation);
				Vector3 popupAngles = popup.transform.eulerAngles;
				popupAngles.x += 90;
				popup.transform.eulerAngles = popupAngles;
				ControlScripts.puntos += 500;
			}
			if (this.num_rnd == 3) {
				GameObject item = (GameObject) UnityEngine.Object.Instantiate(this.target4, new Vector3(this.transform.position.x, 0, this.transform.position.z), new Quaternion(0, 0, 0, 0));
				item.name = "ITEM1";
			}
			if (this.num_rnd == 4) {
				GameObject item = (GameObject) UnityEngine.Object.Instantiate(this.target7, new Vector3(this.transform.position.x, 0, this.transform.position.z), new Quaternion(0, 0, 0, 0));
				item.name = "ITEM4";
			}
			if (this.num_rnd != 1) {
				GameObject popup = (GameObject) UnityEngine.Object.Instantiate(this.target, new Vector3(this.transform.position.x, 5, this.transform.position.z), this.transform.rotation);
				Vector3 popupAngles = popup.transform.eulerAngles;
				popupAngles.x += 90;
				popup.transform.eulerAngles = popupAngles;
				ControlScripts.puntos += 100;
			}
		}
		// Bala4 is destroyed, then 15 copies of target3 spawn at the tile and the explosion sound
		// plays. The same table as Bala3 follows, but the default case pays 180 and writes "+180"
		// on the popup.
		if (collision.gameObject.name == "Bala4") {
			Vector3 position = this.transform.position;
			position.y = 1;
			this.transform.position = position;
			this.GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(-5f, 5f), 0, -5, ForceMode.Impulse);
			this.GetComponent<Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(1, 10), this.transform.position, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(1, 10));
			UnityEngine.Object.Destroy(collision.gameObject);
			int i = 0;
			while (i < 15) {
				UnityEngine.Object.Instantiate(this.target3, this.transform.position, this.transform.rotation);
				i++;
			}
			GameObject.Find("SonidoExplosion2").GetComponent<AudioSource>().Play();
			this.moveable = 1;
			GameObject.Find("SonidoLadrilloRoto").GetComponent<AudioSource>().Play();
			if (this.num_rnd == 1) {
				GameObject popup = (GameObject) UnityEngine.Object.Instantiate(this.target2, new Vector3(this.transform.position.x, 5, this.transform.position.z), this.transform.rotation);
				Vector3 popupAngles = popup.transform.eulerAngles;
				popupAngles.x += 90;
				popup.transform.eulerAngles = popupAngles;
				ControlScripts.puntos += 500;
			}
			if (this.num_rnd == 3) {
				GameObject item = (GameObject) UnityEngine.Object.Instantiate(this.target4, new Vector3(this.transform.position.x, 0, this.transform.position.z), new Quaternion(0, 0, 0, 0));
				item.name = "ITEM1";
			}
			if (this.num_rnd == 4) {
				GameObject item = (GameObject) UnityEngine.Object.Instantiate(this.target7, new Vector3(this.transform.position.x, 0, this.transform.position.z), new Quaternion(0, 0, 0, 0));
				item.name = "ITEM4";
			}
			if (this.num_rnd != 1) {
				GameObject popup = (GameObject) UnityEngine.Object.Instantiate(this.target, new Vector3(this.transform.position.x, 5, this.transform.position.z), this.transform.rotation);
				Vector3 popupAngles = popup.transform.eulerAngles;
				popupAngles.x += 90;
				popup.transform.eulerAngles = popupAngles;
				ControlScripts.puntos += 180;
				TextMesh textMesh = popup.GetComponent(typeof(TextMesh)) as TextMesh;
				textMesh.text = "+" + 180;
			}
		}
		// Destroy is deferred to the end of the frame, so the transform stays readable for the
		// popups and items spawned below.
		if (collision.gameObject.name == "Explode2") {
			UnityEngine.Object.Destroy(this.gameObject);
			this.moveable = 1;
			if (this.num_rnd == 1) {
				GameObject popup = (GameObject) UnityEngine.Object.Instantiate(this.target2, new Vector3(this.transform.position.x, 5, this.transform.position.z), this.transform.rotation);
				Vector3 popupAngles = popup.transform.eulerAngles;
				popupAngles.x += 90;
				popup.transform.eulerAngles = popupAngles;
				ControlScripts.puntos += 500;
			}
			if (this.num_rnd == 3) {
				GameObject item = (GameObject) UnityEngine.Object.Instantiate(this.target4, new Vector3(this.transform.position.x, 0, this.transform.position.z), new Quaternion(0, 0, 0, 0));
				item.name = "ITEM1";
			}
			if (this.num_rnd == 4) {
				GameObject item = (GameObject) UnityEngine.Object.Instantiate(this.target7, new Vector3(this.transform.position.x, 0, this.transform.position.z), new Quaternion(0, 0, 0, 0));
				item.name = "ITEM4";
			}
			if (this.num_rnd != 1) {
				GameObject popup = (GameObject) UnityEngine.Object.Instantiate(this.target, new Vector3(this.transform.position.x, 5, this.transform.position.z), this.transform.rotation);
				Vector3 popupAngles = popup.transform.eulerAngles;
				popupAngles.x += 90;
				popup.transform.eulerAngles = popupAngles;
				ControlScripts.puntos += 180;
				TextMesh textMesh = popup.GetComponent(typeof(TextMesh)) as TextMesh;
				textMesh.text = "+" + 180;
			}
		}
		if (collision.gameObject.name == "Nave") {
			UnityEngine.Object.Destroy(this.gameObject);
		}
		if (collision.gameObject.name == "ESCUDO") {
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	
	public virtual void OnDestroy ()
	{
		// Skips the decrement when no CONTROL object is found, as can happen while the scene is
		// torn down; otherwise each destroyed tile lowers ControlScripts.tiles by one.
		if (GameObject.Find("CONTROL")) {
			(GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts)) as ControlScripts).tiles = (GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts)) as ControlScripts).tiles - 1;
		}
	}
	
	public TileCollide ()
	{
		// Default z impulse for Bala hits; as a public serialized field it can be overridden per
		// instance in the Inspector.
		this.fuerza_vertical = 5;
	}
	
	public virtual void Main ()
	{
	}
	#endregion
}
