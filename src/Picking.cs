using UnityEngine;

[System.Serializable]
public class Picking : MonoBehaviour
{
	public string objeto_pickeado = string.Empty;

	public void FixedUpdate()
	{
		Ray ray= Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit=new RaycastHit();

		// The pointer follows the hit point on x and z; Disparos reads the name of what it is over.
		if(Physics.Raycast(ray,out hit,200))
		{
			Vector3 posicion = transform.position;
			posicion.x = hit.point.x;
			posicion.z = hit.point.z;
			transform.position = posicion;

			objeto_pickeado = hit.collider.gameObject.name;
		}
	}
}
