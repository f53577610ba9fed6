/*
 * Chaser that re-aims at the player every frame; its speed grows half a unit per level, so at
 * level 4 it moves at 4.
 */
using UnityEngine;

public class Ghost : Enemy {

	public override void SetLevel (int x)
	{
		maxLevel = x;
		Atack = 50;
		Defense = 1;
		Speed = 2 + maxLevel * 0.5f;
	}

	// Update is called once per frame
	void Update () {
		Direction = (Player.Get.transform.position - transform.position).normalized;
		Movement ();
	}

	void OnTriggerEnter2D (Collider2D Col)
	{
		OnTouchPlayer (Col);
		OnTouchStar (Col);

	}

}
