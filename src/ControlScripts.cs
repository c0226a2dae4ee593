/*
 * Polls the scene each frame to decide when the area is clear. With tiles at zero and no "ENEMIGO"
 * object, or with "ENEMIGO" present, naves at zero and "Nave" alive, it sets estado 2 on the
 * "NEGRO" sequence. When tiles is zero while "ENEMIGO" exists, it activates NaveAI and NaveAI2.
 * active_sound and active_sound2 make each cue play once.
 */
using UnityEngine;

[System.Serializable]
public class ControlScripts : MonoBehaviour {
	[System.NonSerialized]
	public static int puntos = 69;

	public int tiles;
	public int naves;
	public int active_sound;
	public int active_sound2;
	public float contador_puntos;
	
	public void Start () {
	}
	
	public void Update () {
		// contador_puntos counts down in seconds and is clamped at zero.
		if(contador_puntos > 0){
		contador_puntos -= 1*Time.deltaTime;
		}else{
		contador_puntos = 0;
		}
		if(tiles == 0 && !GameObject.Find("ENEMIGO"))
		{
		if(active_sound2 == 0)
		{
		GameObject.Find("SonidoAreaClear").GetComponent<AudioSource>().Play();
		active_sound2 = 1;
		}
		GameObject.Find("NEGRO").GetComponent<Secuencias_JUEGO>().estado = 2;
		}
		if(GameObject.Find("ENEMIGO"))
		{
			if(tiles == 0)
			{
			if(GameObject.Find("NaveAI"))
			GameObject.Find("NaveAI").GetComponent<InteligenciaNUEVA1>().activar = 1;
			if(GameObject.Find("NaveAI2"))
			GameObject.Find("NaveAI2").GetComponent<InteligenciaNUEVA1>().activar = 1;
			if(active_sound == 0)
			{
			GameObject.Find("SonidoIncomingEnemy").GetComponent<AudioSource>().Play();
			active_sound = 1;
			}
						
			
			}
			
			if(naves == 0 && GameObject.Find("Nave"))
			{
			if(active_sound2 == 0)
		{
		GameObject.Find("SonidoAreaClear").GetComponent<AudioSource>().Play();
		active_sound2 = 1;
		}
		
		GameObject.Find("NEGRO").GetComponent<Secuencias_JUEGO>().estado = 2;
			}
		}
	}
	
	public void OnGUI () {
		
	}
}
