/// <summary>
/// Moves its object up 0.1 units per frame until y passes 4, then down until y drops below -4, and
/// repeats. MoveDir 2 means rising and 3 means falling.
/// </summary>
public class PongNPC : UnityEngine.MonoBehaviour
{
	UnityEngine.Rigidbody2D rig;
	int MoveDir;
	
	void Start ()
	{
		rig = GetComponent<UnityEngine.Rigidbody2D>();
		MoveDir = 2;
	}
	void Update ()
	{
		if (MoveDir == 2)
		{
			transform.position += new UnityEngine.Vector3(0,0.1f,0);
			if (transform.position.y > 4.0f)
			{
				MoveDir = 3;
			}
		}
		else if (MoveDir == 3)
		{
			transform.position -= new UnityEngine.Vector3(0,0.1f,0);
			if (transform.position.y < -4.0f)
			{
				MoveDir = 2;
			}
		}
	}
}
