/*
 * Sets up and judges a two-player catching round. Start places ten oranges in mirrored pairs
 * around the centre. Each frame, Update compares both players' scores with GOAL_SCORE, records the
 * result in Def.GameState and Def.WhosWin, and spawns the end prefabs once. The player scripts
 * call SpawnOrange to put down a new orange each time they catch one.
 */
using UnityEngine;

public class ClockMain : MonoBehaviour {

    /// <summary>
    /// Score that ends the round. AddScore raises a score by exactly one, so a leader lands on this
    /// value rather than skipping past it.
    /// </summary>
    private const int GOAL_SCORE = 40;

    public bool EffectFlag1;
    public GameOverEffect go;
    public PlayerWin win;

	public P1ClockCnt player1;
    public P2ClockCnt player2;
    public GameObject Orange;

	// Use this for initialization
	void Start () 
    {
        // State 2 marks the round as in progress until CheckGameClear sets it to 3.
        Def.GameState = 2;
        EffectFlag1 = false;

        SelectBG();

        // Ten starting oranges, each mirrored across x = 0.
        SpawnOrange(-2.5f, 0.3f);
        SpawnOrange( 2.5f, 0.3f);

        SpawnOrange(-2.0f, 2.5f);
        SpawnOrange( 2.0f, 2.5f);

        SpawnOrange(-2.0f, -2.5f);
        SpawnOrange( 2.0f, -2.5f);

        SpawnOrange(-0.5f, 4.3f);
        SpawnOrange( 0.5f, 4.3f);

        SpawnOrange(-0.5f, -4.3f);
        SpawnOrange( 0.5f, -4.3f);
	}
	
	// Update is called once per frame
	void Update () 
    { 
        // The result is checked before DrawGameOver, so the end prefabs spawn on the same frame
        // the result is set.
        CheckGameClear();
        DrawGameOver();
	}

    // 과일 생성 함수
    public void SpawnOrange(float x, float y)
    {
        // This moves the ClockMain object itself to the spot before spawning. As a result, later
        // DrawGameOver prefabs appear wherever the last orange was placed, not at a fixed point.
        transform.position = new Vector3(x, y, 0.0f);
        Instantiate(Orange, transform.position, transform.rotation);
    }

    public void DrawGameOver()
    {
        // EffectFlag1 keeps the two end prefabs from being spawned more than once.
        if (Def.GameState == 3 && EffectFlag1 == false)
        {
            Instantiate(go, transform.position, transform.rotation);
            Instantiate(win, transform.position, transform.rotation);
            EffectFlag1 = true;
        }
    }

    // 게임 클리어 함수
    public bool CheckGameClear()
    {                
        // The draw test comes first and needs both players at exactly 40 on the same frame. After
        // that, player one is tested before player two, so player one wins if both pass the goal
        // otherwise.
        if (player1.GetScore() == GOAL_SCORE && player2.GetScore() == GOAL_SCORE)
        {
            Def.GameState = 3;
            Def.WhosWin = 4;     // 비김
            return true;
        }
        if (player1.GetScore() >= GOAL_SCORE)
        {
            Def.GameState = 3;
            Def.WhosWin = 0;     // 플레이어1 승
            return true;
        }
        if (player2.GetScore() >= GOAL_SCORE)
        {
            Def.GameState = 3;
            Def.WhosWin = 1;     // 플레이어2 승
            return true;
        }                
        return false;
    }


    /// <summary>
    /// Uses the same Def.BgNo to bg01-bg12 mapping as the four-car game. Numbers outside 0-11 spawn
    /// no background.
    /// </summary>
    public void SelectBG()
    {
        if (Def.BgNo == 0)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg01", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 1)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg02", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 2)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg03", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 3)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg04", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 4)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg05", typeof(GameObject))) as GameObject;
        }
       else if (Def.BgNo == 5)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg06", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 6)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg07", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 7)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg08", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 8)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg09", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 9)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg10", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 10)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg11", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 11)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg12", typeof(GameObject))) as GameObject;
        }
    }






}
