using UnityEngine;

/// <summary>
/// Empty; the balls detect the goal by this object's name "GoalCheck".
/// </summary>
public class GoalCheck : MonoBehaviour {
    // Use this for initialization
    void Start () {
    }
    // Update is called once per frame
    void Update () {
    }
}
