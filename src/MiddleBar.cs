/*
 * Scrolls this object down 0.15 units per frame and snaps it back to y 0 after about five steps,
 * giving a looping motion until StopBar freezes it in place.
 */
using UnityEngine;

public class MiddleBar : MonoBehaviour {

    private float yoff;

    private int Flag;


	void Start () 
    {      
        yoff = 0.0f;
        Flag = 1;
	}

    // 스탑
    public void StopBar()
    {
        Flag = 0;
    }
	
	
	void Update () 
    {
        if (Flag == 1)
        {
            yoff -= 0.15f;
                    
            if(yoff <= -0.75f)
            {
                yoff = 0.0f;            
            }
            transform.position = new Vector3(0.0f, yoff, 0.0f);
        }
	}
}
