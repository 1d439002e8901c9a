/// <summary>
/// Plays the Rock clip when RockTouch records a catch and the Result clip when ShowHantei starts
/// the reveal, each as a full-volume one-shot.
/// </summary>
public class RockSound : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip Rock;
	public UnityEngine.AudioClip Result;
	
	
	public void PlayRock(){
		GetComponent<UnityEngine.AudioSource>().PlayOneShot(Rock,1.0f);
	}
	public void PlayResult(){
		GetComponent<UnityEngine.AudioSource>().PlayOneShot(Result,1.0f);
	}
		
	void Start ()
	{
	}
	
	void Update ()
	{
	}
}
