/*
 * Chases the player; every second, starting after one second, it has a 40% chance to stop and fire
 * an EnemyShot from its position, and otherwise it moves at speed 2.
 */
using UnityEngine;

public class Shooter : Enemy {

	EnemyShot Shot;
	bool Move;

	// Use this for initialization
	void Start () {

		Shot = Resources.Load ("EnemyShot",typeof(EnemyShot)) as EnemyShot;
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
			// Zero speed holds until a later roll fails, so it may stand still and fire for
			// several seconds in a row.
			Speed = 0;
			EnemyShot A = Instantiate (Shot) as EnemyShot;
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
