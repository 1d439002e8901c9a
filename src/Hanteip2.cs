/// <summary>
/// Displays Hand[kind] every frame. ShowOn moves the object to x = 4, and ShowOff parks it at x =
/// 12, which is where Start puts it.
/// </summary>
public class Hanteip2 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Sprite[] Hand;
	int kind;

	public void SetKind (int _kind)
	{
		kind = _kind;
	}
	public void ShowOn ()
	{
		transform.position = new UnityEngine.Vector3(4,0,0);
	}
	public void ShowOff ()
	{
		transform.position = new UnityEngine.Vector3(12,0,0);
	}
		
	void Start ()
	{
		ShowOff();
	}

	void Update ()
	{
		GetComponent<UnityEngine.SpriteRenderer>().sprite = Hand[kind];
	}
}
