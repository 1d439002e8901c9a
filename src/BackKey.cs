/// <summary>
/// On Escape during STATE_PLAY, loads the main menu and asks AdMob for a full-screen ad when
/// Def.AdControl1 is a multiple of 8 (16 yes, 12 no), then calls BannerUpAddOff.
/// </summary>
public class BackKey : UnityEngine.MonoBehaviour
{	
	void Start ()
	{
	}

	void Update ()
	{
		if (UnityEngine.Input.GetKeyDown (UnityEngine.KeyCode.Escape)) {
			if (Def.GameState == (int)Def.NUMBER.STATE_PLAY) {
				UnityEngine.SceneManagement.SceneManager.LoadScene ("mainmenu");
				if (Def.AdControl1 % 8 == 0) {
					UnityEngine.Object.FindObjectOfType<AdMob> ().FullScreenAddOn ();
				}
				UnityEngine.Object.FindObjectOfType<AdMob> ().BannerUpAddOff ();
			}
		}
	}
}
