/// <summary>
/// Picks TitleKind[0] for Korean and TitleKind[1] otherwise, then pulses the scale between 1.0 and
/// 1.2 at 0.005 per frame.
/// </summary>
public class TitleLang : UnityEngine.MonoBehaviour
{
	public UnityEngine.Sprite[] TitleKind;
	float Size;
	int Flag;


	void Start ()
	{
		
		if (Def.Language == (int)Def.NUMBER.LANGUAGE_KOR) {
			GetComponent<UnityEngine.SpriteRenderer>().sprite = TitleKind[0];
		}
		else{
			GetComponent<UnityEngine.SpriteRenderer>().sprite = TitleKind[1];
		}
		Size = 1.2f;
		Flag = (int)Def.NUMBER.TIMER_FIRST;
	}

	void Update ()
	{
		// Size starts at the 1.2 limit, so the first frame grows it to 1.205 and switches straight
		// to shrinking.
		if (Flag == (int)Def.NUMBER.TIMER_FIRST) {
			Size += 0.005f;
			if (Size > 1.2f) {
				Flag = 1;
			}
		} else if (Flag == 1) {
			Size -= 0.005f;
			if (Size < 1.0f) {
				Flag = (int)Def.NUMBER.TIMER_FIRST;
			}
		}
		transform.localScale = new UnityEngine.Vector3(Size,Size,0);
	}
}
