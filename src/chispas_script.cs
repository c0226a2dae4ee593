/*
 * Spark effect that fades, spins and drifts randomly sideways and forward each frame, and removes
 * itself after five seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class chispas_script : MonoBehaviour
{
	public float alpha;

	public chispas_script ()
	{
		alpha = 1.0f;
	}

	public void Start ()
	{
		Destroy(gameObject, 5);
	}
	public void Update ()
	{
		// Alpha drops 0.6 per second, reaching zero after about 1.7 seconds.
		alpha -= 0.6f * Time.deltaTime;
		Color color = GetComponent<Renderer>().material.color;
		color.a = alpha;
		GetComponent<Renderer>().material.color = color;
		transform.Rotate(Vector3.right * 90 * Time.deltaTime);
		transform.Translate(Vector3.left * UnityEngine.Random.Range(-5, 5) * Time.deltaTime);
		transform.Translate(Vector3.forward * UnityEngine.Random.Range(-5, 5) * Time.deltaTime);
	}
	public void Main ()
	{
	}
}
