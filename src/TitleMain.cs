/// <summary>
/// Handles title input every frame. Escape quits the application, and a left click or any touch
/// that begins this frame loads the mainmenu scene.
/// </summary>
public class TitleMain : UnityEngine.MonoBehaviour
{
	
	void Start ()
	{
	}

	void Update ()
	{
		if (UnityEngine.Input.GetKeyDown (UnityEngine.KeyCode.Escape)) { 
			UnityEngine.Application.Quit (); 
		}
		if (UnityEngine.Input.GetMouseButtonDown (0)) {
			UnityEngine.SceneManagement.SceneManager.LoadScene ("mainmenu");
		}
		int TouchNo = UnityEngine.Input.touchCount;
		for (int i = 0; i < TouchNo; i++) {
			UnityEngine.Touch t = UnityEngine.Input.GetTouch (i);
			UnityEngine.Vector2 pos = (UnityEngine.Vector2)UnityEngine.Camera.main.ScreenToWorldPoint (t.position);
			if (t.phase == UnityEngine.TouchPhase.Began) {
				UnityEngine.SceneManagement.SceneManager.LoadScene ("mainmenu");
			}
		}
	}
}
