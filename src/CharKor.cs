/// <summary>
/// An empty component whose Start and Update run no code.
/// </summary>
public class CharKor : UnityEngine.MonoBehaviour
{	
	void Start ()
	{
	}

	void Update ()
	{
	}
}
