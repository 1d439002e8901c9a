/*
 * Moves a paddle body to touches left of world x -0.8, keeping it inside a box. Each frame it
 * pushes the score to GrpScore. AddScore and SubScore change the score and spawn an AddEffect
 * popup at the paddle.
 */
using UnityEngine;

public class Hockey1P : MonoBehaviour
{
	Rigidbody2D rig;
	int Touched;
	int score;
	public DrawScore1P GrpScore;
	public P1ScoreAdd AddEffect;
	public int SmallFlag;
	float TempX;
	float TempY;

	// Use this for initialization
	void Start ()
	{
		rig = GetComponent<Rigidbody2D> ();
		Touched = 0;
		score = 0;
		SmallFlag = 1;
		TempX = TempY = 0;
	}

	public void SubScore (int no)
	{
		// The popup always shows -1 whatever no is, and the clamp comes after it; for example,
		// score 1 with SubScore(3) goes to -2 and is then set to 0.
		score = score - no;
		AddEffect.AddPl1Score (-1);
		Instantiate (AddEffect, transform.position, Quaternion.Euler (0, 0, 0));
		if (score < 0) {
			score = 0;
		}
	}

	public void AddScore (int n)
	{
		score = score + n;
		AddEffect.AddPl1Score (n);
		Instantiate (AddEffect, transform.position, Quaternion.Euler (0, 0, 0));
	}

	public int GetScore ()
	{
		return score;
	}
	
	void CntSize ()
	{
		// SmallFlag 1, as set in Start, gives scale 1.5; any other value gives 0.5.
		if (SmallFlag == 1) {
			transform.localScale = new Vector3 (1.5f, 1.5f, 1);
		} else {
			transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
		}
	}

	// Update is called once per frame
	void Update ()
	{
		GrpScore.SetScore (GetScore ());
		CntSize ();
		// Holds the position from before this frame's touches, so an out-of-box coordinate is
		// replaced by the current one. A touch at x -7 thus keeps the x and moves only y.
		TempX = transform.position.x;
		TempY = transform.position.y;
		int nCount = Input.touchCount;
		for (int i = 0; i < nCount; i++) {
			Touch touch = Input.GetTouch (i);
			Vector3 wPos = Camera.main.ScreenToWorldPoint (touch.position);
			
			if (wPos.x < -0.8f) {
				if (Touched == 0 && touch.phase == TouchPhase.Began) {
					if (wPos.x < -6.58f || wPos.x > -0.8f) {
						wPos = new Vector3 (TempX, wPos.y, 0);
					}
					// The y limit is ±3.49; together with x from -6.58 to -0.8 it forms the
					// paddle's box.
					if (wPos.y > 3.49f || wPos.y < -3.49f) {
						wPos = new Vector3 (wPos.x, TempY, 0);
					}
					rig.MovePosition (new Vector3 (wPos.x, wPos.y, 0));
					// Once set, Moved or Stationary touches in the region keep dragging; an Ended
					// touch in the region clears it.
					Touched = 1;
				}
				
				if (Touched == 1) {
					if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved) {
						if (wPos.x < -6.58f || wPos.x > -0.8f) {
							wPos = new Vector3 (TempX, wPos.y, 0);
						}
						if (wPos.y > 3.49f || wPos.y < -3.49f) {
							wPos = new Vector3 (wPos.x, TempY, 0);
						}
						rig.MovePosition (new Vector3 (wPos.x, wPos.y, 0));
					}
				}
				if (touch.phase == TouchPhase.Ended) {
					Touched = 0;
				}
			}
		}
		if (Def.DebugMode == 0) {
			// A click moves the paddle directly, with no box clamp and no region test.
			if (Input.GetMouseButtonDown (0)) {
				Vector3 wPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				rig.MovePosition (new Vector3 (wPos.x, wPos.y, 0));
			}
		}
	}
}
