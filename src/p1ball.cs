/*
 * Controls player 1's ball. A click or a new touch on the left half of the view (world x below 0)
 * calls Shoot. Shoot launches the ball from a fixed point with a speed that grows with the gauge,
 * then locks the hand and gauge. In flight the ball shrinks and spins. Entering the GoalCheck
 * trigger adds a point, plays a sound, shows the score effect and moves the net. Dropping below y
 * -6 resets the ball so it can be shot again.
 */
using UnityEngine;

//プレイヤー1の球制御
public class p1ball : MonoBehaviour {

	Rigidbody2D rig;
	/// <summary>
	/// True from launch until the reset below y -6, so a second shot cannot start mid-flight.
	/// </summary>
	bool pl_shot;
	float plscale;
	/// <summary>
	/// Turns on the shrink-and-spin in Update until the ball is reset.
	/// </summary>
	bool decrese;

	int score;


	public p1handcnt p1hand;
	public p1gauge p1g;
	public netcnt net;
	public gamemain GM;
	public DrawScore1P GrpScore;

	public AudioClip impact;

	public P1ScoreAdd AddEffect;

    private AudioSource audio;

    private int timer;

	// スコア加算
	public void AddScore(){
		score++;		
        // The amount is set on the prefab before the copy is made, so the copy shows it.
        AddEffect.AddPl1Score (1);
		Instantiate(AddEffect, transform.position, Quaternion.Euler(0,0, 0));

	}
	
	// スコア取得
	public int GetScore(){
		return score;
	}

	// Use this for initialization
	void Start () {
		rig = GetComponent<Rigidbody2D>();
		pl_shot = false;
		plscale = 1.0f;
		decrese = false;
		score = 0;
		p1hand.SetHand (0);
        audio = GetComponent<AudioSource>();
        timer = 0;
	}

	// 2Pの球とぶつかったら左へはじく
    void OnCollisionEnter2D(Collision2D col) 
    {
		if (col.gameObject.name  == "basketball_2p_ball") {
			// Pushed left at a random x speed between -1 and -0.5, with its vertical speed
			// cleared.
			rig.velocity = new Vector3(Random.Range(-1.0f,-0.5f),0,0);
        }
    }
	// ゴールチェック
	void OnTriggerEnter2D(Collider2D col) 
	{
		if (col.gameObject.name == "GoalCheck") 
		{

            audio.pitch = 1.07f;
		    audio.PlayOneShot(impact, 0.7f);
				//スコア加算
				AddScore ();
				//網の動きスタート
				net.NetMove ();
			}
	}
	
	// ショット処理
	public void Shoot(){
		// Refused once either side has won or while a shot is already in flight.
		if(!GM.CheckGameClear() && !pl_shot){
			pl_shot = true;
			decrese = true;
			transform.position =  new Vector3 (-6.22f, -3.71f, 0);
			// The gauge position adds to the sideways speed, e.g. a gauge value of 1.0 gives a
			// velocity of (4.9, 18).
			rig.velocity = new Vector3 (3.9f + p1g.GetGPosition(), 18, 0);
			p1hand.SetHand(1);
			p1g.MoveControl(false);
		}
	}

	// Update is called once per frame
	void Update () {
		// The score display is refreshed every frame from the current score.
		GrpScore.SetScore (GetScore ());
		//クリック処理
        if (timer++ > 5) {
            if (Input.GetMouseButtonDown(0)) {
                Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                if (pos.x < 0) {
                    Shoot();
                }
            }
        
			//タッチ処理
			var count = Input.touchCount;
			for (var i = 0; i < count; i++) {
				var touch = Input.GetTouch (i); //i番目にタッチをした
				var pos = Camera.main.ScreenToWorldPoint (touch.position); //タッチしたスクリーン座標をワールド座標に変換する
				if (touch.phase == TouchPhase.Began && pos.x < 0) {
					Shoot();
				}
			}
		}
		
		//ボールが小さく見えるように
		if (decrese && plscale >= 0.57) {
			// Shrinks by 0.004 a frame until plscale drops below 0.57, about 108 frames from 1.0,
			// spinning 5 degrees a frame meanwhile.
			gameObject.transform.localScale -= new Vector3 (0.004f, 0.004f, 0.0f);
			plscale -= 0.004f;
			Vector3 rot = new Vector3 (0, 0, -5.0f);
			gameObject.transform.Rotate (rot);
		}
		
		//画面下にいったら初期化する
		if (transform.position.y < -6.0f) {
			// Restores speed, scale, rotation and flags, and gives the hand and gauge back to the
			// player, so Shoot can run again.
			rig.velocity = new Vector3(0, 0, 0);
			gameObject.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
			gameObject.transform.Rotate (new Vector3 (0, 0, 0));
			gameObject.transform.rotation = Quaternion.Euler (0, 0, 0);
			plscale = 1.0f;
			decrese = false;
			pl_shot = false;
			p1hand.SetHand (0);
			p1g.MoveControl(true);
		}
	}
	
	void FixedUpdate(){
		if (pl_shot) {
		}
	}
}
