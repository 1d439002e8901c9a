/// <summary>
/// Game-wide state that every scene reads and writes, and the numbers the scripts compare it with.
/// </summary>
public static class Def
{
	/// <summary>
	/// A random run plays Stage[0] to Stage[STAGE_END - 1].
	/// </summary>
	public const int STAGE_END = 5;

	public static int BgNo;
	public static int Language;
	public static int GameState;
	public static int GameNo;
	public static int WhosWin;
	public static int ShWhosWin;
	public static int DebugMode;
	public static int AdControl1;
	public static int ShuffleNo;
	public static int GameMode;
	public static int P1_WIN_CNT;
	public static int P2_WIN_CNT;
	public static int[] Stage = new int[STAGE_END];

	public enum NUMBER
	{
		TIMER_FIRST = 0,
		CHARACTOR_FIRST = 0,
		SCORE_START = 0,
		LANGUAGE_KOR = 0,
		DEBUG_OFF = 0,
		WIN_P1 = 0,
		WIN_P2 = 1,
		STATE_PLAY = 2,
		STATE_OVER = 3,
		SHOOT_OFF = 0,
		TOUCH_OFF = 0,
		SHOOT_ON = 1,
		// Hand sprite indexes; 3 is RockMain's "no pick".
		HK_GU = 0,
		HK_CH = 1,
		HK_PA = 2,
		HK_BOMB = 4,
		// RockMain shows the picks at this frame and judges them at 400.
		SHOOT_FINISHCNT = 300,
		// FinalWinner shows for FINALWIN_HCNT frames of every FINALWIN_LWCNT.
		FINALWIN_LWCNT = 30,
		FINALWIN_HCNT = 15,
		BACKGROUND_GRENN = 0,
		BACKGROUND_YELLOW = 1,
		BACKGROUND_BLUE = 2,
		BACKGROUND_ORANGE = 3,
		BACKGROUND_RED = 4,
		BACKGROUND_PINK = 5,
		BACKGROUND_LIGHTBLUE = 6,
		BACKGROUND_PURPLE = 7,
		BACKGROUND_DARKPURPLE = 8,
		BACKGROUND_DARKGREEN = 9,
		BACKGROUND_SILVER = 10,
		BACKGROUND_BROWN = 11,
	}
}
