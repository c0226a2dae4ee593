/*
 * Explosion fragment that picks a random heading and speed on start, then fades while moving along
 * its local left axis.
 */
using System;
using UnityEngine;

[Serializable]
public class explosionscript : MonoBehaviour
{
	public float alpha;
	public int direction;
	public float speed;

	public explosionscript ()
	{
		alpha = 1.0f;
	}

	public void Start ()
	{
		// The integer overload of Range gives a whole-degree heading from 0 to 359.
		direction = UnityEngine.Random.Range(0, 360);
		speed = UnityEngine.Random.Range(0.8f, 2f);
		Destroy(gameObject, 1);
	}
	public void Update ()
	{
		// Alpha falls 1 per second, so it reaches zero when the one-second Destroy fires.
		alpha -= 1 * Time.deltaTime;
		Color color = GetComponent<Renderer>().material.color;
		color.a = alpha;
		GetComponent<Renderer>().material.color = color;
		transform.Translate(Vector3.left * speed * Time.deltaTime);
		Vector3 v3 = transform.eulerAngles;
		v3.y = direction;
		transform.eulerAngles = v3;
	}
	public void Main ()
	{
	}
}
