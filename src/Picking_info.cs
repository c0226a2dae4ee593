using UnityEngine;

[System.Serializable]
public class Picking_info : MonoBehaviour
{
    public Component pickeador;
    public string objeto_pickeado = string.Empty;
    public float contador = 0;


    public void FixedUpdate()
    {

        Ray ray= Camera.main.ScreenPointToRay (Input.mousePosition);
        RaycastHit hit=new RaycastHit();

        // A missed ray leaves objeto_pickeado unchanged, so the exit count keeps running until the
        // ray hits another collider.
        if(Physics.Raycast(ray,out hit,200))
        {
            Debug.DrawLine(ray.origin, hit.point);

            Vector3 posicion = transform.position;
            posicion.x = hit.point.x;
            transform.position = posicion;

            posicion = transform.position;
            posicion.z= hit.point.z;
            transform.position = posicion;

            objeto_pickeado = hit.collider.gameObject.name;
        }//METEMOS TODOS LOS COLLIDER EN OBJETO PICKEADO
    }

    public void Update()
    {

       if(objeto_pickeado=="BOTONGOTOMENU"&&Input.GetMouseButtonDown(0))
       {
            Destroy(GameObject.Find("MUSICA").gameObject);
            ControlScripts.puntos = 69;
            Disparos.misiles = 3;
            Disparos.weapon = 1;
            Disparos.lasers = 3;
            Disparos.bots = 3;
            Application.LoadLevel(0);
       }//si le das al boton menu vuelve al primer nivel

       if(objeto_pickeado=="BOTONEXIT")
       {
          GameObject.Find("BOTONEXIT").transform.localScale = new Vector3(1,1,1);

              if(contador<3)
              {

                 // Adds hover time in seconds. At 60 fps each frame adds about 0.017, so the quit
                 // comes after roughly 180 frames.
                 contador =contador+ 1*Time.deltaTime;

                }
                else
                {
                    Application.Quit();
                }
        }//MIENTRAS ESTE ENCIMA DEL BOTON QUE AUMENTE UN CONTADOR


        else
        {

           GameObject.Find("BOTONEXIT").transform.localScale = new Vector3(0.5f,0.5f,0.5f);
           // Leaving the button restarts the count, so the three seconds must be continuous.
           contador=0;
          }//SI NO IMPORTA QUE SEA MENOR DE 3 QUE SE RESETEE A 0
    }
}
