/// <summary>
/// Pulses the scale between 2.2 and about 2.3 at 0.0005 per frame, so each half of the cycle takes
/// roughly 200 frames.
/// </summary>
public class TitleBG : UnityEngine.MonoBehaviour
{

	float Size;
	int Flag;

	void Start ()
	{
		Size = 2.2f;
		Flag = (int)Def.NUMBER.TIMER_FIRST;
	}

	void Update ()
	{
		if (Flag == (int)Def.NUMBER.TIMER_FIRST) {
			Size += 0.0005f;
			if (Size > 2.3f) {
				Flag = 1;
			}
		} else if (Flag == 1) {
			Size -= 0.0005f;
			if (Size < 2.2f) {
				Flag = (int)Def.NUMBER.TIMER_FIRST;
			}
		}
		transform.localScale = new UnityEngine.Vector3(Size,Size,0);
	}
}
