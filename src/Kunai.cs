/*
 * Thrown blade that ignores Direction and flies opposite to the way its z rotation points, so at z
 * = 0 it heads toward negative x, 0.2 faster per level.
 */
using UnityEngine;

public class Kunai : Enemy {

	// Update is called once per frame
	void Update () {
		transform.position -= new Vector3 (Mathf.Cos (Mathf.Deg2Rad * transform.eulerAngles.z), Mathf.Sin (Mathf.Deg2Rad * transform.eulerAngles.z), 0) * Time.deltaTime * Speed;	

	}

	public override void SetLevel (int x)
	{
		maxLevel = x;
		Atack = 20;
		Speed = 5 + 0.2f * maxLevel;
	}

	void OnBecameInvisible ()
	{
		Destroy (this.gameObject);
	}

	void OnTriggerEnter2D (Collider2D Col)
	{
		OnTouchPlayer (Col);
		OnTouchStar (Col);
	}


}
