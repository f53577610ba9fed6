using UnityEngine;

public class GameMaster : MonoBehaviour {

	public static GameMaster Get;

	void Awake () {
		Get = this;
	}

	// True in the frame the mouse button goes down inside the collider of an active object.
	public bool Button (Collider2D Col)
	{
		return Input.GetMouseButtonDown (0) && Physics2D.OverlapPoint (Camera.main.ScreenToWorldPoint (Input.mousePosition)) == Col;
	}
}
