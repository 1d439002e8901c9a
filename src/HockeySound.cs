using UnityEngine;

/// <summary>
/// Plays the hockey sound effects through the AudioSource on this object at a fixed volume of 0.7.
/// </summary>
public class HockeySound : MonoBehaviour {
	public AudioClip Hit; //Sound that will play every time the ball is touched
	public AudioClip Die;

	public void PlayHit() {//Have to access the audio using this method
		// PlayOneShot lets several hits overlap instead of cutting off a sound that is still
		// playing.
		GetComponent<AudioSource> ().PlayOneShot (
			Hit,
			0.7F
		);
	}
	public void PlayDie() {//Have to access the audio using this method
		GetComponent<AudioSource> ().PlayOneShot (
			Die,
			0.7F
		);
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
