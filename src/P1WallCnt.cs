using UnityEngine;

/// <summary>
/// The hand scripts reach rig through this to release the object. Start must run before any grab
/// trigger fires.
/// </summary>
public class P1WallCnt : MonoBehaviour
{
	public Rigidbody2D rig;
	// Use this for initialization
	void Start ()
	{
		rig = GetComponent<Rigidbody2D> ();
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
