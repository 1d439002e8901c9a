/// <summary>
/// A short-lived marker that destroys itself on its second Update. Any catchobj1p or catchobj2p
/// object it overlaps before then becomes that player's pick.
/// </summary>
public class RockTouch : UnityEngine.MonoBehaviour
{
	int counter;
	
	void Start ()
	{
		counter = 0;
	}

	void Update ()
	{
		counter++;
		if (counter == 2) {
			Destroy (gameObject);
		}
	}
	void OnTriggerEnter2D(UnityEngine.Collider2D col)
	{

			// Moves the caught hand to y = -10, copies its SelectHand into RockMain.P1Select, sets
			// P1Touched to SHOOT_ON and plays the catch sound. The P2 branch below mirrors this.
			if (col.gameObject.tag == "catchobj1p") {
				col.gameObject.GetComponent<RockP1> ().transform.position = new UnityEngine.Vector3 (col.gameObject.GetComponent<RockP1> ().transform.position.x, -10, 0);
				UnityEngine.Object.FindObjectOfType<RockMain> ().P1Select = col.gameObject.GetComponent<RockP1> ().SelectHand;
				UnityEngine.Object.FindObjectOfType<RockMain>().P1Touched=(int)Def.NUMBER.SHOOT_ON;
				UnityEngine.Object.FindObjectOfType<RockSound>().PlayRock();

			}

			if (col.gameObject.tag == "catchobj2p") {
				col.gameObject.GetComponent<RockP2> ().transform.position = new UnityEngine.Vector3 (col.gameObject.GetComponent<RockP2> ().transform.position.x, -10, 0);

				UnityEngine.Object.FindObjectOfType<RockMain> ().P2Select = col.gameObject.GetComponent<RockP2> ().SelectHand;
				UnityEngine.Object.FindObjectOfType<RockMain>().P2Touched=(int)Def.NUMBER.SHOOT_ON;
				UnityEngine.Object.FindObjectOfType<RockSound>().PlayRock();

			}
	}
}
