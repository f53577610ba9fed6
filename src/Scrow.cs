using UnityEngine;

public class Scrow : Enemy {

	GameObject Blade;

	// Use this for initialization
	void Start () {
		// Loads the CBlade prefab from Resources; each spawned blade gets this Scrow's level.
		Blade = Resources.Load ("CBlade" ,typeof(GameObject)) as GameObject;
		// Every second from 1 s on, a 50% roll spawns a blade at this position.
		InvokeRepeating ("Spawn", 1, 1);

	}

	public override void SetLevel (int x)
	{
	
		maxLevel = x;
		Speed = 2;
		Atack = 25;
		Defense = 5;
	}

	void Spawn ()
	{
		if (Random.Range (0, 100) < 50) {
				GameObject A = Instantiate (Blade) as GameObject;
				A.transform.position = 	transform.position;
				A.GetComponent<CBlade> ().SetLevel (maxLevel);
		}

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
