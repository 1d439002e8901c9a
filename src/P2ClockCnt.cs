/*
 * Drives player two's character the same way as player one. It differs in starting position, tap
 * box and score display. Each frame it cycles the animation, handles taps, steps with wraparound
 * and sends the score to GrpScore. A catchobj hit scores, accelerates the player, removes the
 * object and has ClockMain spawn a new one at random. ClockMain compares GetScore with its goal to
 * end the round.
 */
using UnityEngine;

public class P2ClockCnt : MonoBehaviour {

    /// <summary>
    /// Frames advance one per Update and wrap back to 0. The array needs at least one sprite for
    /// the lookup to work.
    /// </summary>
    public Sprite[] AniBody;
    private int AniCount;

    public P2ScoreAdd AddEffect;

    /// <summary>
    /// Same direction codes as MoveControl uses: 0 left, 1 right, 2 up, 3 down.
    /// </summary>
    private int MoveDir;
    private int FaceDir;

    /// <summary>
    /// Base step per frame, raised by AccSet on each catch. After 10 catches a step is 0.015 + 10 ×
    /// 0.001 = 0.025 units.
    /// </summary>
    private float OffSet = 0.015f;         // 이동속도조절
    private float AccSet = 0.001f;        //0.001f  가속도조절

    /// <summary>
    /// Positive step sizes only. MoveControl turns them into left or down movement by subtracting.
    /// </summary>
    private Vector3 DirUp;
    private Vector3 DirDown;
    private Vector3 DirLeft;
    private Vector3 DirRight;

    private Vector3 AccX;
    private Vector3 AccY;

    private int score;

    public DrawScore2P GrpScore;

    // Use this for initialization
    void Start()
    {
        // Player two starts moving left, so GetFaceDir flips the sprite.
        MoveDir = 0;
        GetFaceDir();

        DirUp = new Vector3(0.0f, OffSet, 0.0f);
        DirDown = new Vector3(0.0f, OffSet, 0.0f);
        DirLeft = new Vector3(OffSet, 0.0f, 0.0f);
        DirRight = new Vector3(OffSet, 0.0f, 0.0f);

        AccX = new Vector3(AccSet, 0.0f, 0.0f);
        AccY = new Vector3(0.0f, AccSet, 0.0f);

        score = 0;
    }

    // Update is called once per frame
    void Update()
    {
        AniCount++;
        if (AniCount > AniBody.Length - 1)
        {
            AniCount = 0;
        }
        GetComponent<SpriteRenderer>().sprite = AniBody[AniCount];

        TouchControl();
        MoveControl();

        GrpScore.SetScore(GetScore());
    }

    /// <summary>
    /// Subtracts no from the score, passes -1 to the referenced AddEffect prefab and spawns a copy,
    /// then clamps the score so it never goes below zero.
    /// </summary>
    public void SubScore(int no)
    {
        score = score - no;
        AddEffect.AddPl1Score(-1);
        Instantiate(AddEffect, transform.position, Quaternion.Euler(0, 0, 0));

        if (score < 0)
        {
            score = 0;
        }
    }

