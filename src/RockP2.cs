/// <summary>
/// Launches P2's hand upward whenever RockMain.ShootFlag is true, picking the hand through
/// RockMain's shuffled P2hole_num table.
/// </summary>
public class RockP2 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Sprite[] Hand;
	int[] P1Hand = {0,0,1,1,2,2};
	UnityEngine.Rigidbody2D rig;
	public int Choice,SelectHand;
	int Power;


	public void ShootHands(){
		// An int Range(100, 180) excludes 180, so the upward force is 600 to 679.
		Power = 500 + UnityEngine.Random.Range (100,180);
		int num = UnityEngine.Object.FindObjectOfType<RockMain>().P2hole_num[Choice]; 
		// Holes map to hands in pairs, so num 3 gives hand 1.
		SelectHand = P1Hand [num];
		GetComponent<UnityEngine.SpriteRenderer> ().sprite = Hand [P1Hand [num]];
		rig.velocity = UnityEngine.Vector3.zero;
		transform.position = new UnityEngine.Vector3(transform.position.x,-6.34f,0);
		rig.AddForce(UnityEngine.Vector2.up*Power);
	}

	void Start ()
	{
		rig = GetComponent<UnityEngine.Rigidbody2D>();

	}

	void Update ()
	{
		if (UnityEngine.Object.FindObjectOfType<RockMain>().ShootFlag) {
			ShootHands ();
		}
	}

	void FixedUpdate()
	{
	}
}
