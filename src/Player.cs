using UnityEngine;

// The player as the enemies see it; its controls are not part of these scripts.
public class Player : MonoBehaviour {

	public static Player Get;
	public float Life = 100;
	public float Mana = 100;
	public bool Confusion;
	public bool Poison;

	void Awake () {
		Get = this;
	}

	public void RemoveLife (float x)
	{
		Life -= x;
	}

	public void RemoveMana (float x)
	{
		Mana -= x;
	}

	public void SetConfusion (bool x)
	{
		Confusion = x;
	}

	public void SetPoison (bool x)
	{
		Poison = x;
	}
}
