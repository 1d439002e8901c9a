/*
 * Slides the gauge along x at 0.0375 × 30 = 1.125 world units per second, turning when its local x
 * passes -0.5 or 0.5. It stays frozen while MoveControl(false) is in effect. GetGPosition scales
 * local x by 3.5, giving roughly -1.75 to 1.75.
 */
using UnityEngine;

public class p1gauge : MonoBehaviour {
    private int direction;
    private bool GoStop;
    // Use this for initialization
    void Start () {
        direction = 0;
        MoveControl(true);
    }
    public void MoveControl(bool flag)
    {
        GoStop = flag;
    }
    // Update is called once per frame
    void Update () {
        if (GoStop)
        {
            if (direction == 0)
            {
                transform.position += new Vector3(-0.0375f, 0f, 0f) * Time.deltaTime * 30;
                if (transform.localPosition.x < -0.5)
                {
                    direction = 1;
                }
            }
            else
            {
                transform.position += new Vector3(0.0375f, 0f, 0f) * Time.deltaTime * 30;
                if (transform.localPosition.x > 0.5)
                {
                    direction = 0;
                }
            }
        }
    }

    public float GetGPosition()
    {
        return (transform.localPosition.x * 3.5f); 
    }
}
