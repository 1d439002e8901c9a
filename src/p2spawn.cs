/*
 * Spawns player 2's objects in a loop. The Respawn coroutine takes a random prefab from enemies
 * and places the spawner at x 3, 5 or 7 (±0.3), chosen by count mod 3. It gives the prefab a
 * random z tilt of up to ±60 degrees and raises p2cnt.count. It then waits a random 1 to 2
 * seconds. Update copies that count and stops the coroutine once it exceeds 39.
 */
using UnityEngine;
using System.Collections;

//ボールの出現を制御
public class p2spawn : MonoBehaviour {

	[System.NonSerialized]
	public float shotDelay;
	public GameObject[] enemies;

	int count;
	
	// Use this for initialization
	void Start () {
		// A float bound selects the float overload, giving a delay anywhere from 1 to 2 seconds.
		shotDelay = Random.Range(1, 2.0f);
		StartCoroutine("Respawn");
		
	}
	void Update () {
		// The coroutine uses this copy, so lane choice reflects the count from the latest Update.
		count = FindObjectOfType<p2cnt> ().count;
		if (count > 39) {
			StopCoroutine("Respawn");
		}
		
	}
	IEnumerator Respawn(){
		while (true) {
			int enemyIndex = Random.Range (0, enemies.Length);
			// e.g. counts 0, 1, 2, 3 give lanes near 3, 5, 7, 3.
			if (count % 3 == 0) {
				transform.position = new Vector3 (3f + Random.Range(-0.3f, 0.3f), transform.position.y, transform.position.z);
			}
			else if (count % 3 == 1) {
				transform.position = new Vector3 (5f + Random.Range(-0.3f, 0.3f), transform.position.y, transform.position.z);
			}
			else if (count % 3 == 2) {
				transform.position = new Vector3 (7f + Random.Range(-0.3f, 0.3f), transform.position.y, transform.position.z);
			}
			float angle = Random.Range (-60.0f,60.0f);
			Instantiate (enemies [enemyIndex], transform.position, Quaternion.Euler (0, 0, angle));
			FindObjectOfType<p2cnt> ().count++;
			yield return new WaitForSeconds (shotDelay);
			shotDelay = Random.Range (1, 2.0f);
		}
	}
	
}
