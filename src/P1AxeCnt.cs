/*
 * Swings player1's axe one full clockwise turn on a left-half tap, or on a left-half click when
 * DebugMode is 0. It plays impact when the axe touches a catchobj. SwingFlag 1 means idle, so a
 * press during a turn is ignored.
 */
using UnityEngine;

public class P1AxeCnt : MonoBehaviour {
	
	private Rigidbody2D rig;
	private float Angle;
	private int SwingFlag;
	public AudioClip impact;
	private AudioSource audio;
	// Use this for initialization
	void Start () {
		
		rig = GetComponent<Rigidbody2D>();
		Angle=0;
		SwingFlag=1;
		audio = GetComponent<AudioSource>();
		
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "catchobj"){
			audio.PlayOneShot(impact, 1f);
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		
		int touchNum = Input.touchCount;

		for (int i = 0; i < touchNum; i++){
			
			Touch t = Input.GetTouch(i);
			Vector2 touchPosition = Camera.main.ScreenToWorldPoint(t.position);
			if(touchPosition.x<0){
				if(t.phase == TouchPhase.Began){
					if(SwingFlag==1){
						SwingFlag=0;
					}
				}
			}
		}

		if(Def.DebugMode==0){
			if( Input.GetMouseButtonDown(0) ){
				Vector2 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				if(touchPosition.x<0){		
					if(SwingFlag==1){
						SwingFlag=0;	
					}		
				}
			}
		}

		if(SwingFlag==0){
			if(Def.GameState==2){
				// At 20 degrees per frame the turn ends on the 18th frame, when Angle reaches 360
				// and resets to 0. The turn pauses whenever GameState is not 2.
				Angle+=20;
				if(Angle>=360){
					Angle = 0;
					SwingFlag=1;
				}

				transform.rotation = Quaternion.Euler(0,0, -Angle);
			}
		}
	
	}

}
