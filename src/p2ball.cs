/*
 * Controls player2's shot ball. A touch or click on the right half calls Shoot, which launches the
 * ball from a fixed spot with a sideways speed set by the gauge, switches the hand sprite and
 * freezes the gauge. In flight the ball shrinks and spins each frame, and entering the GoalCheck
 * trigger adds a point and calls net.NetMove. Once the ball falls below y = -6, Update restores
 * its scale, rotation and flags so the next shot can be taken.
 */
using UnityEngine;

public class p2ball : MonoBehaviour {

    private Rigidbody2D rig;
    private bool plshot;
    private float plscale;
    private bool decrese;       // trueで徐々に小さくする
    private int score;
    public p2handcnt p2hand;
    public p2gauge p2g;
    public netcnt net;

    public gamemain GM;
    public DrawScore2P GrpScore;

    int timer;

    public AudioClip impact;
    private AudioSource audio;

    public P2ScoreAdd AddEffect;

    //スコアアドのメソッド
    public void AddScore()
    {
        // Each goal is worth one point with no cap, and the effect prefab is given its amount
        // before it is copied.
        score++;
        AddEffect.AddPl1Score(1);
        Instantiate(AddEffect, transform.position, Quaternion.Euler(0, 0, 0));
    }
    //現在のスコアを返す
    public int GetScore()
    {
        return score;        
    }

    // Use this for initialization
    void Start () {
        rig = GetComponent<Rigidbody2D>();
        plshot = false;
        plscale = 1;
        decrese = false;
        score = 0;
        p2hand.SetHand(0);

        audio = GetComponent<AudioSource>();
        timer = 0;
    }
    /// <summary>
    /// オブジェクトがぶつかった時
    /// </summary>
    /// <param name="col">Col.</param>
    void OnCollisionEnter2D(Collision2D col)
    {
        //playerオブジェクトとぶつかったら
        if (col.gameObject.name == "basketball_1p_ball")
        {
            // Hitting the object named basketball_1p_ball replaces the velocity with a purely
            // horizontal one from Random.Range(1f, 0.5f), dropping any vertical motion.
            rig.velocity = new Vector3(Random.Range(1f, 0.5f), 0, 0);
        }
    }
    //トリガーに触れた時
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "GoalCheck")
        {
            audio.pitch = 1f;
            audio.PlayOneShot(impact, 0.7f);
            AddScore();
            net.NetMove();
        }
    }

    //ボールを打った時の処理
    public void Shoot()
    {
        // Shooting is refused once GM.CheckGameClear() returns true, and plshot blocks a second
        // shot until the ball resets below y = -6.
        if(!GM.CheckGameClear())
        {
            if(!plshot)
            {
                //弾移動
                plshot = true;
                decrese = true;
                transform.position = new Vector3(6.22f, -3.71f, 0);
                // The gauge shifts the horizontal speed: at gauge local x 0.2, GetGPosition gives
                // 0.7 and the ball leaves at (-3.2, 18).
                rig.velocity = new Vector3(-3.9f+p2g.GetGPosition(), 18f, 0);
                p2hand.SetHand(1);
                p2g.MoveControl(false);
            }
        }
    }
    // Update is called once per frame
    void Update ()
    {
        GrpScore.SetScore(GetScore());
        // timer is compared before it increments, so input is ignored for the first six frames
        // after Start.
        if (timer++ > 5)
        {
            //←
            if (Input.GetMouseButtonDown(0))
            {
                //クリック時の座標をVector2	型に変更
                Vector2 clickpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                if (clickpos.x > 0)
                {
                    Shoot();
                }
            }
            //全てのタッチ点について調べる
            int tCount = Input.touchCount;
            for (int i = 0; i < tCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                Vector2 ClickPos = Camera.main.ScreenToWorldPoint(touch.position);
                if (touch.phase == TouchPhase.Began)
                {
                    if (ClickPos.x > 0)
                    {
                        Shoot();
                    }
                }
            }
        }
        //縮小処理
        if (decrese && plscale >= 0.57)
        {
            // plscale mirrors the scale. Starting at 1, steps of 0.004 continue while it is at
            // least 0.57, about 108 frames ending near 0.568, with a 5-degree turn each frame.
            this.gameObject.transform.localScale -= new Vector3(0.004f, 0.004f, 0);
            plscale -= 0.004f;
            Vector3 angle= new Vector3(0, 0, -5f);
            this.gameObject.transform.Rotate(angle);
        }
        //規定値以上の位置の場合処理
        if(transform.position.y<-6)
        {
            // Falling below y = -6 ends the shot: scale, rotation and plshot are restored and the
            // gauge resumes, which lets Shoot fire again.
            rig.velocity = new Vector3(0, 0, 0);
            gameObject.transform.localScale= new Vector3(1f,1f,1f);
            gameObject.transform.Rotate(new Vector3(0f, 0f, 0f));
            gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
            plscale = 1;
            decrese = false;
            plshot = false;
            p2hand.SetHand(0);
            p2g.MoveControl(true);
        }
    }

    private void FixedUpdate()
    {
        if(plshot)
        {
           
        }
    }
}
