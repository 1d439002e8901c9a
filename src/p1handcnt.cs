using UnityEngine;

/// <summary>
/// Swaps the hand sprite by index; hand_kind must be a valid index into hand.
/// </summary>
public class p1handcnt : MonoBehaviour {
    public Sprite[] hand;
	// Use this for initialization
	void Start () {
	}
    public void SetHand(int hand_kind)
    {
        // An index outside the hand array throws.
        this.GetComponent<SpriteRenderer>().sprite = hand[hand_kind];
    }
    // Update is called once per frame
    void Update () {
		
	}
}
