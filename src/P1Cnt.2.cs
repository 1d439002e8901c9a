using UnityEngine;

/// <summary>
/// Player-one paddle in the catch mode, the mirror of P2Cnt on the left half: touches and mouse
/// set dir (0 stop, 1 left, 2 right) and Move applies it each frame.
/// </summary>
public class P1Cnt : MonoBehaviour {

	private Rigidbody2D rig;
	public int dir;
	private int score;
	public DrawScore1P GrpScore;
	public P1ScoreAdd AddEffect;

	// Use this for initialization
	void Start () {
		
		this.rig = GetComponent<Rigidbody2D>();
		score=0;
	}

	/// <summary>
	/// Score is clamped at zero after subtracting, but the effect is always spawned with -1
	/// whatever no is.
	/// </summary>
	public void SubScore(int no)
	{
		score-=no;
		AddEffect.AddPl1Score(-1);
		// The effect prefab is configured before Instantiate so the spawned copy carries the new
		// value.
		Instantiate(AddEffect, transform.position, Quaternion.Euler(0, 0, 0));
		if(score<0)
		{
			score=0;
		}
	}

	public void AddScore()
	{
		score++;
		AddEffect.AddPl1Score(1);
		Instantiate(AddEffect, transform.position, Quaternion.Euler(0, 0, 0));
	}

	public int GetScore()
	{
		return score;
	}
	
	// Update is called once per frame
	void Update () {

		GrpScore.SetScore(GetScore());
		int touchNum = Input.touchCount;

		for (int i = 0; i < touchNum; i++){

			Touch t = Input.GetTouch(i);
			Vector2 touchPosition = Camera.main.ScreenToWorldPoint(t.position);
			if(t.phase == TouchPhase.Began || t.phase == TouchPhase.Stationary || t.phase == TouchPhase.Moved){

				// Only touches at world x -0.6 or less steer this paddle; the right side belongs
				// to the other player.
				if(touchPosition.x <= -0.6f){
					if(transform.position.x >= touchPosition.x){
						dir=1;
					}else{
						if(transform.position.x <= touchPosition.x){
							dir=2;
						}
					}
				}

				// A dead zone of 0.1 either side of the paddle stops it, so it does not jitter
				// around the finger.
				if(transform.position.x > (touchPosition.x-0.1)){
					if(transform.position.x < (touchPosition.x+0.1)){
						dir=0;
					}
				}
			}
			
			if(t.phase == TouchPhase.Ended){
				dir=0;
			}

		}

		if(Def.DebugMode==0){
			if( Input.GetMouseButtonDown(0) ){
				Vector2 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				// The mouse path uses x -1 as its threshold, not -0.6, and has no dead zone.
				if(touchPosition.x <= -1){
					if(transform.position.x > touchPosition.x){
						dir=1;
					}else{
						if(transform.position.x <= touchPosition.x){
							dir=2;
						}
					}
				}
			}
			if (Input.GetMouseButtonUp(0)){
				dir=0;
			}
		}

		Move();

	}

	void OnCollisionEnter2D (Collision2D col)
	{
		if (col.gameObject.tag == "catchobj1p")
		{
			AddScore();
		}
	}

	void Move(){

		if(dir==1){
			// Clamp travel to x between -8 and -1; each frame moves 0.2 units, so speed depends on
			// frame rate.
			if(rig.position.x>=-8){
				transform.position -= new Vector3(0.2f, 0, 0);
			}
		}else{
			if(dir==2){
				if(rig.position.x<=-1){
					transform.position += new Vector3(0.2f, 0, 0);
				}
			}
		}

	}


}
