/*
 * Runs the match: Start clears both ball flags, sets Def.GameState to 2 and loads a background
 * chosen by Def.BgNo. Each frame, Update checks whether either bar's score has reached
 * CLEAR_SCORE. Once Def.GameState is 3, it spawns the game-over and winner effects a single time.
 * The ball and bar scripts call the Make methods to spawn balls, and each bar watches P1BallIn or
 * P2BallIn to know when a fresh ball is due.
 */
using UnityEngine;

public class BlockMain : MonoBehaviour {

    // クリアに必要なスコア
    public const int CLEAR_SCORE = 50;

    /// <summary>
    /// Set to 1 by MakeP1Ball and back to 0 by p1_ball when it hits a side wall. p1_bar spawns a
    /// new ball only while this is 0, and bonus balls never touch it; P2BallIn works the same way
    /// for player2.
    /// </summary>
    public int P1BallIn;
    public int P2BallIn;

    public p1_ball p1b;
    public p2_ball p2b;

    public P1BonusBall p1bb;
    public P2BonusBall p2bb;

    public p1_bar player1;
    public p2_bar player2;

    public bool EffectFlag1;

    public GameOverEffect go;
    public PlayerWin win;

    // Use this for initialization
    void Start () {
        // Starting at 0 lets each bar begin its respawn count at once, so the first balls appear
        // on the 61st frame.
        P1BallIn = 0;
        P2BallIn = 0;
        Def.GameState = 2;
        EffectFlag1 = false;

        // 背景を選択する
        SelectBG();
    }
	
	// Update is called once per frame
	void Update () {
        // The clear check runs before DrawGameOver, so the effects appear in the same frame the
        // winning score is reached.
        CheckGameClear();
        DrawGameOver();
	}

    //ボーナスボールを出現させるメソッド
    public void MakeP1BonusBall()
    {
        // Spawns at x = -7, level with player1's bar, and sets no ball flag, so any number of
        // bonus balls can be alive together.
        Vector3 ballpos = new Vector3(-7, player1.transform.position.y, 0);
        Instantiate(p1bb, ballpos, transform.rotation);
    }

    public void MakeP2BonusBall()
    {
        Vector3 ballpos = new Vector3(7, player2.transform.position.y, 0);
        Instantiate(p2bb, ballpos, transform.rotation);
    }

    // ボールを出現させるメソッド
    public void MakeP1Ball()
    {
        // Setting P1BallIn to 1 stops p1_bar's respawn counter until this ball leaves through a
        // wall.
        Vector3 ballpos = new Vector3(-7, player1.transform.position.y, 0);
        Instantiate(p1b, ballpos, transform.rotation);
        P1BallIn = 1;
    }

    // ボールを出現させるメソッド
    public void MakeP2Ball()
    {
        Vector3 ballpos = new Vector3(7, player2.transform.position.y, 0);
        Instantiate(p2b, ballpos, transform.rotation);
        P2BallIn = 1;
    }

    // ゲームオーバーのエフェクトを表示する
    public void DrawGameOver()
    {
        // EffectFlag1 is only set here and never reset, so the two effects are created once even
        // though this check runs every frame.
        if ((Def.GameState == 3) && !EffectFlag1)
        {
            // ゲームオーバーを表示
            Instantiate(go, transform.position, transform.rotation);
            // ○○の勝ち！を表示
            Instantiate(win, transform.position, transform.rotation);
            // Winを一度だけ表示する
            EffectFlag1 = true;
        }
    }

    // ゲームのクリア判定
    public bool CheckGameClear()
    {
        // プレイヤー１の勝ち
        if(player1.GetScore() >= CLEAR_SCORE )
        {
            // 表示用に勝ち判定
            Def.GameState = 3;
            // プレイヤーの勝ち判定
            Def.WhosWin = 0;
            // Returning here skips the player2 test, so when both scores reach 50 in the same
            // frame Def.WhosWin stays 0; the state is written again on every later frame while the
            // score stays at or above 50.
            return true;
        }
        // プレイヤー２の勝ち
        if(player2.GetScore() >= CLEAR_SCORE )
        {
            // 表示用に勝ち判定
            Def.GameState = 3;
            // CPUの勝ち判定
            Def.WhosWin = 1;
            return true;
        }
        // Reached only while both scores are below CLEAR_SCORE, and Def.GameState is left
        // unchanged.
        return false;
    }

    // BGを選択して表示する
    public void SelectBG()
    {
        // Def.BgNo values 0 to 11 map to resources bg01 to bg12, so 4 loads bg05; any other value
        // loads no background.
        GameObject BG;
        if(Def.BgNo == 0)
        {
            // 背景１を表示する
            BG = Instantiate(Resources.Load("bg01", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 1)
        {
            // 背景２を表示する
            BG = Instantiate(Resources.Load("bg02", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 2)
        {
            // 背景３を表示する
            BG = Instantiate(Resources.Load("bg03", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 3)
        {
            // 背景４を表示する
            BG = Instantiate(Resources.Load("bg04", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 4)
        {
            // 背景５を表示する
            BG = Instantiate(Resources.Load("bg05", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 5)
        {
            // 背景６を表示する
            BG = Instantiate(Resources.Load("bg06", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 6)
        {
            // 背景７を表示する
            BG = Instantiate(Resources.Load("bg07", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 7)
        {
            // 背景８を表示する
            BG = Instantiate(Resources.Load("bg08", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 8)
        {
            // 背景９を表示する
            BG = Instantiate(Resources.Load("bg09", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 9)
        {
            // 背景１０を表示する
            BG = Instantiate(Resources.Load("bg10", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 10)
        {
            // 背景１１を表示する
            BG = Instantiate(Resources.Load("bg11", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 11)
        {
            // 背景１２を表示する
            BG = Instantiate(Resources.Load("bg12", typeof(GameObject))) as GameObject;
        }
    }
}
