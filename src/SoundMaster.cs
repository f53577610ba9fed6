using UnityEngine;

public class SoundMaster : MonoBehaviour {

	public static SoundMaster SM;
	public AudioClip Coin_Sound;

	void Awake () {
		SM = this;
	}

	public void Play (AudioClip Clip)
	{
		GetComponent<AudioSource> ().PlayOneShot (Clip);
	}
}
