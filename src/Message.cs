using UnityEngine;

public class Message : MonoBehaviour {

	public static Message Get;

	void Awake () {
		Get = this;
	}

	public void ShowMessage (string Text, float Seconds)
	{
		GetComponent<TextMesh> ().text = Text;
		Invoke ("Clear", Seconds);
	}

	void Clear ()
	{
		GetComponent<TextMesh> ().text = "";
	}
}
