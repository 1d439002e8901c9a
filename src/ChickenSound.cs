/*
 * Plays the brake and crash clips as one-shots at 0.7 volume on this object's AudioSource, so
 * repeated calls overlap rather than cut each other off.
 */
using UnityEngine;

public class ChickenSound : MonoBehaviour {

    public AudioClip Brake;
    public AudioClip Crash;

    public void PlayBrake()
    {
      
        GetComponent<AudioSource>().PlayOneShot(Brake, 0.7f);
    }

    public void PlayCrash()
    {
      
        GetComponent<AudioSource>().PlayOneShot(Crash, 0.7f);
    }



	void Start () {
	
	}
	
	
	void Update () {
	
	}
}
