/*
 * Sets Def.GameState to 2 and spawns a background chosen by Def.BgNo at start. When SetGameOver
 * moves the state to 3, Update spawns the game-over effect and the win object. The hand scripts
 * call SetGameOver when a catch happens. EffectFlag1 limits the spawning to one time.
 */
using UnityEngine;

public class HandMain : MonoBehaviour
{
	public bool EffectFlag1;
	public GameOverEffect go;
	public PlayerWin win;

	// Use this for initialization
	void Start ()
	{
		Def.GameState = 2;
		EffectFlag1 = false;
		SelectBG ();
	}

	public void SetGameOver ()
	{
		Def.GameState = 3;
	}

	public void DrawGameOver ()
	{
		// Without EffectFlag1, both objects would be spawned again on every frame while the state
		// stays 3.
		if (Def.GameState == 3 && (EffectFlag1 == false)) {
			// The returned references go unused; only the spawned objects matter.
			GameObject go_tmp = Object.Instantiate ((Object)go, this.transform.position, this.transform.rotation) as GameObject;
			GameObject win_p1_tmp = Object.Instantiate ((Object)win, this.transform.position, this.transform.rotation) as GameObject;
			EffectFlag1 = true;
		}
	}

	// Update is called once per frame
	void Update ()
	{
		DrawGameOver ();
	}

	public void SelectBG ()
	{
		// BgNo 0 to 11 maps to the prefabs bg01 to bg12 under Resources, so BgNo 4 loads bg05; any
		// other value spawns no background.
		if (Def.BgNo == 0) {
			GameObject bg01_instance = Object.Instantiate (Resources.Load ("bg01", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 1) {
			GameObject bg02_instance = Object.Instantiate (Resources.Load ("bg02", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 2) {
			GameObject bg03_instance = Object.Instantiate (Resources.Load ("bg03", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 3) {
			GameObject bg04_instance = Object.Instantiate (Resources.Load ("bg04", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 4) {
			GameObject bg05_instance = Object.Instantiate (Resources.Load ("bg05", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 5) {
			GameObject bg06_instance = Object.Instantiate (Resources.Load ("bg06", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 6) {
			GameObject bg07_instance = Object.Instantiate (Resources.Load ("bg07", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 7) {
			GameObject bg08_instance = Object.Instantiate (Resources.Load ("bg08", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 8) {
			GameObject bg09_instance = Object.Instantiate (Resources.Load ("bg09", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 9) {
			GameObject bg10_instance = Object.Instantiate (Resources.Load ("bg10", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 10) {
			GameObject bg11_instance = Object.Instantiate (Resources.Load ("bg11", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 11) {
			GameObject bg12_instance = Object.Instantiate (Resources.Load ("bg12", typeof(GameObject))) as GameObject;
		}
	}
	
}
