using UnityEngine;

/// <summary>
/// Pitcher: a tap or click on the left half throws a random prefab from enemies.
/// </summary>
public class Spawner : MonoBehaviour {

	[System.NonSerialized]
	public float shotDelay;
	public GameObject[] enemies;

	// Use this for initialization
	void Start () {
		shotDelay = Random.Range(0.1f, 1.0f);
	}
	
	// Update is called once per frame
	void Update () {

		// Escape returns to the menu only during play and removes the banner ad.
		if(Input.GetKeyDown(KeyCode.Escape) && Def.GameState==2){
			UnityEngine.SceneManagement.SceneManager.LoadScene("mainmenu");
			AdMob gameObj = FindObjectOfType<AdMob>();
			gameObj.GetComponent<AdMob>().BannerUpAddOff();
		}

		// The mouse counts only when DebugMode is 0, so a tap that is also reported as a click
		// throws once.
		if(Def.DebugMode == 0 && Input.GetMouseButtonDown(0) ){
			Vector2 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(touchPosition.x<0){
				Throw();
			}
		}

		int touchNum = Input.touchCount;
		for (int i = 0; i < touchNum; i++){
			
			Touch t = Input.GetTouch(i);
			Vector2 touchPosition = Camera.main.ScreenToWorldPoint(t.position);
			if(t.phase == TouchPhase.Began){
				if(touchPosition.x<0){
					Throw();
				}
			}
			
		}
	}

	void Throw(){
		// Random.Range with ints excludes the upper bound, so every index is valid; enemies must
		// be non-empty.
		int select = Random.Range(0, enemies.Length);
		transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);
		Instantiate(enemies[select], transform.position, transform.rotation);
	}

}
