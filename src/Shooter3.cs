/*
 * Chases the player; every second, starting after one second, it has a 40% chance to stop and drop
 * a PoisonMud loaded from the Poison resource at its position, and otherwise it moves at speed 2.
 */
using UnityEngine;
public class Shooter3 : Enemy {
	
	PoisonMud Poison;
	bool Move;
	
	// Use this for initialization
	void Start () {
		
		Poison = Resources.Load ("Poison",typeof(PoisonMud)) as PoisonMud;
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
			// Each stop leaves a poison patch where it stands, and each patch expires after 15
			// seconds unless the player touches it.
			Speed = 0;
			PoisonMud A = Instantiate (Poison) as PoisonMud;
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
