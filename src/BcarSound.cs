/*
 * Plays the goal clip at 0.7 volume and the ball-trap clip at full volume through this object's
 * AudioSource.
 */
using UnityEngine;

public class BcarSound : MonoBehaviour
{

		public AudioClip Goal;
		public AudioClip BallTrap;
	
		public void PlayGoal ()
		{
				GetComponent<AudioSource> ().PlayOneShot (Goal, 0.7f);
		}

		public void PlayBallTrap ()
		{
				GetComponent<AudioSource> ().PlayOneShot (BallTrap, 1);
		}
		void Start ()
		{
		   
		}
	    
		// Update is called once per frame
		void Update ()
		{
		   
		}
}
