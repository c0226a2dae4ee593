/*
 * Drives a breakable, randomly tinted tile that reacts to each collision according to the other
 * object's name. Start fixes a roll, num_rnd, that decides on every later hit whether the tile
 * drops a pickup, shows a bonus score popup or shows a plain one. Each scoring hit adds to the
 * static ControlScripts.puntos and spawns a text popup prefab. Projectile hits drop the tile to
 * height 1, push it with random impulses and set moveable, after which Update schedules its
 * removal five seconds later. Some contacts destroy the tile at once, and OnDestroy then lowers
 * the tile count kept on the CONTROL object.
 */
using System;
using UnityEngine;

[Serializable]
public class TileCollideWORLD2 : MonoBehaviour
{
    /// <summary>
    /// Popup prefab for ordinary score. Several paths set its TextMesh text, so it needs that
    /// component.
    /// </summary>
    public GameObject target;

    /// <summary>
    /// Popup prefab for the num_rnd 1, 5, 6, 7 and 9 bonuses. Those paths use its TextMesh and its
    /// Renderer.
    /// </summary>
    public GameObject target2;

    /// <summary>
    /// Spawned 15 times at the tile's own position and rotation on a Bala4 hit.
    /// </summary>
    public GameObject target3;

    /// <summary>
    /// Pickup spawned for num_rnd 3 and renamed ITEM1.
    /// </summary>
    public GameObject target4;

    public GameObject target5;

    public GameObject target6;

    /// <summary>
    /// Pickup spawned for num_rnd 4 and renamed ITEM4.
    /// </summary>
    public GameObject target7;

    /// <summary>
    /// Pickup renamed ITEM5. Only a Bala hit with num_rnd 8 spawns it.
    /// </summary>
    public GameObject target8;

    /// <summary>
    /// Stays 0 until a Bala, Bala2, Bala3, Bala4 or Explode2 contact sets it to 1, which starts the
    /// timed removal in Update.
    /// </summary>
    public int moveable;

    /// <summary>
    /// Rolled once in Start and never changed, so every later hit on the same tile takes the same
    /// case.
    /// </summary>
    public int num_rnd;

    public float puntos_control;

    /// <summary>
    /// Used only by the Bala branch as the backward z impulse. The other bullets push with a fixed
    /// 5.
    /// </summary>
    public int fuerza_vertical = 5;

    public virtual void Start()
    {
        // The int overload of Random.Range excludes its maximum, so the roll is 0 to 49. Only 1
        // and 3 to 9 select special cases.
        num_rnd = UnityEngine.Random.Range(0, 50);
        // The float overload is inclusive, so each channel lies in 0.5 to 1 and keeps tiles light.
        // Alpha stays opaque.
        var color = new Color(UnityEngine.Random.Range(0.5f, 1), UnityEngine.Random.Range(0.5f, 1), UnityEngine.Random.Range(0.5f, 1), 1f);
        // Reading .material gives this renderer its own material instance, so each tile keeps its
        // own tint.
        GetComponent<Renderer>().material.color = color;
    }

    public virtual void Update()
    {
        // The delayed Destroy call repeats on every frame while moveable stays 1.
        if (moveable == 1)
        {
            UnityEngine.Object.Destroy(gameObject, 5);
        }
    }

    /// <summary>
    /// The name checks are separate ifs, but an object has only one name, so at most one branch
    /// runs per contact.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision)
    {
        GameObject puntos;
        GameObject puntos2;
        GameObject puntos4;
        GameObject puntos5;
        GameObject puntos6;
        GameObject puntos7;
        GameObject puntos8;
        GameObject puntos9;
        GameObject puntos10;
        GameObject puntos11;
        GameObject puntos12;
        GameObject puntos13;
        GameObject puntos15;
        GameObject puntos16;
        GameObject puntos17;
        GameObject puntos18;
        GameObject puntos19;
        GameObject puntos20;
        Vector3 position;
        Vector3 eulerAngles;
        // Main bullet: knocks the tile away, consumes the bullet and scores by num_rnd.
        if (collision.gameObject.name == "Bala")
        {
            position = transform.position;
            // Flattens the tile to height 1 before the impulses are applied.
            position.y = 1;
            transform.position = position;
            // The x push is random in -5 to 5. The z push is -fuerza_vertical, so with the default
            // 5 the tile is thrown 5 units of impulse toward negative z.
            GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(-5f, 5f), 0, -fuerza_vertical, ForceMode.Impulse);
            // The int overloads give force, radius and upward modifier each a value from 1 to 9,
            // centred on the tile itself.
            GetComponent<Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(1, 10), transform.position, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(1, 10));
            UnityEngine.Object.Destroy(collision.gameObject);
            if (num_rnd == 1)
            {
                // The popup is turned 90 degrees about x and keeps the prefab's own text while 500
                // points are added.
                puntos = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
                eulerAngles = puntos.transform.eulerAngles;
                eulerAngles.x += 90;
                puntos.transform.eulerAngles = eulerAngles;
                ControlScripts.puntos += 500;
            }

