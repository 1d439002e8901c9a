/*
 * Runs one round. Start sets Def.GameState to 2 and instantiates one background chosen by
 * Def.BgNo. Update spawns one random log at a time and, once SetGameOver has set GameState to 3,
 * instantiates go and win. The log scripts drive the cycle: they call SetGameOver, and they write
 * 0 back to SpawnControl when their log is gone, which lets the next log spawn.
 */
using UnityEngine;

public class AxeMain : MonoBehaviour {

	public GameOverEffect go;
	public PlayerWin win;
	public bool EffectFlag1;
	/// <summary>
	/// A value of 0 lets Update spawn a log. SpawnLog sets it to 1, and it stays 1 until a log
	/// script writes 0.
	/// </summary>
	public int SpawnControl;
	private int SpawnTimer;
	private int SpawnTimer2;
	public GameObject[] Logs;

	// Use this for initialization
	void Start () {
	
		Def.GameState=2;
		EffectFlag1=false;

		SelectBG();
		SpawnControl=0;
		SpawnTimer=0;
		SpawnTimer2=0;
	}

	public void SetGameOver(){

		Def.GameState=3;

	}
	
	// Update is called once per frame
	void Update () {

		DrawGameOver();

		SpawnTimer++;
		if(SpawnControl==0){
			SpawnTimer2++;
			// SpawnTimer counts frames since Start and SpawnTimer2 counts waiting frames. The
			// first log therefore comes on frame 111, and each later one comes on the 21st frame
			// after SpawnControl returns to 0.
			if(SpawnTimer>110 && SpawnTimer2>20){
				SpawnLog();
				SpawnControl=1;
				SpawnTimer2=0;
			}
		}


	}

	void SpawnLog()
	{
		int select = Random.Range(0, Logs.Length);
		transform.position = new Vector3(0, -2.57f, 0);
		Instantiate(Logs[select], transform.position, transform.rotation);
	}

	public void DrawGameOver(){

		if(Def.GameState==3){
			// GameState stays 3 on every later frame, so EffectFlag1 keeps this to a single pair
			// of instantiations.
			if(EffectFlag1==false){
				Instantiate(go, this.transform.position, this.transform.rotation);
				Instantiate(win, this.transform.position, this.transform.rotation);
				EffectFlag1=true;
			}
		}

	}
	
	public void SelectBG(){

		// BgNo 0 to 11 loads bg01 to bg12 from Resources, and any other value adds no background.
		if(Def.BgNo==0){
			GameObject bg_prefab = Instantiate (Resources.Load ("bg01", typeof(GameObject))) as GameObject;
		}
		if(Def.BgNo==1){
			GameObject bg_prefab = Instantiate (Resources.Load ("bg02", typeof(GameObject))) as GameObject;
		}
		if(Def.BgNo==2){
			GameObject bg_prefab = Instantiate (Resources.Load ("bg03", typeof(GameObject))) as GameObject;
		}
		if(Def.BgNo==3){
			GameObject bg_prefab = Instantiate (Resources.Load ("bg04", typeof(GameObject))) as GameObject;
		}
		if(Def.BgNo==4){
			GameObject bg_prefab = Instantiate (Resources.Load ("bg05", typeof(GameObject))) as GameObject;
		}
		if(Def.BgNo==5){
			GameObject bg_prefab = Instantiate (Resources.Load ("bg06", typeof(GameObject))) as GameObject;
		}
		if(Def.BgNo==6){
			GameObject bg_prefab = Instantiate (Resources.Load ("bg07", typeof(GameObject))) as GameObject;
		}
		if(Def.BgNo==7){
			GameObject bg_prefab = Instantiate (Resources.Load ("bg08", typeof(GameObject))) as GameObject;
		}
		if(Def.BgNo==8){
			GameObject bg_prefab = Instantiate (Resources.Load ("bg09", typeof(GameObject))) as GameObject;
		}
		if(Def.BgNo==9){
			GameObject bg_prefab = Instantiate (Resources.Load ("bg10", typeof(GameObject))) as GameObject;
		}
		if(Def.BgNo==10){
			GameObject bg_prefab = Instantiate (Resources.Load ("bg11", typeof(GameObject))) as GameObject;
		}
		if(Def.BgNo==11){
			GameObject bg_prefab = Instantiate (Resources.Load ("bg12", typeof(GameObject))) as GameObject;
		}

	}

}
