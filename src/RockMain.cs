/// <summary>
/// Runs the two-player hand match. Each round, ShootFlag makes RockP1 and RockP2 launch hands
/// picked through the shuffled hole tables, and RockTouch writes any caught hand into P1Select or
/// P2Select. After a fixed delay, ShowHantei reveals both picks and Judge scores them, then the
/// flag is raised again. Every frame it also turns new taps and clicks into pointer objects and
/// ends the match once a counter reaches CLEAR_SCORE.
/// </summary>
public class RockMain : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Sets the length of both hole tables. ShuffleNumber fills each one with a permutation of
	/// 0..5.
	/// </summary>
	const int HOLE_NO = 6;

	public UnityEngine.GameObject pointer;
	const int CLEAR_SCORE=3;

	/// <summary>
	/// Stays true from the end of a round until the next play-state Update, which lowers it. RockP1
	/// and RockP2 launch on every Update that sees it true.
	/// </summary>
	public bool ShootFlag;
	/// <summary>
	/// RockTouch writes P1Select and P2Select on a catch. Timer counts frames within the reveal
	/// phase.
	/// </summary>
	public int P1Select,P2Select,P1Touched,P2Touched,Timer;
	public int[] P1hole_num = new int[HOLE_NO];
	public int[] P2hole_num = new int[HOLE_NO];

	public GameOverEffect go;
	public PlayerWin win;

	public RockP1Cnt player1;
	public RockP2Cnt player2;

	public bool EffectFlag1;

	/// <summary>
	/// Shuffles and raises ShootFlag before any Start or Update runs, so the first launches read a
	/// filled table.
	/// </summary>
	void Awake()
	{
		ShuffleNumber ();
		ShootFlag = true;
	}

	/// <summary>
	/// Runs every frame but acts only once the state is STATE_OVER. EffectFlag1 limits it to
	/// instantiating go and win a single time.
	/// </summary>
	public void DrawGameOver(){
		if (Def.GameState == (int)Def.NUMBER.STATE_OVER) {
			if (EffectFlag1 == false) {
				UnityEngine.Object.Instantiate (go, transform.position, transform.rotation);
				UnityEngine.Object.Instantiate (win, transform.position, transform.rotation);
				EffectFlag1 = true;
			}
		}
	}
	/// <summary>
	/// P1 is tested first, so if both counters reach 3 in the same judgement, P1 is recorded as the
	/// winner. While either counter stays at 3 or more, each call sets the state again.
	/// </summary>
	public bool CheckGameClear()
	{
		if (player1.GetScore () >= CLEAR_SCORE) {
			Def.GameState = (int)Def.NUMBER.STATE_OVER;
			Def.WhosWin = (int)Def.NUMBER.WIN_P1;
			return true;
		}
		else if(player2.GetScore()>=CLEAR_SCORE){
			Def.GameState = (int)Def.NUMBER.STATE_OVER;
			Def.WhosWin = (int)Def.NUMBER.WIN_P2;
			return true;
		}
		return false;
	}
	/// <summary>
	/// Runs after every judgement, so a player who catches nothing next round is judged with 3, not
	/// with the previous pick.
	/// </summary>
	private void ResetSelect(){
		P1Select=3;
		P2Select=3;
		P1Touched=(int)Def.NUMBER.SHOOT_OFF;
		P2Touched=(int)Def.NUMBER.SHOOT_OFF;
	}

	/// <summary>
	/// GU beats CH, CH beats PA, PA beats GU, and HK_BOMB beats all three. Equal picks, and values
	/// that match no HK constant, score nothing. Example: P1 PA against P2 CH adds a point to
	/// RockP2Cnt.
	/// </summary>
	private void Judge(){
		if (P1Select == (int)Def.NUMBER.HK_GU) {
			if(P2Select == (int)Def.NUMBER.HK_GU){
				//aiko
			}
			if(P2Select == (int)Def.NUMBER.HK_CH){
				UnityEngine.Object.FindObjectOfType<RockP1Cnt>().AddScore();
			}
			if(P2Select == (int)Def.NUMBER.HK_PA){
				UnityEngine.Object.FindObjectOfType<RockP2Cnt>().AddScore();
			}
			if(P2Select == (int)Def.NUMBER.HK_BOMB){
				UnityEngine.Object.FindObjectOfType<RockP2Cnt>().AddScore();
			}
		}

		if (P1Select == (int)Def.NUMBER.HK_CH) {
			if (P2Select == (int)Def.NUMBER.HK_GU) {
				UnityEngine.Object.FindObjectOfType<RockP2Cnt>().AddScore ();
			}
			if (P2Select == (int)Def.NUMBER.HK_CH) {
				//aiko
			}
			if (P2Select == (int)Def.NUMBER.HK_PA) {
				UnityEngine.Object.FindObjectOfType<RockP1Cnt>().AddScore ();
			}
			if (P2Select == (int)Def.NUMBER.HK_BOMB) {
				UnityEngine.Object.FindObjectOfType<RockP2Cnt>().AddScore ();
			}
		}

		if (P1Select == (int)Def.NUMBER.HK_PA) {
			if(P2Select == (int)Def.NUMBER.HK_GU){
				UnityEngine.Object.FindObjectOfType<RockP1Cnt>().AddScore();
			}
			if(P2Select == (int)Def.NUMBER.HK_CH){
				UnityEngine.Object.FindObjectOfType<RockP2Cnt>().AddScore();
			}
			if(P2Select == (int)Def.NUMBER.HK_PA){
				//aiko
			}
			if(P2Select == (int)Def.NUMBER.HK_BOMB){
				UnityEngine.Object.FindObjectOfType<RockP2Cnt>().AddScore();
			}
		}
		if (P1Select == (int)Def.NUMBER.HK_BOMB) {
			if(P2Select == (int)Def.NUMBER.HK_GU){
				UnityEngine.Object.FindObjectOfType<RockP1Cnt>().AddScore();
			}
			if(P2Select == (int)Def.NUMBER.HK_CH){
				UnityEngine.Object.FindObjectOfType<RockP1Cnt>().AddScore();
			}
			if(P2Select == (int)Def.NUMBER.HK_PA){
				UnityEngine.Object.FindObjectOfType<RockP1Cnt>().AddScore();
			}
			if(P2Select == (int)Def.NUMBER.HK_BOMB){
			}
		}
	}

	/// <summary>
	/// Timer rises by one per call. At exactly SHOOT_FINISHCNT the result sound plays and both
	/// picks go to Hanteip1 and Hanteip2, and both are shown while Timer stays below 400. At 400
	/// they are hidden and true is returned to end the round.
	/// </summary>
	private bool ShowHantei(){
		Timer++;
		if (Timer == (int)Def.NUMBER.SHOOT_FINISHCNT) {
			UnityEngine.Object.FindObjectOfType<RockSound>().PlayResult();
			UnityEngine.Object.FindObjectOfType<Hanteip1>().SetKind(P1Select);
			UnityEngine.Object.FindObjectOfType<Hanteip2>().SetKind(P2Select);
		}
		if (Timer >= (int)Def.NUMBER.SHOOT_FINISHCNT  && Timer < 400) {
			UnityEngine.Object.FindObjectOfType<Hanteip1>().ShowOn();
			UnityEngine.Object.FindObjectOfType<Hanteip2>().ShowOn();
		}
		else if (Timer >= 400) {
			UnityEngine.Object.FindObjectOfType<Hanteip1>().ShowOff();
			UnityEngine.Object.FindObjectOfType<Hanteip2>().ShowOff();
			return true;
		}
		return false;
	}

	void Start ()
	{
		Def.GameState = 1;
		Timer = (int)Def.NUMBER.SHOOT_OFF;
		ResetSelect ();
		SelectBG ();
	}

	/// <summary>
	/// The input, win check and end effects run before the round logic. So on the frame after Judge
	/// awards a third point, no new round starts.
	/// </summary>
	void Update ()
	{
		TouchControl ();
		CheckGameClear ();
		DrawGameOver ();
		if (Def.GameState == (int)Def.NUMBER.STATE_PLAY) {
			// This is the first play frame after a round ends. The new tables serve the next
			// launch, because RockP1 and RockP2 read them at the moment they launch.
			if (ShootFlag)
			{
				ShootFlag = false;
				Timer = (int)Def.NUMBER.SHOOT_OFF;
				ShuffleNumber ();
			}
			else {
				// On the frame the reveal ends, the round is scored, the picks are cleared and
				// ShootFlag is raised so both hands relaunch.
				if(ShowHantei()){
					Judge ();
					ResetSelect ();
					ShootFlag = true;
					Timer = (int)Def.NUMBER.SHOOT_OFF;
				}
			}
		}
}
	/// <summary>
	/// Spawns pointer at the world position of each touch that begins this frame, and of a left
	/// click when DebugMode is DEBUG_OFF. A world x below TOUCH_OFF counts as P1's side and
	/// anything else as P2's. A side gets a pointer only while its touched flag equals TOUCH_OFF.
	/// </summary>
	void TouchControl ()
	{
		int TouchNo = UnityEngine.Input.touchCount;
		for(int i=0;i<TouchNo;i++){
			UnityEngine.Touch t=UnityEngine.Input.GetTouch(i);

			UnityEngine.Vector2 pos = (UnityEngine.Vector2)UnityEngine.Camera.main.ScreenToWorldPoint(t.position);
			if(t.phase == UnityEngine.TouchPhase.Began){
				if (pos.x < (int)Def.NUMBER.TOUCH_OFF) {
					if (P1Touched == (int)Def.NUMBER.TOUCH_OFF) {
						UnityEngine.Object.Instantiate (pointer, pos, transform.rotation);
					}
				} else {
					if (P2Touched == (int)Def.NUMBER.TOUCH_OFF) {
						UnityEngine.Object.Instantiate (pointer, pos, transform.rotation);
					}
				}
			}
		}
		if(Def.DebugMode == (int)Def.NUMBER.DEBUG_OFF){
		if(UnityEngine.Input.GetMouseButtonDown(0)){
			UnityEngine.Vector2 pos = (UnityEngine.Vector2)UnityEngine.Camera.main.ScreenToWorldPoint(UnityEngine.Input.mousePosition);

				if (pos.x < (int)Def.NUMBER.TOUCH_OFF) {
					if (P1Touched == (int)Def.NUMBER.TOUCH_OFF) {
						UnityEngine.Object.Instantiate (pointer, pos, transform.rotation);
					}
				} else {
					if (P2Touched == (int)Def.NUMBER.TOUCH_OFF) {
						UnityEngine.Object.Instantiate (pointer, pos, transform.rotation);
					}
				}
			}
		}
	}
	/// <summary>
	/// Fills each table with 0..5, then swaps slot i with slot r = i + (random % (6 - i)). Because
	/// % binds tighter than +, r stays in i..5: for example, i = 4 and random 137 give r = 4 + 1 =
	/// 5.
	/// </summary>
	void ShuffleNumber()
	{
		for (int i = 0; i < HOLE_NO; i++)
		{
			P1hole_num[i] = i;
		}
		int r;
		int temp;
		for (int i = 0; i < HOLE_NO; i++)
		{
			r = i + UnityEngine.Random.Range(0, 500) % (HOLE_NO-i);  
			temp = P1hole_num[i];
			P1hole_num[i] = P1hole_num[r];
			P1hole_num[r] = temp;
		}
		for (int i = 0; i < HOLE_NO; i++)
		{
			P2hole_num[i] = i;
		}
		for (int i = 0; i < HOLE_NO; i++)
		{
			r = i + UnityEngine.Random.Range(0, 500) % (HOLE_NO-i);  
			temp = P2hole_num[i];
			P2hole_num[i] = P2hole_num[r];
			P2hole_num[r] = temp;
		}
	}
	/// <summary>
	/// Instantiates the Resources prefab, bg01 to bg12, that matches Def.BgNo. Any other value
	/// spawns nothing.
	/// </summary>
	public void SelectBG(){
		if (Def.BgNo == (int)Def.NUMBER.BACKGROUND_GRENN) {
			UnityEngine.GameObject bg=UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("bg01", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		} else if (Def.BgNo == (int)Def.NUMBER.BACKGROUND_YELLOW) {
			UnityEngine.GameObject bg=UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("bg02", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		} else if (Def.BgNo == (int)Def.NUMBER.BACKGROUND_BLUE) {
			UnityEngine.GameObject bg=UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("bg03", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		} else if (Def.BgNo == (int)Def.NUMBER.BACKGROUND_ORANGE) {
			UnityEngine.GameObject bg=UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("bg04", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		} else if (Def.BgNo == (int)Def.NUMBER.BACKGROUND_RED) {
			UnityEngine.GameObject bg=UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("bg05", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		} else if (Def.BgNo == (int)Def.NUMBER.BACKGROUND_PINK) {
			UnityEngine.GameObject bg=UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("bg06", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		} else if (Def.BgNo == (int)Def.NUMBER.BACKGROUND_LIGHTBLUE) {
			UnityEngine.GameObject bg=UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("bg07", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		} else if (Def.BgNo == (int)Def.NUMBER.BACKGROUND_PURPLE) {
			UnityEngine.GameObject bg=UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("bg08", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		} else if (Def.BgNo == (int)Def.NUMBER.BACKGROUND_DARKPURPLE) {
			UnityEngine.GameObject bg=UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("bg09", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		} else if (Def.BgNo == (int)Def.NUMBER.BACKGROUND_DARKGREEN) {
			UnityEngine.GameObject bg=UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("bg10", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		} else if (Def.BgNo == (int)Def.NUMBER.BACKGROUND_SILVER) {
			UnityEngine.GameObject bg=UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("bg11", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		} else if (Def.BgNo == (int)Def.NUMBER.BACKGROUND_BROWN) {
			UnityEngine.GameObject bg=UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("bg12", typeof(UnityEngine.GameObject))) as UnityEngine.GameObject;
		}
	}
}