    /// <summary>
    /// Increments the score, passes 1 to the referenced effect prefab, and spawns a copy where the
    /// player stands.
    /// </summary>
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

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "catchobj")
        {
            // Each catch grows all four step vectors by AccSet, so player two speeds up with every
            // point.
            DirUp = DirUp + AccY;
            DirDown = DirDown + AccY;
            DirLeft = DirLeft + AccX;
            DirRight = DirRight + AccX;

            AddScore();

            Destroy(col.gameObject);

            FindObjectOfType<ClockSound>().PlayItemGet();

            // One new orange appears for each catch, at a random spot within x ±8.9 and y ±4.
            FindObjectOfType<ClockMain>().SpawnOrange(Random.Range(-8.9f, 8.9f), Random.Range(-4.0f, 4.0f));
        }
    }

    /// <summary>
    /// Applies one step per frame in MoveDir's direction. There is no time scaling.
    /// </summary>
    void MoveControl()
    {
        if (MoveDir == 1)
        {
            transform.position = transform.position + DirRight;
        }
        else if (MoveDir == 3)
        {
            transform.position = transform.position - DirDown;
        }
        else if (MoveDir == 0)
        {
            transform.position = transform.position - DirLeft;
        }
        else if (MoveDir == 2)
        {
            transform.position = transform.position + DirUp;
        }

        // Wraps only on the edge being approached. Passing x ±9.18 or y 4.7 / -5.3 moves the
        // player to the far edge with a warp sound. For example, moving down past y -5.31 lands at
        // y 4.7.
        if (MoveDir == 0)
        {
            if (transform.position.x < -9.18f)
            {
                transform.position = new Vector3(9.18f, transform.position.y, transform.position.z);
                FindObjectOfType<ClockSound>().PlayWarp();
            }
        }
        if (MoveDir == 1)
        {
            if (transform.position.x > 9.18f)
            {
                transform.position = new Vector3(-9.18f, transform.position.y, transform.position.z);
                FindObjectOfType<ClockSound>().PlayWarp();
            }
        }
        if (MoveDir == 2)
        {
            if (transform.position.y > 4.7f)
            {
                transform.position = new Vector3(transform.position.x, -5.3f, transform.position.z);
                FindObjectOfType<ClockSound>().PlayWarp();
            }
        }
        if (MoveDir == 3)
        {
            if (transform.position.y < -5.3f)
            {
                transform.position = new Vector3(transform.position.x, 4.7f, transform.position.z);
                FindObjectOfType<ClockSound>().PlayWarp();
            }
        }
    }

    /// <summary>
    /// Up and down leave flipX untouched, so the sprite keeps its last left or right facing.
    /// </summary>
    void GetFaceDir()
    {
        if (MoveDir == 1)
        {
            FaceDir = 1;
            GetComponent<SpriteRenderer>().flipX = false;
        }
        if (MoveDir == 0)
        {
            FaceDir = 0;
            GetComponent<SpriteRenderer>().flipX = true;
        }
    }

    void TouchControl()
    {
        int count = Input.touchCount;
        for (int i = 0; i < count; i++)
        {
            Touch t = Input.GetTouch(i);

            Vector2 pos = Camera.main.ScreenToWorldPoint(t.position);
            if (t.phase == TouchPhase.Began)
            {
                // Player two's button is the open box x 3 to 6, y -5.5 to -2.5, and only touches
                // just beginning there are counted.
                if (pos.x > 3.0f && pos.x < 6.0 && pos.y > -5.5f && pos.y < -2.5f)  // P2
                {
                    // Each tap rotates clockwise through right, down, left, up and back to right.
                    if (MoveDir == 1)
                    {
                        MoveDir = 3;
                    }
                    else if (MoveDir == 3)
                    {
                        MoveDir = 0;
                    }
                    else if (MoveDir == 0)
                    {
                        MoveDir = 2;
                    }
                    else if (MoveDir == 2)
                    {
                        MoveDir = 1;
                    }
                    GetFaceDir();
                }
            }
        }

        // While Def.DebugMode is 0, a left click inside the same box works like a tap.
        if (Def.DebugMode == 0)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

                if (pos.x > 3.0f && pos.x < 6.0f && pos.y > -5.5f && pos.y < -2.5f)          // P2
                {
                    if (MoveDir == 1)
                    {
                        MoveDir = 3;
                    }
                    else if (MoveDir == 3)
                    {
                        MoveDir = 0;
                    }
                    else if (MoveDir == 0)
                    {
                        MoveDir = 2;
                    }
                    else if (MoveDir == 2)
                    {
                        MoveDir = 1;
                    }
                    GetFaceDir();
                }
            }
        }
    }
}