            if (num_rnd == 3)
            {
                // The pickup is placed at ground height 0 under the tile.
                puntos2 = (GameObject)UnityEngine.Object.Instantiate(target4, new Vector3(transform.position.x, 0, transform.position.z), new Quaternion(0, 0, 0, 0));
                puntos2.name = "ITEM1";
            }

            if (num_rnd == 4)
            {
                puntos7 = (GameObject)UnityEngine.Object.Instantiate(target7, new Vector3(transform.position.x, 0, transform.position.z), new Quaternion(0, 0, 0, 0));
                puntos7.name = "ITEM4";
            }

            if (num_rnd == 5)
            {
                puntos5 = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
                eulerAngles = puntos5.transform.eulerAngles;
                eulerAngles.x += 90;
                puntos5.transform.eulerAngles = eulerAngles;
                ControlScripts.puntos += 1500;
                ((TextMesh)puntos5.GetComponent(typeof(TextMesh))).text = "MONSTER+" + 1500;
                puntos5.GetComponent<Renderer>().material.color = Color.red;
            }

            if (num_rnd == 6)
            {
                puntos4 = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
                eulerAngles = puntos4.transform.eulerAngles;
                eulerAngles.x += 90;
                puntos4.transform.eulerAngles = eulerAngles;
                ControlScripts.puntos += 1000;
                ((TextMesh)puntos4.GetComponent(typeof(TextMesh))).text = "AWESOME+" + 1000;
                puntos4.GetComponent<Renderer>().material.color = Color.yellow;
            }

            if (num_rnd == 7)
            {
                puntos2 = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
                eulerAngles = puntos2.transform.eulerAngles;
                eulerAngles.x += 90;
                puntos2.transform.eulerAngles = eulerAngles;
                ControlScripts.puntos += 2000;
                ((TextMesh)puntos2.GetComponent(typeof(TextMesh))).text = "ULTRA+" + 2000;
                puntos2.GetComponent<Renderer>().material.color = Color.green;
            }

            if (num_rnd == 9)
            {
                puntos = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
                eulerAngles = puntos.transform.eulerAngles;
                eulerAngles.x += 90;
                puntos.transform.eulerAngles = eulerAngles;
                ControlScripts.puntos += 5000;
                ((TextMesh)puntos.GetComponent(typeof(TextMesh))).fontSize = 100;
                ((TextMesh)puntos.GetComponent(typeof(TextMesh))).text = "TERRIBLE+" + 5000;
                puntos.GetComponent<Renderer>().material.color = Color.green;
            }

            if (num_rnd == 8)
            {
                puntos6 = (GameObject)UnityEngine.Object.Instantiate(target8, new Vector3(transform.position.x, 0, transform.position.z), new Quaternion(0, 0, 0, 0));
                puntos6.name = "ITEM5";
            }

