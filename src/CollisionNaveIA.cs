/*
 * Handles collisions and boundary triggers for a rigidbody. A collision spawns target unless a
 * cooldown is running, then starts contador, which ends the cooldown once it reaches 0.1 seconds.
 * Update zeroes the y angular velocity on every frame except the one in which contador reaches
 * 0.1. Inside triggers named UP, DOWN, LEFT or RIGHT, the body is shifted along z or x by
 * contador2 and its drag is set to 16. Leaving such a trigger resets contador2 and drag to zero.
 */
using UnityEngine;

[System.Serializable]
public class CollisionNaveIA : MonoBehaviour {
	
	public float contador;
	public int activar_contador;
	public GameObject target;
	public int activar_contador2;
	public float contador2;
	
	public void Update () {
		
		if(contador2 < 3)
		{
			if(activar_contador2 == 1)
			{
			// contador2 grows by only 0.01 per second, so the per-frame shift starts at zero and
			// stays tiny; reaching 3 would take 300 seconds before the reset.
			contador2 = contador2+0.01f*Time.deltaTime;
			}
	
		}else{
			activar_contador2 = 0;
			contador2 = 0;
		}
		
		if(activar_contador == 1){
			contador = contador+1*Time.deltaTime;
				}
		if(contador < 0.1f){
		
		Vector3 b = GetComponent<Rigidbody>().angularVelocity;
				b.y = 0;
				GetComponent<Rigidbody>().angularVelocity = b;
		}else{
			activar_contador = 0;
			contador = 0;
		
		}
		
	}
	
	
	
	public void OnCollisionEnter(Collision collision) {
	
	// activar_contador stays 1 until Update clears it 0.1 seconds later, so repeated contacts in
	// that window spawn nothing more.
	if(activar_contador == 0)
		{
		Instantiate(target, transform.position, transform.rotation);	
		}
	activar_contador = 1;
	
    Debug.Log("Collidewith: "+collision.gameObject.name);
    
    }
    
    public void OnTriggerStay(Collider other) {
    if(other.name == "UP")
    {
    
activar_contador2  = 1;
    Vector3 pos = transform.position;
    pos.z += contador2;
    transform.position = pos;


		Vector3 b = GetComponent<Rigidbody>().angularVelocity;
				b.y = 0;
				GetComponent<Rigidbody>().angularVelocity = b;
	GetComponent<Rigidbody>().drag = 16;
				
				}
				
				if(other.name == "DOWN")
    {
	
	activar_contador2  = 1;
		Vector3 pos = transform.position;
		pos.z -= contador2;
		transform.position = pos;
	
	
	
		Vector3 b1 = GetComponent<Rigidbody>().angularVelocity;
				b1.y = 0;
				GetComponent<Rigidbody>().angularVelocity = b1;
	GetComponent<Rigidbody>().drag = 16;
				}
				
				
				if(other.name == "LEFT")
    {
	
	
activar_contador2  = 1;
		Vector3 pos = transform.position;
		pos.x += contador2;
		transform.position = pos;

		Vector3 b2 = GetComponent<Rigidbody>().angularVelocity;
				b2.y = 0;
				GetComponent<Rigidbody>().angularVelocity = b2;
	GetComponent<Rigidbody>().drag = 16;
				}
			
				
				
				if(other.name == "RIGHT")
    {
	
	
	activar_contador2  = 1;
		Vector3 pos = transform.position;
		pos.x -= contador2;
		transform.position = pos;
	
	
	
		Vector3 b3 = GetComponent<Rigidbody>().angularVelocity;
				b3.y = 0;
				GetComponent<Rigidbody>().angularVelocity = b3;
	GetComponent<Rigidbody>().drag = 16;
				}
					
			
    }
    
     public void OnTriggerExit(Collider other) {
    if(other.name == "UP" || other.name == "DOWN" || other.name == "LEFT" || other.name == "RIGHT")
    {
    
activar_contador2  = 0;
contador2 = 0;

GetComponent<Rigidbody>().drag = 0;
				
				}
}
}
