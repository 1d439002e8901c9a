/// <summary>
/// Bobs its object at 0.05 units per frame between y -4 and -2. It also tilts the object around z
/// by the accumulated negative accelerometer x times speed. For non-Korean languages, Start moves
/// it to (11, 11).
/// </summary>
public class TitleHandControl : UnityEngine.MonoBehaviour
{
	public float speed = 5;
	UnityEngine.Vector3 dir = UnityEngine.Vector3.zero;
	UnityEngine.Vector3 pos = new UnityEngine.Vector3(0.0f, 0.05f, 0.0f);
	int flag;
	
	void Start ()
	{
		flag = 2;
		if (Def.Language != (int)Def.NUMBER.LANGUAGE_KOR) {
			transform.position = new UnityEngine.Vector3(11,11,0);
		}
	}

	void Update ()
	{
		dir.z -= UnityEngine.Input.acceleration.x;
		if (flag == 2) {
			transform.position += pos;
			if(transform.position.y > -2.0f){
				flag = 3;
			}
		}
		else if (flag == 3) {
			transform.position -= pos;
			if(transform.position.y < -4.0f){
				flag = 2;
			}
		}
		transform.rotation = UnityEngine.Quaternion.Euler(dir*speed);
	}
}
