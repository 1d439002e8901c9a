using UnityEngine;

public class BounceSound : MonoBehaviour {
	public AudioClip impact;

	private AudioSource audio;
	// Use this for initialization
	void Start () {
	    audio = GetComponent<AudioSource>();
	}

	public void PlaySoundEffect01(){
		audio.PlayOneShot(impact, 0.5f);
		// Pitch is set after PlayOneShot, so it is in effect for later shots.
		audio.pitch = 1.2f;
	}

	public void PlaySoundEffect02(){
		audio.PlayOneShot(impact, 0.5f);
		audio.pitch = 0.8f;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
