/*
 * Runs one round of a four-car game. After a random number of frames it tells the WallCnt to start
 * moving. It then reads taps in four bottom boxes to switch each car from state 1 to state 2. Once
 * all four PxEnd flags read 0, it picks the car with the largest Distance and writes Def.GameState
 * 3 and Def.WhosWin. The PxEnd flags and DeadCount are public and are only reset here, so other
 * scripts must change them for the round to end. DrawGameOver then spawns the end prefabs once.
 */
using UnityEngine;

public class ChickenMain : MonoBehaviour {
	
	/// <summary>
	/// GoalTime is the frame at which the wall starts moving, counted against Timer. Flag stays 1
	/// until then, so SetMove is called only once.
	/// </summary>
	private int GoalTime;
	private int Timer;
	private int Flag;
	
	/// <summary>
	/// Per-car end flags, all reset to 1 in Start. The winner check waits until every one of them
	/// is 0.
	/// </summary>
	public int P1End;
	public int P2End;
	public int P3End;
	public int P4End;
	
	public Chicken1PMain Car1;
	public Chicken2PMain Car2;	
	public Chicken3PMain Car3;	
	public Chicken4PMain Car4;		
	
	/// <summary>
	/// When this reaches 4, Update stops the engine loop.
	/// </summary>
	public int DeadCount;		
	
	public GameOverEffect go;
    public PlayerWin win;
	
	/// <summary>
	/// Set once the end prefabs have been spawned, so DrawGameOver adds them only once per round.
	/// </summary>
	public bool EffectFlag1;
		
	public AudioClip CarRun;
	private AudioSource audio;
	
	void Start () {			
		
		// The integer Random.Range excludes its upper bound, so GoalTime lands between 110 and 309
		// frames.
		GoalTime = 60 + Random.Range(50,250);
		Timer = 0;
		Flag = 1;
		
		P1End = 1;
		P2End = 1;
		P3End = 1;
		P4End = 1;
		
		DeadCount = 0;

        // State 2 means the round is in play. The winner check below switches it to 3.
        Def.GameState = 2;
        EffectFlag1 = false;
        
        //배경그림
		SelectBG();				
		
		audio = GetComponent<AudioSource>();
		// The engine loop starts with the round. It is stopped by the first brake tap from any
		// player or when DeadCount reaches 4.
		audio.Play();
	}
	
	
	
	//1등한 선수 판단
	int GetWinner()
	{
		//거리배열 작성
		float[] CarDis = new float[4];
		// GetWinner returns the index (0-3) of the car with the largest Distance. It returns 255
		// instead when every car's Dead field is 0, which overrides the distance result.
		CarDis[0] = Car1.Distance;
		CarDis[1] = Car2.Distance;
		CarDis[2] = Car3.Distance;
		CarDis[3] = Car4.Distance;
		
		//1등 거리구하기
		int Idx = 0;
		int i;
		
		for(i=0;i<CarDis.Length;i++)
		{
			// When a larger distance is found, the scan restarts. Because the test is strict, the
			// earlier car keeps ties. For distances {3,7,5,7} the result is index 1, and the later
			// 7 never replaces it.
			if(CarDis[Idx] < CarDis[i])
			{
				Idx = i;
				i=0;
			}
		}	
		
		//4명 다 죽었을경우
		if(Car1.Dead == 0 && Car2.Dead == 0 && Car3.Dead == 0 && Car4.Dead == 0)
		{
		    // 255 lies outside the 0-3 car range, so Update can map it to the all-dead outcome,
		    // WhosWin 4.
		    return 255;				
		}				 
		return Idx;
	}


    public void DrawGameOver()
    {
        // Spawns both assigned prefabs at this object's position on the first frame GameState is
        // 3.
        if (Def.GameState == 3 && this.EffectFlag1 == false)
        {
            Instantiate(go, transform.position, transform.rotation);
            Instantiate(win, transform.position, transform.rotation);
            EffectFlag1 = true;
        }
    }





	
	void Update () {			
		
        // This runs before the winner check, so the end prefabs appear on the frame after
        // GameState becomes 3.
        DrawGameOver();
        TouchControl();
		//기본시간증가
		Timer++;
		
		//목표시간이 다되면 소멸시작
		if(Flag == 1 && Timer >= GoalTime)
		{
           
			// Starts the WallCnt descent. When the wall settles it puts all four cars into state
			// 1, which the tap handlers below require.
			FindObjectOfType<WallCnt>().SetMove(1);
			Flag = 0;
		}
        
        if (DeadCount >= 4)
        {
            audio.Stop();
        }
		
		//게임종료되면 승자판정
		if(P1End == 0 && P2End == 0 && P3End == 0 && P4End == 0)
		{			
			Debug.Log("경기종료");
			
			Debug.Log("1P 성적" + Car1.Distance);
			Debug.Log("2P 성적" + Car2.Distance);					
			Debug.Log("3P 성적" + Car3.Distance);					
			Debug.Log("4P 성적" + Car4.Distance);
						
			int Rslt = GetWinner();	
			
			// Results 0-3 become WhosWin 0-3, the zero-based player index.
			if(Rslt == 0)
			{
				Debug.Log("승자는 = " + (Rslt+1) + "번째 선수");
                Def.GameState = 3;
                Def.WhosWin = 0;
                
			}
			else if(Rslt == 1)
			{
				Debug.Log("승자는 = " + (Rslt+1) + "번째 선수");
                Def.GameState = 3;
                Def.WhosWin = 1;
			}	
			else if(Rslt == 2)
			{
				Debug.Log("승자는 = " + (Rslt+1) + "번째 선수");
                Def.GameState = 3;
                Def.WhosWin = 2;
			}
			else if(Rslt == 3)
			{
				Debug.Log("승자는 = " + (Rslt+1) + "번째 선수");
                Def.GameState = 3;
                Def.WhosWin = 3;
			}
			else if(Rslt == 255)
			{
                Def.GameState = 3;
                Def.WhosWin = 4;
				Debug.Log("다 죽었슈~");
			}
		}
		
	}

