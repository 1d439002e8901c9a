/*
 * Controls player two's mallet. Each frame it pushes the score to GrpScore, sets its scale from
 * SmallFlag, and moves its Rigidbody2D to touches right of world x 0.8. Touched links a touch's
 * Began phase to its later Moved or Stationary phases. Score changes spawn a copy of AddEffect at
 * the mallet.
 */
using UnityEngine;

public class Hockey2P : MonoBehaviour {

	private Rigidbody2D rig;

	private int Touched;
	private int score;
	public DrawScore2P GrpScore;
	public P2ScoreAdd AddEffect;
	public int SmallFlag;
	private float TempX;
	private float TempY;

	void Start () {
		rig = GetComponent<Rigidbody2D>();
		Touched = 0;
		score = 0;
		SmallFlag = 1;
		TempX = 0.0f;
		TempY = 0.0f;
	}
	
	/// <summary>
	/// The score is clamped at zero after subtracting, so a score of 1 minus 3 gives 0; the effect
	/// is always passed -1.
	/// </summary>
	public void SubScore(int no){
		score -= no;
		AddEffect.AddPl1Score(-1);
		Instantiate(AddEffect, this.transform.position, Quaternion.Euler(0, 0, 0));
		if (score < 0) {
			score = 0;
		}
	}
	
	public void AddScore(int n){
		score += n;
		AddEffect.AddPl1Score(n);
		Instantiate(AddEffect, this.transform.position, Quaternion.Euler(0, 0, 0));
	}
	
	public int GetScore(){
		return score;
	}
	
	void CntSize(){
		if (SmallFlag == 1) {
			this.transform.localScale = new Vector3(1.5f,1.5f,1.0f);
		} else {
			this.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
		}
	}
	

	void Update () {
		GrpScore.SetScore(GetScore());
		CntSize();
		// The position is saved before input so that an out-of-range axis can fall back to it.
		TempX = this.transform.position.x;
		TempY = this.transform.position.y;


		// Touch
		var t_count = Input.touchCount;
		for(int i = 0; i < t_count; i++){
			var t = Input.GetTouch(i);
			var p = (Vector2) Camera.main.ScreenToWorldPoint(t.position);
			if(p.x > 0.8f){
				if(Touched == 0){
					if(t.phase == TouchPhase.Began){
						
						// Each axis falls back on its own: a touch at (7.0, 1.0) with the mallet
						// at (5.0, 0.2) moves it to (5.0, 1.0).
						if(p.x < 0.8f || p.x > 6.58f){
							p = new Vector3(TempX,p.y,0);
						}
						
						if(p.y > 3.49f || p.y < -3.49f){
							p = new Vector3(p.x,TempY,0);
						}
						
						rig.MovePosition(new Vector3(p.x,p.y,0));
					
						Touched = 1;
					}
				}
				
				if(Touched == 1){				
					if(t.phase == TouchPhase.Moved || t.phase == TouchPhase.Stationary){
				
						if(p.x < 0.8f || p.x > 6.58f){
							p = new Vector3(TempX,p.y,0);
						}
						
						if(p.y > 3.49f || p.y < -3.49f){
							p = new Vector3(p.x,TempY,0);
						}
						
						rig.MovePosition(new Vector3(p.x,p.y,0));
						
					}
				}
				
				// Touched is reset only by an Ended touch right of x 0.8.
				if(t.phase == TouchPhase.Ended){
					Touched = 0;
				}
			}
		}


		// Click
		if(Input.GetMouseButtonDown(0)){

			// A click moves the mallet with no range checks, and only when Def.DebugMode is 0.
			if(Def.DebugMode == 0){
				var p = (Vector2) Camera.main.ScreenToWorldPoint(Input.mousePosition);
				rig.MovePosition(new Vector3(p.x,p.y,0));
			}
			
		}
		
	}

}
