/*
 * Each frame it copies the shared static stocks of lasers, missiles and bots onto the VAR text of
 * their buttons, reacts to whatever the Picking component on "Puntero2" reports as picked, and on
 * a left click spawns projectile prefabs at this object's transform. The stocks and weapon are
 * static, so every instance and any other code read and change the same values. Hovered buttons
 * are drawn at full scale and the rest at half scale. A special shot needs its button picked and
 * its stock above zero. A click with none of the three ammo buttons picked fires the basic shot
 * chosen by weapon.
 */
using UnityEngine;

[System.Serializable]
public class Disparos : MonoBehaviour {
	
	public GameObject target;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	/// <summary>
	/// Each missile, laser pair or bot spawned below subtracts one, and a stock of 0 blocks that
	/// shot.
	/// </summary>
	public static int misiles=3;
	public static int lasers=3;
	public static int bots=3;
	/// <summary>
	/// Selects the basic shot pattern: 1 fires one Bala, 2 fires two side by side and 3 fires
	/// three. Any other value fires nothing on a plain click.
	/// </summary>
	public static int weapon=1;
	/// <summary>
	/// Seconds the pointer has rested on BOTONEXIT, reset to 0 as soon as it leaves.
	/// </summary>
	public  float contador;
	
    public virtual void Start () {
	
	}

