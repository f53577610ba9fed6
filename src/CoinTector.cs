using UnityEngine;

public class CoinTector : Enemy {

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Fixed speed 3 and attack 25; only Defense grows with level.
	/// </summary>
	public override void SetLevel (int x)
	{
		maxLevel = x;
		Speed = 3;
		Atack = 25;
		Defense = 5 + maxLevel;
	}


	// Update is called once per frame
	void Update () {
	
		// Direction is never set here, so it moves only if set from outside.
		Movement ();
	}

	void OnTriggerEnter2D (Collider2D Col)
	{
		OnTouchPlayer (Col);
		OnTouchStar (Col);

	}

}
