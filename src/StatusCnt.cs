/*
 * Shows a status sprite at (0, 3) chosen by Status and Def.Language, and hides it by moving it to
 * y = 10 when Status is 255. The log scripts call ChangeStatus. While GameState is 2, a shown
 * status clears itself once Timer passes 20, so after game over it stays on screen.
 */
using UnityEngine;

public class StatusCnt : MonoBehaviour {

	public Sprite[] StatusTxt;
	private int Status;
	public int Timer;
	// Use this for initialization
	void Start () {
	
		Status=255;
		Timer=0;

	}

	void CntTimer(){

		if(Def.GameState==2){
			Timer++;
			// ChangeStatus does not clear Timer, so a status set partway through a count is hidden
			// when that running count passes 20.
			if(Timer>20){
				Timer=0;
				Status=255;
			}
		}

	}
	
	public void ChangeStatus(int arg){
		
		Status=arg;
		
	}
	
	// Update is called once per frame
	void Update () {

		if(Status==255){
			transform.position = new Vector3(0f,10,0f);
		}
		if(Status==1){
			CntTimer();
			transform.position = new Vector3(0f,3,0f);
			if(Def.Language==0){
				// StatusTxt holds three language variants per status. The index is (Status - 1) ×
				// 3, plus 0, 1, or 2 for any other language, so the array needs nine sprites.
				GetComponent<SpriteRenderer>().sprite = StatusTxt[0];
			}else{
				if(Def.Language==1){
					GetComponent<SpriteRenderer>().sprite = StatusTxt[1];
				}else{
					GetComponent<SpriteRenderer>().sprite = StatusTxt[2];
				}
			}
		}
		if(Status==2){
			CntTimer();
			transform.position = new Vector3(0f,3,0f);
			if(Def.Language==0){
				GetComponent<SpriteRenderer>().sprite = StatusTxt[3];
			}else{
				if(Def.Language==1){
					GetComponent<SpriteRenderer>().sprite = StatusTxt[4];
				}else{
					GetComponent<SpriteRenderer>().sprite = StatusTxt[5];
				}
			}
		}
		if(Status==3){
			CntTimer();
			transform.position = new Vector3(0f,3,0f);
			if(Def.Language==0){
				GetComponent<SpriteRenderer>().sprite = StatusTxt[6];
			}else{
				if(Def.Language==1){
					GetComponent<SpriteRenderer>().sprite = StatusTxt[7];
				}else{
					GetComponent<SpriteRenderer>().sprite = StatusTxt[8];
				}
			}
		}
	
	}

}
