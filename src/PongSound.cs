/// <summary>
/// Plays the Pong or Fail clip as a one-shot at full volume on this object's AudioSource.
/// </summary>
public class PongSound : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip Pong;
	public UnityEngine.AudioClip Fail;
	
	public void PlayPong(){
		GetComponent<UnityEngine.AudioSource>().PlayOneShot(Pong,1.0f);
	}
	public void PlayFail(){
		GetComponent<UnityEngine.AudioSource>().PlayOneShot(Fail,1.0f);
	}

	void Start ()
	{
	}
	
	void Update ()
	{
	}
}
