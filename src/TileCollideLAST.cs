/*
 * Runs a breakable tile. Start rolls a hidden number from 0 to 49 and gives the tile a random
 * light colour, and OnCollisionEnter reacts to the name of whatever hits it. Hits named Bala,
 * Bala2, Bala3 and Bala4 knock the tile back, play a break sound and set moveable, which makes
 * Update schedule the tile's removal. Explode2, Barrera, Nave and ESCUDO remove it at once. On
 * most hits the rolled number picks a score popup, a bonus or a dropped item, and points go into
 * the static ControlScripts.puntos. OnDestroy lowers the tiles count on the CONTROL object, so
 * each removal is counted there while that object exists.
 */
using System;
using UnityEngine;

[Serializable]
public class TileCollideLAST : MonoBehaviour
{
	/// <summary>
	/// Ordinary score popup, spawned at y = 5 and tilted 90 degrees about x. Its TextMesh text is
	/// rewritten only on some paths; otherwise it shows the prefab's own text. Bala2 hits also
	/// spawn it.
	/// </summary>
	public GameObject target;

	/// <summary>
	/// Bonus popup for rolls 1, 5, 6, 7 and 9. Rolls 5 to 9 rewrite its text and colour, while roll
	/// 1 keeps the prefab's text.
	/// </summary>
	public GameObject target2;

	/// <summary>
	/// Spawned fifteen times at the tile's position when a Bala4 hits.
	/// </summary>
	public GameObject target3;

	/// <summary>
	/// Dropped as ITEM1 on roll 3.
	/// </summary>
	public GameObject target4;

	public GameObject target5;

	public GameObject target6;

	/// <summary>
	/// Dropped as ITEM4 on roll 4, but only while no active object named NOESCUDO exists.
	/// </summary>
	public GameObject target7;

	/// <summary>
	/// Dropped as ITEM5 on roll 8, and only on the Bala path.
	/// </summary>
	public GameObject target8;

	/// <summary>
	/// Stays 0 until a shot-type hit sets it to 1; from then on Update keeps asking for the tile's
	/// delayed removal.
	/// </summary>
	public int moveable;

	/// <summary>
	/// Rolled once in Start, so a tile gives the same outcome however it is hit. Values 1 and 3 to
	/// 9 pick special results; 0, 2 and 10 to 49 give the plain score.
	/// </summary>
	public int num_rnd;

	public float puntos_control;

	/// <summary>
	/// Size of the negative-z impulse on Bala hits only. The other shot names use a fixed 5.
	/// </summary>
	public int fuerza_vertical = 5;

	public virtual void Start()
	{
		// The integer Range excludes its maximum, so this yields 0 to 49, and each special value
		// has a 1 in 50 chance.
		num_rnd = UnityEngine.Random.Range(0, 50);
		Color color = new Color(UnityEngine.Random.Range(0.5f, 1f), UnityEngine.Random.Range(0.5f, 1f), UnityEngine.Random.Range(0.5f, 1f), 1f);
		// Each channel lies between 0.5 and 1, which keeps tiles light. Reading .material gives
		// this renderer its own material instance, so each tile keeps its own colour.
		GetComponent<Renderer>().material.color = color;
	}

