using UnityEngine;

public class EnemyShot : Enemy {

	// Use this for initialization
	void Start () {
		Speed = 5;
		Atack = 10;
		// Infinite Defense makes every hit do zero damage, so shots can never be killed, only
		// destroyed by touch or leaving view.
		Defense = float.PositiveInfinity;
		// Aims once at spawn and flies straight.
		Direction = (Player.Get.transform.position - transform.position).normalized;
	}

	public override void SetLevel (int x)
	{
		maxLevel = x;
	}

	// Update is called once per frame
	void Update () {
		Movement ();
	}

	void OnTriggerEnter2D (Collider2D Col)
	{
		OnTouchPlayer (Col);
		OnTouchStar (Col);
	}

}
