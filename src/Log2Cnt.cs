/*
 * Controls one log that player2 must hit while GameState is 2. A player2 touch pushes it left and
 * shows status 1. A player1 touch ends the round with WhosWin 1 and status 2. Going 42 frames
 * without a player2 hit ends it with WhosWin 0 and status 3. Leaving the ±10 by ±5 area destroys
 * the log and resets AxeMain.SpawnControl.
 */
using UnityEngine;

public class Log2Cnt : MonoBehaviour {

	private Rigidbody2D rig;
	public SpriteRenderer Show;
	public int FlickerFlag1;
	public int FlickerTimer1;
	public int Timer;
	private int HitFlag;
	// Use this for initialization
	void Start () {

		this.rig = GetComponent<Rigidbody2D>();
		Show = gameObject.GetComponent<SpriteRenderer>();

		FlickerFlag1=1;
		FlickerTimer1=0;
		Timer=0;
		HitFlag=1;

	}
	
	// Update is called once per frame
	void Update () {

		bool sw;
		sw=true;
		if(FlickerFlag1==0){
			FlickerTimer1++;
			if(FlickerTimer1%15==0){
				// The sprite's visibility flips on every 15th frame, so it blinks once the round
				// has ended.
				Show.enabled=Show.enabled^sw;
			}
		}

		if(transform.position.x > 10 || transform.position.x < -10 || transform.position.y > 5 || transform.position.y < -5){
			Destroy(gameObject);

			AxeMain iniObj = FindObjectOfType<AxeMain>();
			iniObj.GetComponent<AxeMain>().SpawnControl=0;
		}

		if(HitFlag==1){
			if(FlickerFlag1==1){
				// The old value is tested, so the 42nd frame is the first to pass. FlickerFlag1
				// then drops to 0, so this block runs once.
				if( Timer++ > 40 ){
					FlickerFlag1=0;
					FlickerTimer1=0;

					AxeMain gameObj = FindObjectOfType<AxeMain>();
					gameObj.GetComponent<AxeMain>().SetGameOver();
					Def.WhosWin=0;
					StatusCnt statusObj = FindObjectOfType<StatusCnt>();
					statusObj.GetComponent<StatusCnt>().ChangeStatus(3);
				}
			}
		}

	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(Def.GameState==2){
			if (col.gameObject.tag == "player2")
			{
				Vector3 dir = new Vector3(-1500, -150, 0);
				rig.AddForce(dir);
				HitFlag=0;
				StatusCnt statusObj = FindObjectOfType<StatusCnt>();
				statusObj.GetComponent<StatusCnt>().ChangeStatus(1);
			}else{
				if (col.gameObject.tag == "player1")
				{		
					FlickerFlag1=0;
					FlickerTimer1=0;
					AxeMain gameObj = FindObjectOfType<AxeMain>();
					gameObj.GetComponent<AxeMain>().SetGameOver();
					Def.WhosWin=1;
					StatusCnt statusObj = FindObjectOfType<StatusCnt>();
					statusObj.GetComponent<StatusCnt>().ChangeStatus(2);
				}
			}
		}

	}


}
