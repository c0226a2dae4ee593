/*
 * Makes this object follow the mouse across whatever the camera ray hits and remembers the name of
 * the collider under the cursor, then reacts to menu buttons by that name. FixedUpdate writes the
 * picked name and Update reads it, so a click acts on the last physics step's result.
 */
using UnityEngine;

[System.Serializable]
public class Picking_Publi : MonoBehaviour
{
    public Component pickeador;
    /// <summary>
    /// When the ray misses, this keeps the last name, so a button stays picked after the cursor
    /// leaves it for empty space.
    /// </summary>
    public string objeto_pickeado = string.Empty;

    public void Update()
    {
       // GetMouseButtonDown is true only on the frame the button is pressed, so each click fires
       // once.
       if(objeto_pickeado== "BOTONCONTINUE"&&Input.GetMouseButtonDown(0))
       {
            Application.LoadLevel(Application.loadedLevel+1);
       }//si le das al boton siguiente

       if(objeto_pickeado=="BOTONGOTOMENU"&&Input.GetMouseButtonDown(0))
       {
            // Before returning to level 0, it removes the music object and resets static values
            // kept in ControlScripts and Disparos.
            Destroy(GameObject.Find("MUSICA").gameObject);
            ControlScripts.puntos = 69;
            Disparos.misiles = 3;
            Disparos.weapon = 1;
            Disparos.lasers = 3;
            Disparos.bots = 3;
            Application.LoadLevel(0);
       }//si le das al boton menu vuelve al primer nivel

       if(objeto_pickeado=="BOTONBACK"&&Input.GetMouseButtonDown(0))
       {
            Application.LoadLevel(Application.loadedLevel-3);
       }//si le das al boton atras retrocede tres niveles

       // The exit button is scaled on every frame, so the scene needs an object named BOTONEXIT.
       if(objeto_pickeado=="BOTONEXIT")
       {
          GameObject.Find("BOTONEXIT").transform.localScale = new Vector3(1,1,1);
                if(Input.GetMouseButtonDown(0))
                {
                     Application.Quit();
                }//si le das al boton exit cierra el juego
        }
        else
        {
          GameObject.Find("BOTONEXIT").transform.localScale = new Vector3(0.5f,0.5f,0.5f);
        }

        if(objeto_pickeado=="BOTONRESET"&&Input.GetMouseButtonDown(0))
        {
            // Clears the score and resets the name of each of the eight save slots.
            PlayerPrefs.SetInt("save1",0);
            PlayerPrefs.SetString("name1","piloto1");
            PlayerPrefs.SetInt("save2",0);
            PlayerPrefs.SetString("name2","piloto2");
            PlayerPrefs.SetInt("save3",0);
            PlayerPrefs.SetString("name3","-----");
            PlayerPrefs.SetInt("save4",0);
            PlayerPrefs.SetString("name4","piloto4");
            PlayerPrefs.SetInt("save5",0);
            PlayerPrefs.SetString("name5","piloto5");
            PlayerPrefs.SetInt("save6",0);
            PlayerPrefs.SetString("name6","piloto5");
            PlayerPrefs.SetInt("save7",0);
            PlayerPrefs.SetString("name7","piloto5");
            PlayerPrefs.SetInt("save8",0);
            PlayerPrefs.SetString("name8","piloto5");
        }
    }

    public void FixedUpdate()
    {

        // Only colliders within 200 units of the camera are picked.
        Ray ray= Camera.main.ScreenPointToRay (Input.mousePosition);
        RaycastHit hit=new RaycastHit();

        if(Physics.Raycast(ray,out hit,200))
        {
            Debug.DrawLine(ray.origin, hit.point);

            // Only x and z follow the hit point, so y is kept: an object at (0,5,0) with a hit at
            // (4,1,-2) moves to (4,5,-2).
            Vector3 posicion = transform.position;
            posicion.x = hit.point.x;
            transform.position = posicion;

            posicion = transform.position;
            posicion.z= hit.point.z;
            transform.position = posicion;

            objeto_pickeado = hit.collider.gameObject.name;
        }//METEMOS TODOS LOS COLLIDER EN OBJETO PICKEADO
    }
}