    public virtual void Update () {
	
		// Control UI -------------------------------------------------
	
		((TextMesh)GameObject.Find("BOTONLASER").transform.Find("VAR").GetComponent(typeof(TextMesh))).text=string.Empty+lasers;
		
		((TextMesh)GameObject.Find("BOTONMISIL").transform.Find("VAR").GetComponent(typeof(TextMesh))).text=string.Empty+misiles;
		
		((TextMesh)GameObject.Find("BOTONBOT").transform.Find("VAR").GetComponent(typeof(TextMesh))).text=string.Empty+bots;
		
		// The invert button may be absent from the scene, in which case its handling is skipped. A
		// click on it flips Picking2.invertir between 1 and -1, and any value other than 1 becomes
		// 1.
		if (GameObject.Find("BOTONINVERTIR") ) {
			
		if (((Picking)GameObject.Find("Puntero2").GetComponent(typeof(Picking))).objeto_pickeado=="BOTONINVERTIR") {
			GameObject.Find("BOTONINVERTIR").transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
			if (Input.GetMouseButtonDown(0)) {
				if (Picking2.invertir==1) {
					Picking2.invertir=-1;
				} else  {
					Picking2.invertir=1;
				}
			}
		} else {
			GameObject.Find("BOTONINVERTIR").transform.localScale = new UnityEngine.Vector3(0.5f, 0.5f, 0.5f);
		}
		}
		
		if (((Picking)GameObject.Find("Puntero2").GetComponent(typeof(Picking))).objeto_pickeado=="BOTONEXIT") {
			GameObject.Find("BOTONEXIT").transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
			// Quitting needs an unbroken hover: contador gains Time.deltaTime per frame, so at 60
			// frames per second it reaches 3 after about 180 frames.
			if (contador>=3) {
				Application.Quit();
			} else {
				contador+=1*Time.deltaTime;
				
			}
		} else {
			GameObject.Find("BOTONEXIT").transform.localScale = new UnityEngine.Vector3(0.5f, 0.5f, 0.5f);
			contador=0;
		}
		
		// Control de Disparos -------------------------------------------------
	
        if (Input.GetMouseButtonDown(0)) {
            // A bot is spawned only when no object named BOT is found, and the clone is named BOT,
            // so at most one exists at a time.
            if (!(GameObject.Find("BOT"))) {
                if (bots>0) {
					if (((Picking)GameObject.Find("Puntero2").GetComponent(typeof(Picking))).objeto_pickeado=="BOTONBOT") {
						GameObject bot;
						bot = (GameObject)UnityEngine.Object.Instantiate(target5, transform.position, transform.rotation);
						bot.name = "BOT";
						Vector3 botPosition = bot.transform.position;
						botPosition.z = botPosition.z + 1;
						bot.transform.position = botPosition;
						bots -= 1;
					}
                }
            }
            if (misiles>0) {
				if (((Picking)GameObject.Find("Puntero2").GetComponent(typeof(Picking))).objeto_pickeado=="BOTONMISIL") {
					GameObject clone4;
					clone4 = (GameObject)UnityEngine.Object.Instantiate(target4, transform.position, transform.rotation);
					clone4.name = "Bala4";
					misiles -= 1;
				}
            }
            if (lasers>0) {
				// One laser charge spawns two objects: Bala2, offset 0.2 on x and 3.1 on z, and
				// Bala3, offset 2.4 on z. InteligenciaNUEVA1 uses these names to choose damage.
				if (((Picking)GameObject.Find("Puntero2").GetComponent(typeof(Picking))).objeto_pickeado=="BOTONLASER") {
					GameObject clone;
					clone = (GameObject)UnityEngine.Object.Instantiate(target2, transform.position, transform.rotation);
					Vector3 clonePosition = clone.transform.position;
					clonePosition.z = clonePosition.z + 3.1f;
					clonePosition.x = clonePosition.x + 0.2f;
					clone.transform.position = clonePosition;
					clone.name = "Bala2";
					lasers -= 1;
					GameObject clone3;
					clone3 = (GameObject)UnityEngine.Object.Instantiate(target3, transform.position, transform.rotation);
					Vector3 clone3Position = clone3.transform.position;
					clone3Position.z = clone3Position.z + 2.4f;
					clone3.transform.position = clone3Position;
					clone3.name = "Bala3";
				}
            }
			// The basic shot is suppressed while any of the three ammo buttons is picked, so
			// clicking a button with an empty stock fires nothing.
			if  (((Picking)GameObject.Find("Puntero2").GetComponent(typeof(Picking))).objeto_pickeado!="BOTONLASER"  && ((Picking)GameObject.Find("Puntero2").GetComponent(typeof(Picking))).objeto_pickeado!="BOTONMISIL" && ((Picking)GameObject.Find("Puntero2").GetComponent(typeof(Picking))).objeto_pickeado!="BOTONBOT") {
				if (weapon==1) {
					GameObject clone2;
					clone2 = (GameObject)UnityEngine.Object.Instantiate(target, transform.position, transform.rotation);
					Vector3 clone2Position = clone2.transform.position;
					clone2Position.z = clone2Position.z + 0.4f;
					clone2.transform.position = clone2Position;
					clone2.name = "Bala";
				}
				if (weapon==2) {
					GameObject clone5;
					// Pattern 2 places shots 0.15 to the left and right, with the right one 0.1
					// further along z.
					clone5 = (GameObject)UnityEngine.Object.Instantiate(target, new UnityEngine.Vector3(transform.position.x-0.15f, transform.position.y, transform.position.z), transform.rotation);
					clone5.name = "Bala";
					GameObject clone6;
					clone6 = (GameObject)UnityEngine.Object.Instantiate(target, new UnityEngine.Vector3(transform.position.x+0.15f, transform.position.y, transform.position.z+0.1f), transform.rotation);
					clone6.name = "Bala";  
				}
				if (weapon==3) {
					GameObject clone7;
					clone7 = (GameObject)UnityEngine.Object.Instantiate(target, new UnityEngine.Vector3(transform.position.x-0.15f, transform.position.y, transform.position.z), transform.rotation);
					clone7.name = "Bala";
					GameObject clone8;
					// Pattern 3 moves the right shot to -0.1 z and adds a centre shot at +0.1 z.
					clone8 = (GameObject)UnityEngine.Object.Instantiate(target, new UnityEngine.Vector3(transform.position.x+0.15f, transform.position.y, transform.position.z-0.1f), transform.rotation);
					clone8.name = "Bala";
					GameObject clone9;
					clone9 = (GameObject)UnityEngine.Object.Instantiate(target, new UnityEngine.Vector3(transform.position.x, transform.position.y, transform.position.z+0.1f), transform.rotation);
					clone9.name = "Bala";  
				}
			}
        }

    }

    public virtual void Main () {
    }
}
