/*
 * Chases the player; every second, starting after one second, it has a 40% chance to stop and fire
 * an EnemyShot4 loaded from the EnemyConfShot resource, and otherwise it moves at speed 2.
 */
using UnityEngine;
	
public class Shooter4 : Enemy {
	
	EnemyShot4 Shot;
	bool Move;
	
	// Use this for initialization
	void Start () {
		
		Shot = Resources.Load ("EnemyConfShot",typeof(EnemyShot4)) as EnemyShot4;
		InvokeRepeating ("Shoot", 1, 1);
		
	}
	
	public override void SetLevel (int x)
	{
		maxLevel = x;
		Atack = 25;
		Speed = 2;
		Defense = 1 + maxLevel;
	}
	
	// Update is called once per frame
	void Update () {
		Direction = (Player.Get.transform.position - transform.position).normalized;
		Movement ();
		
	}
	
	void Shoot ()
	{
		if (Random.Range (0, 100) < 40) {
			// The position is set before the new shot's Start runs, so its aim at the player is
			// computed from this Shooter's spot.
			Speed = 0;
			EnemyShot4 A = Instantiate (Shot) as EnemyShot4;
			A.gameObject.transform.position = transform.position;
		} else {
			Speed = 2;				
		}
	}
	
	void OnTriggerEnter2D (Collider2D Col)
	{
		OnTouchPlayer (Col);
		OnTouchStar (Col);
	}
	
	
}
