/*
 * Projectile aimed at the player's position at spawn that turns on the player's confusion on
 * contact and then disappears; with infinite Defense, player Shots that hit it are consumed
 * without harming it.
 */
using UnityEngine;

public class EnemyShot4 : Enemy {
	
	// Use this for initialization
	void Start () {
		Speed = 5;
		Atack = 20;
		Defense = float.PositiveInfinity;
		Direction = (Player.Get.transform.position - transform.position).normalized;
	}
	
	// Update is called once per frame
	void Update () {
		Movement ();
		
	}
	
	public override void SetLevel (int x)
	{
		maxLevel = x;
	}

	void OnTriggerEnter2D (Collider2D Col)
	{
		if(Col.gameObject.tag == "Player")
		{
			Player.Get.SetConfusion(true);
			Destroy(this.gameObject);		
			
		}
		OnTouchStar (Col);

	}

}
