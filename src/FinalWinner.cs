/// <summary>
/// Shows the match winner's sprite and goes back to the main menu on input. Start picks the winner
/// from the two win counts, records it in Def.ShWhosWin and chooses the sprite by language. Update
/// then blinks the sprite through SwitchShow and polls input in TouchNormalMode.
/// </summary>
public class FinalWinner : UnityEngine.MonoBehaviour
{
	public UnityEngine.SpriteRenderer show;
	int counter;
	public UnityEngine.Sprite[] who;

	/// <summary>
	/// Counts frames and keeps the sprite visible while counter modulo FINALWIN_LWCNT is below
	/// FINALWIN_HCNT, and hidden for the rest of each cycle.
	/// </summary>
	void SwitchShow()
	{
			counter++;
			if (counter % (int)Def.NUMBER.FINALWIN_LWCNT < (int)Def.NUMBER.FINALWIN_HCNT) {
				show.enabled = true;
			} else {
				show.enabled = false;
			}
	}
	
	void Start ()
	{
		show=gameObject.GetComponent<UnityEngine.SpriteRenderer>();

		// A tie in win counts goes to WIN_P2.
		if (Def.P1_WIN_CNT > Def.P2_WIN_CNT) {
			Def.ShWhosWin = (int)Def.NUMBER.WIN_P1;
		} else {
			Def.ShWhosWin = (int)Def.NUMBER.WIN_P2;
		}

		// Korean uses who[2] and who[3], and every other language uses who[0] and who[1].
		if (Def.Language == (int)Def.NUMBER.LANGUAGE_KOR) {
			if (Def.ShWhosWin == (int)Def.NUMBER.WIN_P1) {
				show.sprite = who [2];
			} else if (Def.ShWhosWin == (int)Def.NUMBER.WIN_P2) {
				show.sprite = who [3];
			}
				
		} else {
			if (Def.ShWhosWin == (int)Def.NUMBER.WIN_P1) {
				show.sprite = who [0];
			} else if (Def.ShWhosWin == (int)Def.NUMBER.WIN_P2) {
				show.sprite = who [1];
			}
		}
		show.enabled = true;
		counter = (int)Def.NUMBER.TIMER_FIRST;
		transform.position = new UnityEngine.Vector3 (0, 0, 0);
	}

	void Update ()
	{
		SwitchShow ();
		TouchNormalMode();
	}


	/// <summary>
	/// A touch that begins with world x between 2.7 and 4.3 loads the main menu, and so does any
	/// click when DebugMode is DEBUG_OFF. Their ad rules differ: AdControl1 = 6 shows the ad for a
	/// touch (a multiple of 3) but not for a click (6 % 4 = 2).
	/// </summary>
	void TouchNormalMode()
	{
		int TouchNo=UnityEngine.Input.touchCount;
		for(int i=(int)Def.NUMBER.TIMER_FIRST;i<TouchNo;i++){	
			UnityEngine.Touch t=UnityEngine.Input.GetTouch(i);
			
			UnityEngine.Vector2 pos = (UnityEngine.Vector2)UnityEngine.Camera.main.ScreenToWorldPoint(t.position);
			if(t.phase == UnityEngine.TouchPhase.Began){
				if (pos.x > 2.7f && pos.x < 4.3f){
					UnityEngine.SceneManagement.SceneManager.LoadScene ("mainmenu");
					if (Def.AdControl1 == 1 || Def.AdControl1 % 3 == 0) {
						UnityEngine.Object.FindObjectOfType<AdMob> ().FullScreenAddOn ();
					}
					UnityEngine.Object.FindObjectOfType<AdMob>().BannerUpAddOff();
				}
			}
		}
		if (Def.DebugMode == (int)Def.NUMBER.DEBUG_OFF) {
			if (UnityEngine.Input.GetMouseButtonDown (0)) {
				UnityEngine.Vector2 pos = (UnityEngine.Vector2)UnityEngine.Camera.main.ScreenToWorldPoint (UnityEngine.Input.mousePosition);
				UnityEngine.SceneManagement.SceneManager.LoadScene ("mainmenu");
				if (Def.AdControl1 == 1 || Def.AdControl1 % 4 == 0) {
					UnityEngine.Object.FindObjectOfType<AdMob> ().FullScreenAddOn ();
				}
				UnityEngine.Object.FindObjectOfType<AdMob>().BannerUpAddOff();
			}
		}
	}
}
