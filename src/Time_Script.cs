/*
 * Counts down from three seconds on a TextMesh. It then moves its own object to x = 34234 and
 * checks the static score in ControlScripts against a threshold for scene indices 5, 10, 15 and
 * 20. A score above the threshold slides "CONJUNTO_BOTONES" to x = 0. A lower score writes a
 * notice on "INDICADOR" and slides "CONJUNTO_BOTONES2" to x = 0 instead. In any other scene, only
 * the move happens.
 */
using System;

[System.Serializable]
public class Time_Script : UnityEngine.MonoBehaviour
{
	public float contador;
	public Time_Script()
	{
		// The countdown starts at three seconds unless a value serialized in the scene replaces
		// it.
		contador = 3f;
	}
	
	public virtual void Start()
	{
		UnityEngine.Debug.Log("nivel cargado: " + UnityEngine.Application.loadedLevel);
	}
	
	public virtual void Update()
	{
		// The cast truncates toward zero, so 2.7 shows "2" and -0.01 shows "0".
		GetComponent<UnityEngine.TextMesh>().text = "" + (int)contador;
		if (contador > 0) 
		{
			// Subtracting the elapsed frame time makes the count reach zero after about three
			// seconds at any frame rate, and it may finish slightly below zero.
			contador -= 1 * UnityEngine.Time.deltaTime;
		}
		else
		{
			// This branch runs again on every later frame, because contador stays at or below
			// zero, so the move and the level check repeat each frame.
			UnityEngine.Vector3 position = transform.position;
			position.x = 34234;
			transform.position = position;
			if (UnityEngine.Application.loadedLevel == 5) 
			{
				// The comparison is strict, so a score of 30069 fails and 30070 passes.
				if (ControlScripts.puntos > 30069) 
				{
					UnityEngine.Vector3 botones = UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position;
					botones.x = 0;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position = botones;
				}
				else
				{
					UnityEngine.GameObject.Find("INDICADOR").GetComponent<UnityEngine.TextMesh>().text = "SORRY YOU NEED 30.000 \n POINTS TO PAST TO NEXT \n LEVEL";
					UnityEngine.Vector3 botones = UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position;
					botones.x = 0;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position = botones;
				}
				
			}
			
			// Levels 10, 15 and 20 repeat the same pattern with the thresholds 60069, 80069 and
			// 100069.
			if (UnityEngine.Application.loadedLevel == 10) 
			{
				if (ControlScripts.puntos > 60069) 
				{
					UnityEngine.Vector3 botones = UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position;
					botones.x = 0;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position = botones;
				}
				else
				{
					UnityEngine.GameObject.Find("INDICADOR").GetComponent<UnityEngine.TextMesh>().text = "SORRY YOU NEED 60.000 \n POINTS TO PAST TO NEXT \n LEVEL";
					UnityEngine.Vector3 botones = UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position;
					botones.x = 0;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position = botones;
				}
				
			}
			
			if (UnityEngine.Application.loadedLevel == 15) 
			{
				if (ControlScripts.puntos > 80069) 
				{
					UnityEngine.Vector3 botones = UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position;
					botones.x = 0;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position = botones;
				}
				else
				{
					UnityEngine.GameObject.Find("INDICADOR").GetComponent<UnityEngine.TextMesh>().text = "SORRY YOU NEED 80.000 \n POINTS TO PAST TO NEXT \n LEVEL";
					UnityEngine.Vector3 botones = UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position;
					botones.x = 0;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position = botones;
				}
				
			}
			
			if (UnityEngine.Application.loadedLevel == 20) 
			{
				if (ControlScripts.puntos > 100069) 
				{
					UnityEngine.Vector3 botones = UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position;
					botones.x = 0;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position = botones;
				}
				else
				{
					UnityEngine.GameObject.Find("INDICADOR").GetComponent<UnityEngine.TextMesh>().text = "SORRY YOU NEED 100.000 \n POINTS TO PAST TO NEXT \n LEVEL";
					UnityEngine.Vector3 botones = UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position;
					botones.x = 0;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position = botones;
				}
				
			}
			
		}
	}
}