    private void TouchControl()
    {
        int count = Input.touchCount;
        for (int i = 0; i < count; i++)
        {
            Touch t = Input.GetTouch(i);

            Vector2 pos = Camera.main.ScreenToWorldPoint(t.position);
            // Only touches that begin this frame count, so a finger held down triggers at most
            // once.
            if (t.phase == TouchPhase.Began)
            {
                // Each player's button is a 1.12-unit box along the bottom, centred near x = -6,
                // -2, 2 and 6 in world space. Player one is the leftmost.
                if (pos.x >= -6.56f && pos.x <=  -5.44f  && pos.y >= -5.11f && pos.y <= -3.9900002f)     // P1
                {
                    // Only a car in state 1 reacts. Once it is set to 2, further taps in its box
                    // do nothing. Any player's brake stops the shared engine loop.
                    if (FindObjectOfType<Chicken1PMain>().GetState() == 1)
                    {
                        FindObjectOfType<Chicken1PMain>().SetState(2);
                        FindObjectOfType<ChickenSound>().PlayBrake();
                        audio.Stop();
                    }
                }
                if (pos.x >= -2.56f && pos.x <= -1.44f && pos.y >= -5.11f && pos.y <= -3.9900002f)       // P2
                {
                    if (FindObjectOfType<Chicken2PMain>().GetState() == 1)
                    {
                        FindObjectOfType<Chicken2PMain>().SetState(2);
                        FindObjectOfType<ChickenSound>().PlayBrake();
                        audio.Stop();
                    }
                }
                if (pos.x >= 1.44f && pos.x <= 2.56f && pos.y >= -5.11f && pos.y <= -3.9900002f)         // P3
                {
                    if (FindObjectOfType<Chicken3PMain>().GetState() == 1)
                    {
                        FindObjectOfType<Chicken3PMain>().SetState(2);
                        FindObjectOfType<ChickenSound>().PlayBrake();
                        audio.Stop();
                    }
                    
                    
                }
                if (pos.x >= 5.44f && pos.x <= 6.56f && pos.y >= -5.11f && pos.y <= -3.9900002f)         // P4
                {
                    if (FindObjectOfType<Chicken4PMain>().GetState() == 1)
                    {
                        FindObjectOfType<Chicken4PMain>().SetState(2);
                        FindObjectOfType<ChickenSound>().PlayBrake();
                        audio.Stop();
                    }
                    
                    
                }
            }
        }

        // While Def.DebugMode is 0, the same four boxes also accept a left mouse click, with the
        // same state-1 check.
        if (Def.DebugMode == 0)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

                if (pos.x >= -6.56f && pos.x <= -5.44f && pos.y >= -5.11f && pos.y <= -3.9900002f)     // P1
                {
                    if (FindObjectOfType<Chicken1PMain>().GetState() == 1)
                    {
                        FindObjectOfType<Chicken1PMain>().SetState(2);
                        FindObjectOfType<ChickenSound>().PlayBrake();
                        audio.Stop();
                    }
                }
                if (pos.x >= -2.56f && pos.x <= -1.44f && pos.y >= -5.11f && pos.y <= -3.9900002f)       // P2
                {
                    if (FindObjectOfType<Chicken2PMain>().GetState() == 1)
                    {
                        FindObjectOfType<Chicken2PMain>().SetState(2);
                        FindObjectOfType<ChickenSound>().PlayBrake();
                        audio.Stop();
                    }
                }
                if (pos.x >= 1.44f && pos.x <= 2.56f && pos.y >= -5.11f && pos.y <= -3.9900002f)         // P3
                {
                    if (FindObjectOfType<Chicken3PMain>().GetState() == 1)
                    {
                        FindObjectOfType<Chicken3PMain>().SetState(2);
                        FindObjectOfType<ChickenSound>().PlayBrake();
                        audio.Stop();
                    }
                    
                    
                }
                if (pos.x >= 5.44f && pos.x <= 6.56f && pos.y >= -5.11f && pos.y <= -3.9900002f)         // P4
                {
                    if (FindObjectOfType<Chicken4PMain>().GetState() == 1)
                    {
                        FindObjectOfType<Chicken4PMain>().SetState(2);
                        FindObjectOfType<ChickenSound>().PlayBrake();
                        audio.Stop();
                    }
                    
                    
                }




            }

        }
        
    }



    /// <summary>
    /// Loads and spawns the background prefab for Def.BgNo 0-11 from the Resources assets bg01 to
    /// bg12. Any other value spawns no background.
    /// </summary>
    public void SelectBG()
    {
        if (Def.BgNo == 0)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg01", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 1)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg02", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 2)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg03", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 3)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg04", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 4)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg05", typeof(GameObject))) as GameObject;
        }
       else if (Def.BgNo == 5)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg06", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 6)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg07", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 7)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg08", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 8)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg09", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 9)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg10", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 10)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg11", typeof(GameObject))) as GameObject;
        }
        else if (Def.BgNo == 11)
        {
            GameObject BG1 = Instantiate(Resources.Load("bg12", typeof(GameObject))) as GameObject;
        }
    }



}
