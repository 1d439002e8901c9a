/*
 * Holds player2's score and moves its bar. Each frame, Update pushes the score to GrpScore, spawns
 * a ball through BlockMain when none is in play, and turns touches on the right half, or mouse
 * presses right of x = 1, into a direction. FixedUpdate then moves the bar 0.3 units per physics
 * step in that direction within about ±3.77. The ball scripts call AddScore, and BlockMain reads
 * GetScore to decide the winner.
 */
using UnityEngine;

public class p2_bar : MonoBehaviour {
    private int score;  // プレイヤーのスコアを格納する
    public DrawScore2P GrpScore;
    private BlockMain bm;  // ブロックマネージャを扱うためのクラス
    private int dir;       // 1のとき下に移動、2のとき上に移動、0のとき静止
    private Rigidbody2D rig;

    public int counter;


    public P2ScoreAdd AddEffect;

    // スコアを減算するメソッド
    public void SubScore(int no)
    {
        score -= no;        // スコアをマイナスする
        AddEffect.AddPl1Score(-1);
        Instantiate(AddEffect, transform.position, Quaternion.Euler(0, 0, 0));

        // The clamp comes after the effect is spawned; for example, a score of 1 minus 3 gives -2
        // and is stored as 0.
        if (score < 0)
        {
            score = 0;      // スコアがマイナスになったら0にする
        }
    }

    // スコアを加算するメソッド
    public void AddScore(int n)
    {
        // There is no upper cap; BlockMain compares the total with CLEAR_SCORE.
        score += n;
        // The effect prefab is given the amount before the copy is made, so the copy shows it.
        AddEffect.AddPl1Score(n);
        Instantiate(AddEffect, transform.position, Quaternion.Euler(0, 0, 0));
    }

    // 現在のスコアを返送す
    public int GetScore()
    {
        return score;
    }

    // フィールドを初期化する
    void InitField()
    {
        score = 0;      // スコアを0にする
    }

    // Use this for initialization
    void Start()
    {
        InitField();
        bm = FindObjectOfType<BlockMain>();  // プロジェクト内のBlockMainのクラスを探して、bm変数につっこむ
        dir = 0;
        rig = GetComponent<Rigidbody2D>();
        counter = 0;
    }

    // Update is called once per frame
    void Update()
    {
        GrpScore.SetScore(GetScore());

        // The counter runs only while no ball is in play and must exceed 60, so a new ball appears
        // on the 61st frame, about one second at 60 frames per second.
        if (bm.P2BallIn == 0)
        {
            counter++;
            if (counter > 60)
            {
                counter = 0;
                bm.MakeP2Ball();
            }
        }


        //全てのタッチ点について調べる
        int tCount = Input.touchCount;
        for (int i = 0; i < tCount; i++) {
            Touch touch = Input.GetTouch(i);
            Vector2 ClickPos = Camera.main.ScreenToWorldPoint(touch.position);
            if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
            {
                // Only touches right of x = 0 steer player2. The ±0.3 band around the bar's y is a
                // dead zone, so a touch at bar y - 0.2 stops the bar.
                if (ClickPos.x > 0)
                {
                    if (transform.position.y - 0.3f > ClickPos.y)
                    {
                        dir = 1;
                    }
                    else if (transform.position.y + 0.3f < ClickPos.y)
                    {
                        dir = 2;
                    }
                    else
                    {
                        dir = 0;
                    }
                }
            }
            else if (touch.phase == TouchPhase.Ended)
            {
                // A touch ending anywhere, including player1's half, stops this bar.
                dir = 0;
            }
        }

        // Mouse steering reads only the press frame, so dragging while held does not change
        // direction; releasing anywhere stops the bar.
        if (Def.DebugMode == 0)
        {
            //←
            if (Input.GetMouseButtonDown(0))
            {
                //クリック時の座標をVector2	型に変更
                Vector3 clickpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // Clicks must be at x >= 1, a tighter bound than the touch check at x > 0.
                if (clickpos.x >= 1)
                {
                    if (transform.position.y - 0.3f > clickpos.y)
                    {
                        dir = 1;
                    }
                    else if (transform.position.y + 0.3f < clickpos.y)
                    {
                        dir = 2;
                    }
                    else
                    {
                        dir = 0;
                    }
                }
            }

            if (Input.GetMouseButtonUp(0))
            {
                dir = 0;
            }
        }
    }

    private void FixedUpdate()
    {
        if (dir == 1)
        {
            // The bound is checked before moving, so the bar can end one step past it, for example
            // from 3.77 to 4.07.
            if (rig.position.y >= -3.77)
            {
                rig.MovePosition(transform.position + new Vector3(0, -0.3f, 0));
            }
        }
        else if (dir == 2)
        {
            if (rig.position.y <= 3.77)
            {
                rig.MovePosition(transform.position + new Vector3(0, 0.3f, 0));
            }
        }
    }
}
