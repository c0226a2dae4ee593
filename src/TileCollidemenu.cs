using System;

/// <summary>
/// Brick behaviour: a hit by Bala flings it off and removes it five seconds later. Touching
/// Barrera, Nave or ESCUDO removes it at once.
/// </summary>
[System.Serializable]
public class TileCollidemenu : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject target;
	public UnityEngine.GameObject target2;
	public UnityEngine.GameObject target3;
	public UnityEngine.GameObject target4;
	public UnityEngine.GameObject target5;
	public UnityEngine.GameObject target6;
	public int moveable;
	public int num_rnd;
	public virtual void Start()
	{
		num_rnd = UnityEngine.Random.Range(0, 35);
		UnityEngine.Color color = new UnityEngine.Color(UnityEngine.Random.value, (float)(100), UnityEngine.Random.value, 1f);
		((UnityEngine.Renderer)((UnityEngine.Component)(object)this).GetComponent<UnityEngine.Renderer>()).material.color = color;
	}
	
	/// <summary>
	/// Runs every frame after a hit, so removal is scheduled again each frame. The earliest
	/// schedule, five seconds after the hit, is the one that removes the brick.
	/// </summary>
	public virtual void Update()
	{
		if (moveable == 1) 
		{
			UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)(object)this).gameObject, (float)(5));
		}
	}
	
	/// <summary>
	/// Names are compared exactly, so the colliding object must carry one of these names unchanged.
	/// </summary>
	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		if (((UnityEngine.Object)(collision.gameObject)).name == "Bala") 
		{
			int num = 1;
			UnityEngine.Vector3 position = ((UnityEngine.Component)(object)this).transform.position;
			float num2;
			position.y = num2 = (float)(num);
			UnityEngine.Vector3 vector5;
			((UnityEngine.Component)(object)this).transform.position = vector5 = position;
			((UnityEngine.Rigidbody)((UnityEngine.Component)(object)this).GetComponent<UnityEngine.Rigidbody>()).AddForce(UnityEngine.Random.Range(-5f, 5f), (float)(0), (float)(-5), UnityEngine.ForceMode.Impulse);
			((UnityEngine.Rigidbody)((UnityEngine.Component)(object)this).GetComponent<UnityEngine.Rigidbody>()).AddExplosionForce((float)(UnityEngine.Random.Range(1, 10)), ((UnityEngine.Component)(object)this).transform.position, (float)(UnityEngine.Random.Range(1, 10)), (float)(UnityEngine.Random.Range(1, 10)));
			// The shot is removed so it cannot strike another brick.
			UnityEngine.Object.Destroy((UnityEngine.Object)collision.gameObject);
			moveable = 1;
			((UnityEngine.AudioSource)((UnityEngine.GameObject)UnityEngine.GameObject.Find("SonidoLadrilloRoto")).GetComponent<UnityEngine.AudioSource>()).Play();
			((Secuencias_JUEGO)((UnityEngine.GameObject)UnityEngine.GameObject.Find("NEGRO")).GetComponent<Secuencias_JUEGO>()).estado = 2;
		}
		
		if (((UnityEngine.Object)(collision.gameObject)).name == "Barrera") 
		{
			UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)(object)this).gameObject);
		}
		
		if (((UnityEngine.Object)(collision.gameObject)).name == "Nave") 
		{
			UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)(object)this).gameObject);
		}
		
		if (((UnityEngine.Object)(collision.gameObject)).name == "ESCUDO") 
		{
			UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)(object)this).gameObject);
		}
		
	}
	
	/// <summary>
	/// Every removal path ends here, so each brick lowers CONTROL's tiles count once.
	/// </summary>
	public virtual void OnDestroy()
	{
		if (UnityEngine.GameObject.Find("CONTROL"))
		{
			((ControlScripts)((UnityEngine.GameObject)UnityEngine.GameObject.Find("CONTROL")).GetComponent<ControlScripts>()).tiles = (((ControlScripts)((UnityEngine.GameObject)UnityEngine.GameObject.Find("CONTROL")).GetComponent<ControlScripts>()).tiles - 1);
		}
	}
}
