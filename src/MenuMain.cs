/*
 * Main menu input. Each new touch, and a left click when Def.DebugMode is 0, moves this object to
 * the tapped world point and spawns a pointer there. Escape plays the cancel sound, calls
 * BannerUpAddOff and loads the title scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuMain : MonoBehaviour {

	public GameObject pointer;

	// Use this for initialization
	void Start () {

		GameObject.FindObjectOfType<AdMob>().BannerDownAddOn();

	}

	//マウスの座標からポインターを表示する
	public void MenuKeyControl() {

		int mn = Input.touchCount;
		for(int i = 0; i< mn;i++) {
			Touch t = Input.GetTouch(i);
			Vector2 tpos = Camera.main.ScreenToWorldPoint(t.position);
			if ( t.phase == TouchPhase.Began ) {
				// The pointer is created at this object's position, so the object is moved to the
				// tap first.
				transform.position = tpos;
				Instantiate(pointer,transform.position,transform.rotation);
			}
		}

		if( Def.DebugMode == 0 ) {
			if ( Input.GetMouseButtonDown(0) ) {
				Vector2 tpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				transform.position = tpos;
				Instantiate(pointer,transform.position,transform.rotation);
			}
		}

	}

	void Update () {

		Debug.Log(Def.GameNo);
		MenuKeyControl();

		//エスケープボタン
		if( Input.GetKeyDown(KeyCode.Escape) ) {
			GameObject.FindObjectOfType<MenuSound>().PlayCancel();
			GameObject.FindObjectOfType<AdMob>().BannerUpAddOff();
			SceneManager.LoadScene("title");
		}

	}

}
