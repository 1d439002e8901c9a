using UnityEngine;

public class BsketSound : MonoBehaviour 
{
	public AudioClip impact;
	AudioSource audio;
	// Use this for initialization
		void Start() 
		{
			// Either PlaySoundEffect method called before Start finds audio still null.
			audio = GetComponent<AudioSource>();
		}

	public void PlaySoundEffect01()
	{
		// 0.5F plays impact at half volume.
		audio.PlayOneShot(impact, 0.5F);
		audio.pitch = 1.1f;
	}

		public void PlaySoundEffect02()
	{
		audio.PlayOneShot(impact, 0.5F);
		audio.pitch = 0.9f;
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
}
