/*
 * Holds a wall at y 6 until ChickenMain calls SetMove(1), then lowers it 0.2 units per frame. Once
 * it drops below y 4.4 it is pinned there, all four cars are set to state 1, the MiddleBar is
 * stopped and State becomes 2. After that, Update does nothing more, so the release happens only
 * once.
 */
using UnityEngine;

public class WallCnt : MonoBehaviour {

    private int State;


	// Use this for initialization
	void Start () 
    {
        State = 0;
        transform.position = new Vector3(0.0f, 6.0f, 0.0f);
	}

    public void SetMove(int _State)
    {
        State = _State;
    }
	
    
	// Update is called once per frame
	void Update ()
    {
        switch (State)
        {
            case 0:
                break;
            case 1:                
                transform.position -= new Vector3(0.0f, 0.2f, 0.0f);                
                
                if (transform.position.y < 4.4f)
                {
                    transform.position = new Vector3(0.0f, 4.4f, 0.0f);
                    FindObjectOfType<Chicken1PMain>().SetState(1);
                    FindObjectOfType<Chicken2PMain>().SetState(1);
                    FindObjectOfType<Chicken3PMain>().SetState(1);
                    FindObjectOfType<Chicken4PMain>().SetState(1);
                    FindObjectOfType<MiddleBar>().StopBar();
                    State = 2;
                }
                break;

            case 2:
                break;
        }
	}
}
