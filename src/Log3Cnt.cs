/*
 * Controls a log that neither player may touch. While GameState is 2, a touch by either player
 * ends the round with status 2, setting WhosWin to 1 for player1 or 0 for player2. Left alone, the
 * log removes itself after 32 frames and sets AxeMain.SpawnControl to 0, so the next log can
 * spawn.
 */
using UnityEngine;

public class Log3Cnt : MonoBehaviour {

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
				// After a touch, the sprite flips visibility every 15 frames.
				Show.enabled=Show.enabled^sw;
			}
		}

		if(transform.position.x > 10 || transform.position.x < -10 || transform.position.y > 5 || transform.position.y < -5){
			Destroy(gameObject);
		}

		if(HitFlag==1){
			if(FlickerFlag1==1){
				// Post-increment means the old count must exceed 30, which first happens on the
				// 32nd frame. A touch clears FlickerFlag1 and stops this path.
				if( Timer++ > 30 ){
					Destroy(gameObject);
					AxeMain iniObj = FindObjectOfType<AxeMain>();
					iniObj.GetComponent<AxeMain>().SpawnControl=0;
				}
			}
		}

	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(Def.GameState==2){
			if (col.gameObject.tag == "player1")
			{		
				FlickerFlag1=0;
				FlickerTimer1=0;
				AxeMain gameObj = FindObjectOfType<AxeMain>();
				gameObj.GetComponent<AxeMain>().SetGameOver();
				Def.WhosWin=1;
				StatusCnt statusObj = FindObjectOfType<StatusCnt>();
				statusObj.GetComponent<StatusCnt>().ChangeStatus(2);
			}else{
				if (col.gameObject.tag == "player2")
				{		
					FlickerFlag1=0;
					FlickerTimer1=0;
					AxeMain gameObj = FindObjectOfType<AxeMain>();
					gameObj.GetComponent<AxeMain>().SetGameOver();
					Def.WhosWin=0;
					StatusCnt statusObj = FindObjectOfType<StatusCnt>();
					statusObj.GetComponent<StatusCnt>().ChangeStatus(2);
				}
			}
		}

	}


}
