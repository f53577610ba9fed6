/*
 * Blade enemy that heads straight at where the player stood when it spawned and, once it has been
 * visible for a while, bounces off the named walls.
 */
using UnityEngine;

public class CBlade : Enemy {

	bool Inside;

	// Use this for initialization
	void Start () {
		Direction = (Player.Get.transform.position - transform.position).normalized;
	}

	public override void SetLevel (int x)
	{
		maxLevel = x;	
		Atack = 10;
		Defense = 1 + maxLevel;
		Speed = 3 + maxLevel;
	}


	void OnBecameVisible ()
	{
		// The half-second delay lets the blade enter the screen before walls can reflect it, so
		// walls it crosses while arriving don't flip it.
		Invoke ("Lock", 0.5f);
	}

	void Lock ()
	{
		Inside = true;
	}

	void Update ()
	{
		Movement ();

	}
	
	void OnTriggerEnter2D (Collider2D Col)
	{
		OnTouchPlayer (Col);
		OnTouchStar (Col);

		if (Inside) {
			if (Col.name.Equals("Wall_Rigth")||Col.name.Equals("Wall_Left"))
				Direction.x =-Direction.x;
			else
			if (Col.name.Equals("Wall_Top")||Col.name.Equals("Wall_Down"))
				Direction.y =-Direction.y;


	     }

	}


}
