/*
 * Plays the pickup and screen-wrap clips as one-shots at 0.7 volume on this object's AudioSource,
 * so rapid calls overlap instead of replacing each other.
 */
using UnityEngine;

public class ClockSound : MonoBehaviour {

    public AudioClip ItemGet;
    public AudioClip Warp;

	void Start () 
    {
	}
	
	
    public void PlayItemGet()
    {
        GetComponent<AudioSource>().PlayOneShot(ItemGet, 0.7f);
    }

    public void PlayWarp()
    {
        GetComponent<AudioSource>().PlayOneShot(Warp, 0.7f);
    }


	void Update () 
    {
	}
}
