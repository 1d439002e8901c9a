/*
 * Runs an air hockey round. Start sets Def.GameState to 2 and loads a background, and Update
 * counts down to spawning a random item. Update then checks both scores; once either reaches
 * CLEAR_SCORE, it sets Def.GameState to 3 and Def.WhosWin and spawns the game-over and winner
 * effects. HockeyBall calls SpawnOn when the puck takes an item, which restarts the countdown.
 */
using UnityEngine;

public class HockeyMain : MonoBehaviour {

	public const int CLEAR_SCORE = 7; //hockey game win score, change it if you want

	/// <summary>
	/// Limits the game-over effects to one spawn; without it they would be instantiated on every
	/// frame while GameState stays 3.
	/// </summary>
	public bool EffectFlag1 = false;

	//Spawn effect Resources
	public GameOverEffect go;
	public PlayerWin win;

	public Hockey1P player1;
	public Hockey2P player2;

	public GameObject[] ItemSpawn;
	private int SpawnFlag = 0;
	private int SpawnTimer = 0;

	void Start () {
		Def.GameState = 2;
		Def.GameState = 2;
		EffectFlag1 = false;
		SelectBG ();

		SpawnTimer = 0;
		SpawnFlag = 0;
	}
	
	public void SpawnOn() {
		SpawnTimer = 0;
		SpawnFlag = 0;
	}

	private void SpawnItem() {
		// Random.Range with ints excludes the upper bound, so any prefab index can be picked; each
		// item appears at the origin.
		int Item1 = Random.Range(0, ItemSpawn.Length);
		Vector3 newPosition = new Vector3(0, 0, 0);
		Instantiate(
			ItemSpawn [Item1],
			newPosition,
			Quaternion.Euler (0, 0, 0)
		);
	}
	
	// Update is called once per frame
	void Update () {
		if (SpawnFlag == 0) {
			// The comparison uses the value from before the increment. Old values 0 to 240 fail,
			// so the item appears on the 242nd Update after a reset; SpawnFlag then stops the
			// counting until SpawnOn.
			if (SpawnTimer++ > 240) {
				SpawnItem ();
				SpawnFlag = 1;
			}
		}

		CheckGameClear ();
		DrawGameOver ();
	}

	public void DrawGameOver() {
		//-- Spawn Game Over when game clear
		if (Def.GameState == 3 && !EffectFlag1 ) {
			Instantiate(go, transform.position, transform.rotation);
			Instantiate(win, transform.position, transform.rotation);
			EffectFlag1 = true;
		}

	}

	/// <summary>
	/// Player1 is checked first, so if both have reached the target it reports WhosWin 0.
	/// </summary>
	public bool CheckGameClear() {
		//---if score is 7(CLEAR_SCORE) then game over!
		if (player1.GetScore () >= CLEAR_SCORE) {
			Def.GameState = 3; //game clear
			Def.WhosWin = 0;
			return true;
		} else if (player2.GetScore () >= CLEAR_SCORE) {
			Def.GameState = 3; //game clear
			Def.WhosWin = 1;
			return true;
		} else {
			return false;
		}
	}

	public void SelectBG() {
		// BgNo 0 to 11 picks bg01 to bg12 from Resources; any other value loads no background.
		if (Def.BgNo == 0) {
			GameObject bg01 = Instantiate (Resources.Load ("bg01", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 1) {
			GameObject bg02 = Instantiate (Resources.Load ("bg02", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 2) {
			GameObject bg03 = Instantiate (Resources.Load ("bg03", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 3) {
			GameObject bg04 = Instantiate (Resources.Load ("bg04", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 4) {
			GameObject bg05 = Instantiate (Resources.Load ("bg05", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 5) {
			GameObject bg06 = Instantiate (Resources.Load ("bg06", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 6) {
			GameObject bg07 = Instantiate (Resources.Load ("bg07", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 7) {
			GameObject bg08 = Instantiate (Resources.Load ("bg08", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 8) {
			GameObject bg09 = Instantiate (Resources.Load ("bg09", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 9) {
			GameObject bg10 = Instantiate (Resources.Load ("bg10", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 10) {
			GameObject bg11 = Instantiate (Resources.Load ("bg11", typeof(GameObject))) as GameObject;
		} else if (Def.BgNo == 11) {
			GameObject bg12 = Instantiate (Resources.Load ("bg12", typeof(GameObject))) as GameObject;

		}

	}

}
