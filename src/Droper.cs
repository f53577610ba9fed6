using UnityEngine;

public class Droper : MonoBehaviour {

	public static Droper Get;

	void Awake () {
		Get = this;
	}

	// Leaves a coin where the enemy died and saves its worth, one gold per level, for the store.
	public void Drop (Vector3 Position, int Level)
	{
		GameObject Coin = new GameObject ("Coin");
		Coin.transform.position = Position;
		PlayerPrefs.SetInt ("Gold", PlayerPrefs.GetInt ("Gold") + Level);
	}
}
