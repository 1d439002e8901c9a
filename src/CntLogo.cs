using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Logo splash screen. It moves on to the title scene after 120 frames or on the first tap or
/// click.
/// </summary>
public class CntLogo : MonoBehaviour {
	private int Timer = 0;
	// Use this for initialization
	void Awake() {
		// This forces a 16:9 size based on the current width. For example, a width of 1920 gives a
		// height of 1080.
		Screen.SetResolution(Screen.width, Screen.width * 9 / 16, true);
	}

	void Start () {
		Timer = 0;
		Screen.sleepTimeout = (int)SleepTimeout.NeverSleep; //screen never turns-off
		//--- if you want to show debug info or to check states of the game, change DebugMode 1 
		Def.DebugMode = 1; 

		// Def.Language is 0 for Korean, 1 for Japanese and 2 for every other language. The text
		// scripts read it with the same numbering.
		if (Application.systemLanguage == SystemLanguage.Korean) {
			Def.Language = 0;
		} else if (Application.systemLanguage == SystemLanguage.Japanese) {
			Def.Language = 1;
		} else {
			Def.Language = 2;
		}

	}
	
	// Update is called once per frame
	void Update () {
		Timer++;
		//-- time goes out, scene change to next
		if (Timer > 120) {
			SceneManager.LoadScene ("title");
		}
		//-- tap next scene appears
        if (Input.GetMouseButtonDown(0)) {
			SceneManager.LoadScene ("title");
		}

		int count = Input.touchCount;
        for (int i = 0; i < count; i++){
            Touch touch = Input.GetTouch(i);
            Vector2 p = Camera.main.ScreenToWorldPoint(touch.position);
            // Any new touch skips the splash. The world point p is not used.
            if (touch.phase == TouchPhase.Began) {
				SceneManager.LoadScene ("title");
			}
        }

	}
}
