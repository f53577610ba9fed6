/*
 * Projectile aimed at the player's position at spawn that drains 20 mana instead of life on
 * contact; with infinite Defense, a player Shot touching it is destroyed and it takes no damage.
 */
using UnityEngine;

public class EnemyShot2 : Enemy {
	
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
			Player.Get.RemoveMana(Atack);
			Destroy(this.gameObject);		
	
		}
		OnTouchStar (Col);
	}

}
