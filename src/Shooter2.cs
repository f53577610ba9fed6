/*
 * Chases the player; every second, starting after one second, it has a 40% chance to stop and fire
 * an EnemyShot2 loaded from the EnemyManaShot resource, and otherwise it moves at speed 2.
 */
using UnityEngine;

public class Shooter2 : Enemy {
	
	EnemyShot2 Shot;
	bool Move;
	
	// Use this for initialization
	void Start () {
		
		Shot = Resources.Load ("EnemyManaShot",typeof(EnemyShot2)) as EnemyShot2;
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
			// Stopping overrides the speed set by SetLevel until the next failed roll restores 2,
			// so it may stay still for several seconds.
			Speed = 0;
			EnemyShot2 A = Instantiate (Shot) as EnemyShot2;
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
