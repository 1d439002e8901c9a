using UnityEngine;

public class DragonSound : MonoBehaviour {

	public AudioClip Hammer;

	/// <summary>
	/// Pitch is raised by a random 0 to 10% so repeated hits don't sound identical.
	/// </summary>
	public void PlayHammer()	//カン、カン、カン、カキーン。を再生
	{
		GetComponent<AudioSource> ().pitch = 1.0f +UnityEngine.Random.Range(0.0f,0.1f);
		GetComponent<AudioSource> ().PlayOneShot (Hammer, 0.7f);

	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
