/// <summary>
/// At startup, moves its object to (10, 10) when the language is Korean.
/// </summary>
public class CharOther : UnityEngine.MonoBehaviour
{	
	void Start ()
	{
		if (Def.Language == (int)Def.NUMBER.LANGUAGE_KOR) {
			transform.position = new UnityEngine.Vector3 (10, 10, 0);
		}
	}

	void Update ()
	{
	}
}