            // This excludes exactly the cases that already scored. So 3, 4 and 8 give both a
            // pickup and this popup, and 0, 2 and 10 to 49 give the popup alone.
            if (num_rnd != 1 && num_rnd != 5 && num_rnd != 6 && num_rnd != 7 && num_rnd != 9)
            {
                puntos6 = (GameObject)UnityEngine.Object.Instantiate(target, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
                eulerAngles = puntos6.transform.eulerAngles;
                eulerAngles.x += 90;
                puntos6.transform.eulerAngles = eulerAngles;
                // The bonus is the CONTROL counter times 200, truncated to int. For example, a
                // contador_puntos of 3 adds 600 and shows "+600+BONUS".
                if (((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).contador_puntos > 0)
                {
                    ControlScripts.puntos += (int)(((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).contador_puntos * 200);
                    ((TextMesh)puntos6.GetComponent(typeof(TextMesh))).text = "+" + (int)(((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).contador_puntos * 200) + "+BONUS";
                }

                // This runs after the bonus check, and only this block changes the counter. A
                // counter at 0 therefore earns exactly 100 on this hit and is raised to 1, so the
                // next such hit earns 200. A negative counter matches neither block, so no points
                // are added and the popup keeps its prefab text.
                if (((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).contador_puntos == 0)
                {
                    ControlScripts.puntos += 100;
                    ((TextMesh)puntos6.GetComponent(typeof(TextMesh))).text = "+" + 100;
                    ((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).contador_puntos = 1;
                }
            }

            moveable = 1;
            // The break sound is looked up by name on every hit.
            GameObject.Find("SonidoLadrilloRoto").GetComponent<AudioSource>().Play();
        }

        // Same knockback with a fixed -5 z push. The bullet is not destroyed and a plain popup
        // appears, but no points are added.
        if (collision.gameObject.name == "Bala2")
        {
            position = transform.position;
            position.y = 1;
            transform.position = position;
            GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(-5f, 5f), 0, -5, ForceMode.Impulse);
            GetComponent<Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(1, 10), transform.position, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(1, 10));
            // These four values are raw quaternion components, not Euler angles.
            UnityEngine.Object.Instantiate(target, new Vector3(transform.position.x, 5, transform.position.z), new Quaternion(0, -90, -90, 0));
            moveable = 1;
            GameObject.Find("SonidoLadrilloRoto").GetComponent<AudioSource>().Play();
        }

        if (collision.gameObject.name == "Barrera")
        {
            // Barrera removes the tile immediately without score. OnDestroy still lowers the tile
            // count.
            UnityEngine.Object.Destroy(gameObject);
        }

        // Like Bala, except the bullet survives, only cases 1, 3 and 4 are special, the CONTROL
        // counter is untouched and the plain award is a flat 100.
        if (collision.gameObject.name == "Bala3")
        {
            position = transform.position;
            position.y = 1;
            transform.position = position;
            GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(-5f, 5f), 0, -5, ForceMode.Impulse);
            GetComponent<Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(1, 10), transform.position, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(1, 10));
            moveable = 1;
            GameObject.Find("SonidoLadrilloRoto").GetComponent<AudioSource>().Play();
            if (num_rnd == 1)
            {
                puntos8 = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
                eulerAngles = puntos8.transform.eulerAngles;
                eulerAngles.x += 90;
                puntos8.transform.eulerAngles = eulerAngles;
                ControlScripts.puntos += 500;
            }

            if (num_rnd == 3)
            {
                puntos9 = (GameObject)UnityEngine.Object.Instantiate(target4, new Vector3(transform.position.x, 0, transform.position.z), new Quaternion(0, 0, 0, 0));
                puntos9.name = "ITEM1";
            }

            if (num_rnd == 4)
            {
                puntos10 = (GameObject)UnityEngine.Object.Instantiate(target7, new Vector3(transform.position.x, 0, transform.position.z), new Quaternion(0, 0, 0, 0));
                puntos10.name = "ITEM4";
            }

            // Every roll except 1 gets the plain popup, so 3 and 4 give both a pickup and 100
            // points. The popup keeps its prefab text.
            if (num_rnd != 1)
            {
                puntos11 = (GameObject)UnityEngine.Object.Instantiate(target, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
                eulerAngles = puntos11.transform.eulerAngles;
                eulerAngles.x += 90;
                puntos11.transform.eulerAngles = eulerAngles;
                ControlScripts.puntos += 100;
            }
        }

        if (collision.gameObject.name == "Bala4")
        {
            position = transform.position;
            position.y = 1;
            transform.position = position;
            GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range(-5f, 5f), 0, -5, ForceMode.Impulse);
            GetComponent<Rigidbody>().AddExplosionForce(UnityEngine.Random.Range(1, 10), transform.position, UnityEngine.Random.Range(1, 10), UnityEngine.Random.Range(1, 10));
            // This bullet is consumed before the burst of debris is spawned.
            UnityEngine.Object.Destroy(collision.gameObject);
            // The 15 copies all start at the same pose.
            for (var i = 0; i < 15; i++)
            {
                UnityEngine.Object.Instantiate(target3, transform.position, transform.rotation);
            }

            GameObject.Find("SonidoExplosion2").GetComponent<AudioSource>().Play();
            moveable = 1;
            GameObject.Find("SonidoLadrilloRoto").GetComponent<AudioSource>().Play();
            if (num_rnd == 1)
            {
                puntos12 = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
                eulerAngles = puntos12.transform.eulerAngles;
                eulerAngles.x += 90;
                puntos12.transform.eulerAngles = eulerAngles;
                ControlScripts.puntos += 500;
            }

            if (num_rnd == 3)
            {
                puntos13 = (GameObject)UnityEngine.Object.Instantiate(target4, new Vector3(transform.position.x, 0, transform.position.z), new Quaternion(0, 0, 0, 0));
                puntos13.name = "ITEM1";
            }

            if (num_rnd == 4)
            {
                puntos15 = (GameObject)UnityEngine.Object.Instantiate(target7, new Vector3(transform.position.x, 0, transform.position.z), new Quaternion(0, 0, 0, 0));
                puntos15.name = "ITEM4";
            }

            // The plain award here is 180, and the popup text is set to match it.
            if (num_rnd != 1)
            {
                puntos16 = (GameObject)UnityEngine.Object.Instantiate(target, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
                eulerAngles = puntos16.transform.eulerAngles;
                eulerAngles.x += 90;
                puntos16.transform.eulerAngles = eulerAngles;
                ControlScripts.puntos += 180;
                ((TextMesh)puntos16.GetComponent(typeof(TextMesh))).text = "+" + 180;
            }
        }

        if (collision.gameObject.name == "Explode2")
        {
            // Destroy is deferred to the end of the frame, so the tile's transform is still
            // readable for the spawns below. This contact applies no knockback and plays no sound.
            UnityEngine.Object.Destroy(gameObject);
            moveable = 1;
            if (num_rnd == 1)
            {
                puntos17 = (GameObject)UnityEngine.Object.Instantiate(target2, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
                eulerAngles = puntos17.transform.eulerAngles;
                eulerAngles.x += 90;
                puntos17.transform.eulerAngles = eulerAngles;
                ControlScripts.puntos += 500;
            }

            if (num_rnd == 3)
            {
                puntos18 = (GameObject)UnityEngine.Object.Instantiate(target4, new Vector3(transform.position.x, 0, transform.position.z), new Quaternion(0, 0, 0, 0));
                puntos18.name = "ITEM1";
            }

            if (num_rnd == 4)
            {
                puntos19 = (GameObject)UnityEngine.Object.Instantiate(target7, new Vector3(transform.position.x, 0, transform.position.z), new Quaternion(0, 0, 0, 0));
                puntos19.name = "ITEM4";
            }

            // Scores like Bala4: 500 on a roll of 1, otherwise 180, with pickups for 3 and 4.
            if (num_rnd != 1)
            {
                puntos20 = (GameObject)UnityEngine.Object.Instantiate(target, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
                eulerAngles = puntos20.transform.eulerAngles;
                eulerAngles.x += 90;
                puntos20.transform.eulerAngles = eulerAngles;
                ControlScripts.puntos += 180;
                ((TextMesh)puntos20.GetComponent(typeof(TextMesh))).text = "+" + 180;
            }
        }

        // Nave and ESCUDO remove the tile at once with no score.
        if (collision.gameObject.name == "Nave")
        {
            UnityEngine.Object.Destroy(gameObject);
        }

        if (collision.gameObject.name == "ESCUDO")
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    /// <summary>
    /// Runs for every removal path, both the timed one and the immediate ones. It finds CONTROL by
    /// name each time, and counts nothing when a scene unload has already removed CONTROL.
    /// </summary>
    public virtual void OnDestroy()
    {
        if (GameObject.Find("CONTROL"))
        {
            ((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).tiles = ((ControlScripts)GameObject.Find("CONTROL").GetComponent(typeof(ControlScripts))).tiles - 1;
        }
    }
}
