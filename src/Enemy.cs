/*
 * Shared base for enemies and projectiles: subclasses set their stats in SetLevel, call Movement
 * each frame and route trigger contacts through OnTouchPlayer and OnTouchStar; leaving the camera
 * view destroys the object.
 */
using UnityEngine;

abstract public class Enemy : MonoBehaviour
{
	public 	int maxLevel;
	protected float Atack;
	protected float Life = 100;
	protected float Defense;
	protected Vector2 Target;
	protected Vector2 Direction;
	protected float Speed;
	
	abstract public void SetLevel (int level);

	public float GetAtack ()
	{
		return Atack;
	}

	protected void OnTouchPlayer (Collider2D C)
	{
		if (C.tag.Equals ("Player")) {			
			Player.Get.RemoveLife (Atack);
			Destroy (this.gameObject);
		}
	
	}

	protected void OnTouchStar (Collider2D C)
	{	
		if (C.tag.Equals ("Shot")) {
			Destroy (C.gameObject);
			Hit (200);
		}
	
	}
	
	protected void Hit (float Damage)
	{
		// Damage is divided by Defense, so a Shot's 200 against Defense 5 removes 40 of the 100
		// Life, while infinite Defense removes nothing.
		Life -= Damage / Defense;
		CheckKill ();
	}
	
	protected void CheckKill ()
	{
		if (Life <= 0) {	
			Droper.Get.Drop (transform.position, maxLevel);			
			Destroy (this.gameObject);
		}
	
	}
	
	protected void Movement ()
	{
		
		transform.position += (Vector3)Direction * Time.deltaTime * Speed;	

	}

	void OnBecameInvisible ()
	{
		Destroy (this.gameObject);
	}
}