	public virtual void Update()
	{
		// This runs every frame while moveable is 1. The first call already schedules removal five
		// seconds later, which gives the knocked tile time to fly off.
		if (moveable == 1)
		{
			UnityEngine.Object.Destroy(gameObject, 5f);
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// The name checks are separate ifs, but a name can match only one of them, so at most one
		// branch runs per collision.
		if (collision.gameObject.name == "Bala")
		{
			Vector3 position = transform.position;
			// Snaps the tile to height 1 before the forces, so each knocked tile starts from the
			// same y.
			position.y = 1f;
			transform.position = position;
			// Example with the default fuerza_vertical of 5: the impulse is (x in -5..5, 0, -5).
			GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(-5f, 5f), 0f, -fuerza_vertical, ForceMode.Impulse);
			// The integer Range(1, 10) gives 1 to 9 for the force, the radius and the upwards
			// modifier, centred on the tile itself.
			GetComponent<Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(1, 10), transform.position, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(1, 10));
			// Removes the bullet so it cannot go on to hit further tiles.
			UnityEngine.Object.Destroy(collision.gameObject);
			if (num_rnd == 1)
			{
				// Roll 1 keeps the prefab's popup text and adds 500.
				GameObject bonusText = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5f, transform.position.z), transform.rotation);
				Vector3 angles = bonusText.transform.eulerAngles;
				angles.x += 90f;
				bonusText.transform.eulerAngles = angles;
				ControlScripts.puntos += 500;
			}
			if (num_rnd == 3)
			{
				GameObject item = (GameObject)UnityEngine.Object.Instantiate(target4, new Vector3(transform.position.x, 0f, transform.position.z), new Quaternion(0f, 0f, 0f, 0f));
				item.name = "ITEM1";
			}
			// Find returns null when no active object has that name, and only then is the shield
			// item dropped.
			if (num_rnd == 4 && !GameObject.Find("NOESCUDO"))
			{
				GameObject item = (GameObject)UnityEngine.Object.Instantiate(target7, new Vector3(transform.position.x, 0f, transform.position.z), new Quaternion(0f, 0f, 0f, 0f));
				item.name = "ITEM4";
			}
			// Rolls 5, 6, 7 and 9 add 1500, 1000, 2000 and 5000, each with its own label and
			// colour; roll 9 also enlarges the font.
			if (num_rnd == 5)
			{
				GameObject bonusText = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5f, transform.position.z), transform.rotation);
				Vector3 angles = bonusText.transform.eulerAngles;
				angles.x += 90f;
				bonusText.transform.eulerAngles = angles;
				ControlScripts.puntos += 1500;
				TextMesh textMesh = (TextMesh)bonusText.GetComponent(typeof(TextMesh));
				textMesh.text = "MONSTER+" + 1500;
				bonusText.GetComponent<Renderer>().material.color = Color.red;
			}
			if (num_rnd == 6)
			{
				GameObject bonusText = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5f, transform.position.z), transform.rotation);
				Vector3 angles = bonusText.transform.eulerAngles;
				angles.x += 90f;
				bonusText.transform.eulerAngles = angles;
				ControlScripts.puntos += 1000;
				TextMesh textMesh = (TextMesh)bonusText.GetComponent(typeof(TextMesh));
				textMesh.text = "AWESOME+" + 1000;
				bonusText.GetComponent<Renderer>().material.color = Color.yellow;
			}
			if (num_rnd == 7)
			{
				GameObject bonusText = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5f, transform.position.z), transform.rotation);
				Vector3 angles = bonusText.transform.eulerAngles;
				angles.x += 90f;
				bonusText.transform.eulerAngles = angles;
				ControlScripts.puntos += 2000;
				TextMesh textMesh = (TextMesh)bonusText.GetComponent(typeof(TextMesh));
				textMesh.text = "ULTRA+" + 2000;
				bonusText.GetComponent<Renderer>().material.color = Color.green;
			}
			if (num_rnd == 9)
			{
				GameObject bonusText = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5f, transform.position.z), transform.rotation);
				Vector3 angles = bonusText.transform.eulerAngles;
				angles.x += 90f;
				bonusText.transform.eulerAngles = angles;
				ControlScripts.puntos += 5000;
				TextMesh textMesh = (TextMesh)bonusText.GetComponent(typeof(TextMesh));
				textMesh.fontSize = 100;
				textMesh.text = "TERRIBLE+" + 5000;
				bonusText.GetComponent<Renderer>().material.color = Color.green;
			}
			// Roll 8 exists only in this Bala path; the other shot paths have no cases for rolls 5
			// to 9.
			if (num_rnd == 8)
			{
				GameObject item = (GameObject)UnityEngine.Object.Instantiate(target8, new Vector3(transform.position.x, 0f, transform.position.z), new Quaternion(0f, 0f, 0f, 0f));
				item.name = "ITEM5";
			}
			// Rolls 3, 4 and 8 reach this block as well, so they give an item and the plain popup.
			if (num_rnd != 1 && num_rnd != 5 && num_rnd != 6 && num_rnd != 7 && num_rnd != 9)
			{
				GameObject pointsText = (GameObject)UnityEngine.Object.Instantiate(target, new Vector3(transform.position.x, 5f, transform.position.z), transform.rotation);
				Vector3 angles = pointsText.transform.eulerAngles;
				angles.x += 90f;
				pointsText.transform.eulerAngles = angles;
				// Uses contador_puntos as a multiplier. For example, 3 gives 3 × 200 = 600 and the
				// text "+600+BONUS". The int cast truncates any fractional product.
				if (((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).contador_puntos > 0)
				{
					ControlScripts.puntos += (int)(((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).contador_puntos * 200);
					TextMesh textMesh = (TextMesh)pointsText.GetComponent(typeof(TextMesh));
					textMesh.text = "+" + (int)(((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).contador_puntos * 200) + "+BONUS";
				}
				// This is tested after the > 0 branch, so only one of the two runs. A zero counter
				// scores 100 and sets the counter to 1, so the next such hit scores 200 if the
				// counter is unchanged. A negative counter adds nothing and leaves the prefab
				// text.
				if (((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).contador_puntos == 0)
				{
					ControlScripts.puntos += 100;
					TextMesh textMesh = (TextMesh)pointsText.GetComponent(typeof(TextMesh));
					textMesh.text = "+" + 100;
					((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).contador_puntos = 1;
				}
			}
			// Set after scoring. Update then removes the tile five seconds later.
			moveable = 1;
			GameObject.Find("SonidoLadrilloRoto").GetComponent<AudioSource>().Play();
		}
		// Bala2 gives knockback, a popup and the sound only: no score, no roll, and the bullet
		// survives.
		if (collision.gameObject.name == "Bala2")
		{
			Vector3 position = transform.position;
			position.y = 1f;
			transform.position = position;
			GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(-5f, 5f), 0f, -5f, ForceMode.Impulse);
			GetComponent<Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(1, 10), transform.position, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(1, 10));
			UnityEngine.Object.Instantiate(target, new Vector3(transform.position.x, 5f, transform.position.z), new Quaternion(0f, -90f, -90f, 0f));
			moveable = 1;
			GameObject.Find("SonidoLadrilloRoto").GetComponent<AudioSource>().Play();
		}
		// Barrera removes the tile at once, with no score.
		if (collision.gameObject.name == "Barrera")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		// Bala3 leaves the bullet in place. Only rolls 1, 3 and 4 are special; every other roll
		// scores a flat 100 with the popup text unchanged.
		if (collision.gameObject.name == "Bala3")
		{
			Vector3 position = transform.position;
			position.y = 1f;
			transform.position = position;
			GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(-5f, 5f), 0f, -5f, ForceMode.Impulse);
			GetComponent<Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(1, 10), transform.position, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(1, 10));
			moveable = 1;
			GameObject.Find("SonidoLadrilloRoto").GetComponent<AudioSource>().Play();
			if (num_rnd == 1)
			{
				GameObject bonusText = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5f, transform.position.z), transform.rotation);
				Vector3 angles = bonusText.transform.eulerAngles;
				angles.x += 90f;
				bonusText.transform.eulerAngles = angles;
				ControlScripts.puntos += 500;
			}
			if (num_rnd == 3)
			{
				GameObject item = (GameObject)UnityEngine.Object.Instantiate(target4, new Vector3(transform.position.x, 0f, transform.position.z), new Quaternion(0f, 0f, 0f, 0f));
				item.name = "ITEM1";
			}
			if (num_rnd == 4 && !GameObject.Find("NOESCUDO"))
			{
				GameObject item = (GameObject)UnityEngine.Object.Instantiate(target7, new Vector3(transform.position.x, 0f, transform.position.z), new Quaternion(0f, 0f, 0f, 0f));
				item.name = "ITEM4";
			}
			if (num_rnd != 1)
			{
				GameObject pointsText = (GameObject)UnityEngine.Object.Instantiate(target, new Vector3(transform.position.x, 5f, transform.position.z), transform.rotation);
				Vector3 angles = pointsText.transform.eulerAngles;
				angles.x += 90f;
				pointsText.transform.eulerAngles = angles;
				ControlScripts.puntos += 100;
			}
		}
		// Bala4 destroys the bullet, bursts fifteen copies of target3 and plays an extra explosion
		// sound. Plain hits score 180.
		if (collision.gameObject.name == "Bala4")
		{
			Vector3 position = transform.position;
			position.y = 1f;
			transform.position = position;
			GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(-5f, 5f), 0f, -5f, ForceMode.Impulse);
			GetComponent<Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(1, 10), transform.position, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(1, 10));
			UnityEngine.Object.Destroy(collision.gameObject);
			for (int i = 0; i < 15; i++)
			{
				UnityEngine.Object.Instantiate(target3, transform.position, transform.rotation);
			}
			GameObject.Find("SonidoExplosion2").GetComponent<AudioSource>().Play();
			moveable = 1;
			GameObject.Find("SonidoLadrilloRoto").GetComponent<AudioSource>().Play();
			if (num_rnd == 1)
			{
				GameObject bonusText = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5f, transform.position.z), transform.rotation);
				Vector3 angles = bonusText.transform.eulerAngles;
				angles.x += 90f;
				bonusText.transform.eulerAngles = angles;
				ControlScripts.puntos += 500;
			}
			if (num_rnd == 3)
			{
				GameObject item = (GameObject)UnityEngine.Object.Instantiate(target4, new Vector3(transform.position.x, 0f, transform.position.z), new Quaternion(0f, 0f, 0f, 0f));
				item.name = "ITEM1";
			}
			if (num_rnd == 4 && !GameObject.Find("NOESCUDO"))
			{
				GameObject item = (GameObject)UnityEngine.Object.Instantiate(target7, new Vector3(transform.position.x, 0f, transform.position.z), new Quaternion(0f, 0f, 0f, 0f));
				item.name = "ITEM4";
			}
			if (num_rnd != 1)
			{
				GameObject pointsText = (GameObject)UnityEngine.Object.Instantiate(target, new Vector3(transform.position.x, 5f, transform.position.z), transform.rotation);
				Vector3 angles = pointsText.transform.eulerAngles;
				angles.x += 90f;
				pointsText.transform.eulerAngles = angles;
				ControlScripts.puntos += 180;
				TextMesh textMesh = (TextMesh)pointsText.GetComponent(typeof(TextMesh));
				textMesh.text = "+" + 180;
			}
		}
		if (collision.gameObject.name == "Explode2")
		{
			// Destroy takes effect at the end of the frame, so the lines below can still read
			// transform.position and spawn popups and items.
			UnityEngine.Object.Destroy(gameObject);
			moveable = 1;
			if (num_rnd == 1)
			{
				GameObject bonusText = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5f, transform.position.z), transform.rotation);
				Vector3 angles = bonusText.transform.eulerAngles;
				angles.x += 90f;
				bonusText.transform.eulerAngles = angles;
				ControlScripts.puntos += 500;
			}
			if (num_rnd == 3)
			{
				GameObject item = (GameObject)UnityEngine.Object.Instantiate(target4, new Vector3(transform.position.x, 0f, transform.position.z), new Quaternion(0f, 0f, 0f, 0f));
				item.name = "ITEM1";
			}
			if (num_rnd == 4 && !GameObject.Find("NOESCUDO"))
			{
				GameObject item = (GameObject)UnityEngine.Object.Instantiate(target7, new Vector3(transform.position.x, 0f, transform.position.z), new Quaternion(0f, 0f, 0f, 0f));
				item.name = "ITEM4";
			}
			if (num_rnd != 1)
			{
				GameObject pointsText = (GameObject)UnityEngine.Object.Instantiate(target, new Vector3(transform.position.x, 5f, transform.position.z), transform.rotation);
				Vector3 angles = pointsText.transform.eulerAngles;
				angles.x += 90f;
				pointsText.transform.eulerAngles = angles;
				ControlScripts.puntos += 180;
				TextMesh textMesh = (TextMesh)pointsText.GetComponent(typeof(TextMesh));
				textMesh.text = "+" + 180;
			}
		}
		// The ship or shield touching the tile removes it without any score.
		if (collision.gameObject.name == "Nave" || collision.gameObject.name == "ESCUDO")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnDestroy()
	{
		// CONTROL may already be gone, for example when everything is torn down together. In that
		// case the count is skipped rather than read from a missing object.
		if (GameObject.Find("CONTROL"))
		{
			((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).tiles = ((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).tiles - 1;
		}
	}

	public virtual void Main()
	{
	}
}
