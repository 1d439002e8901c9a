/*
 * Swings a bat on a right-half click or tap, and pushes its score to GrpScore every frame. BallP1
 * adds the points. Swing starts a turn by clearing swing, and Hold ends it by setting swing.
 */
using UnityEngine;

public class BatP2 : MonoBehaviour {

	private Rigidbody2D rig;
	private int rot_ang;
	private bool swing = false;
	private int score;
	public DrawScore2P GrpScore;

	// Use this for initialization
	void Start () {
		
		this.rig = GetComponent<Rigidbody2D>();
		Hold();
	}

	public void AddScore()
	{
		score++;
	}

	public int GetScore()
	{
		return score;
	}
	
	void Swing(){
		
		rot_ang = 0;
		swing = false;
		
	}
	
	void Hold(){
		
		rot_ang = 0;
		swing = true;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		GrpScore.SetScore(GetScore());

		if(Input.GetMouseButtonDown(0) ){
			Vector2 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(touchPosition.x>0){
				Swing();
			}
		}

		int touchNum = Input.touchCount;
		for (int i = 0; i < touchNum; i++){
		
			Touch t = Input.GetTouch(i);
			Vector2 touchPosition = Camera.main.ScreenToWorldPoint(t.position);
			if(t.phase == TouchPhase.Began){
				if(touchPosition.x>0){
					Swing();
				}
			}

		}
		
	}
	
	void FixedUpdate() {
		
		if(swing==false){
			rot_ang = rot_ang + 13;
			rig.rotation = rot_ang+310; 
		}
		
		// rot_ang grows by 13 per physics step, so the turn ends on the 24th step at 312, with the
		// rotation at 622. Hold then resets rot_ang to 0 while the body keeps that rotation.
		if(rot_ang % 360 > 300){
			Hold();
		}	
		
	}	
	
}
