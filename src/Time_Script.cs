using System;

/// <summary>
/// Three-second countdown shown on this object's TextMesh. When it ends, levels 5, 10, 15 and 20
/// check the score and reveal either CONJUNTO_BOTONES or the notice with CONJUNTO_BOTONES2.
/// </summary>
[System.Serializable]
public class Time_Script : UnityEngine.MonoBehaviour
{
	public float contador;
	public Time_Script()
	{
		contador = 3f;
	}
	
	public virtual void Start()
	{
		UnityEngine.Debug.Log((object)(Boo.Lang.Runtime.RuntimeServices.op_Addition("nivel cargado: ", (object)(UnityEngine.Application.loadedLevel))));
	}
	
	public virtual void Update()
	{
		((UnityEngine.TextMesh)((UnityEngine.Component)(object)this).GetComponent<UnityEngine.TextMesh>()).text = (Boo.Lang.Runtime.RuntimeServices.op_Addition("", (object)(UnityScript.Lang.UnityBuiltins.parseInt(contador))));
		if (contador > 0) 
		{
			// Scaled by deltaTime so the count runs in seconds regardless of frame rate.
			contador -= 1 * UnityEngine.Time.deltaTime;
		}
		else
		{
			// This branch runs every frame once the count reaches zero, so the move and the level
			// checks below repeat each frame.
			int num = 34234;
			UnityEngine.Vector3 position = ((UnityEngine.Component)(object)this).transform.position;
			float num2;
			position.x = num2 = (float)(num);
			UnityEngine.Vector3 vector5;
			((UnityEngine.Component)(object)this).transform.position = vector5 = position;
			// Other level indexes only move this object, and no button set is shown.
			if (UnityEngine.Application.loadedLevel == 5) 
			{
				// The score must exceed the threshold: 30069 shows the notice, 30070 shows the
				// buttons.
				if (ControlScripts.puntos > 30069) 
				{
					int num3 = (int)(0);
					UnityEngine.Vector3 position2 = UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position;
					float num4;
					position2.x = num4 = (float)(num3);
					UnityEngine.Vector3 vector14;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position = vector14 = position2;
				}
				else
				{
					((UnityEngine.TextMesh)((UnityEngine.GameObject)UnityEngine.GameObject.Find("INDICADOR")).GetComponent<UnityEngine.TextMesh>()).text = "SORRY YOU NEED 30.000 \n POINTS TO PAST TO NEXT \n LEVEL";
					// Only x changes, so y and z keep their scene values.
					int num5 = (int)(0);
					UnityEngine.Vector3 position3 = UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position;
					float num6;
					position3.x = num6 = (float)(num5);
					UnityEngine.Vector3 vector23;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position = vector23 = position3;
				}
				
			}
			
			if (UnityEngine.Application.loadedLevel == 10) 
			{
				// Same rule as level 5, with 60069 as the highest score that fails.
				if (ControlScripts.puntos > 60069) 
				{
					int num7 = (int)(0);
					UnityEngine.Vector3 position4 = UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position;
					float num8;
					position4.x = num8 = (float)(num7);
					UnityEngine.Vector3 vector32;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position = vector32 = position4;
				}
				else
				{
					((UnityEngine.TextMesh)((UnityEngine.GameObject)UnityEngine.GameObject.Find("INDICADOR")).GetComponent<UnityEngine.TextMesh>()).text = "SORRY YOU NEED 60.000 \n POINTS TO PAST TO NEXT \n LEVEL";
					int num9 = (int)(0);
					UnityEngine.Vector3 position5 = UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position;
					float num10;
					position5.x = num10 = (float)(num9);
					UnityEngine.Vector3 vector41;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position = vector41 = position5;
				}
				
			}
			
			if (UnityEngine.Application.loadedLevel == 15) 
			{
				if (ControlScripts.puntos > 80069) 
				{
					int num11 = (int)(0);
					UnityEngine.Vector3 position6 = UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position;
					float num12;
					position6.x = num12 = (float)(num11);
					UnityEngine.Vector3 vector50;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position = vector50 = position6;
				}
				else
				{
					((UnityEngine.TextMesh)((UnityEngine.GameObject)UnityEngine.GameObject.Find("INDICADOR")).GetComponent<UnityEngine.TextMesh>()).text = "SORRY YOU NEED 80.000 \n POINTS TO PAST TO NEXT \n LEVEL";
					int num13 = (int)(0);
					UnityEngine.Vector3 position7 = UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position;
					float num14;
					position7.x = num14 = (float)(num13);
					UnityEngine.Vector3 vector59;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position = vector59 = position7;
				}
				
			}
			
			if (UnityEngine.Application.loadedLevel == 20) 
			{
				if (ControlScripts.puntos > 100069) 
				{
					int num15 = (int)(0);
					UnityEngine.Vector3 position8 = UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position;
					float num16;
					position8.x = num16 = (float)(num15);
					UnityEngine.Vector3 vector68;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES").transform.position = vector68 = position8;
				}
				else
				{
					((UnityEngine.TextMesh)((UnityEngine.GameObject)UnityEngine.GameObject.Find("INDICADOR")).GetComponent<UnityEngine.TextMesh>()).text = "SORRY YOU NEED 100.000 \n POINTS TO PAST TO NEXT \n LEVEL";
					int num17 = (int)(0);
					UnityEngine.Vector3 position9 = UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position;
					float num18;
					position9.x = num18 = (float)(num17);
					UnityEngine.Vector3 vector77;
					UnityEngine.GameObject.Find("CONJUNTO_BOTONES2").transform.position = vector77 = position9;
				}
				
			}
			
		}
	}
}
