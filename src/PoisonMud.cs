/*
 * Stationary hazard: touching the player poisons them and removes it, otherwise it expires after
 * 15 seconds; player Shots that hit it are destroyed harmlessly.
 */
using UnityEngine;

public class PoisonMud : Enemy {
	
	
	// Use this for initialization
	void Start () {
		Defense = float.PositiveInfinity;
		Invoke ("Finish", 15f);
	}
	
	
	void Finish ()
	{
		Destroy (this.gameObject);
	}
	
	public override void SetLevel (int x)
	{
		maxLevel = x;
		
	}
	
	void OnTriggerEnter2D (Collider2D Col)
	{
		if(Col.gameObject.tag == "Player")
		{
			Player.Get.SetPoison(true);
			Destroy(this.gameObject);		
			
		}
		OnTouchStar (Col);
	}
	
}
