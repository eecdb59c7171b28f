using UnityEngine;
using System.Collections;

public class HealthPack : MonoBehaviour
{
	public int lifeRestored;
	public float healthPackRespawnTime;
	
	public AudioClip  clip1;
	public AudioClip  clip2;
	
	/// <summary>
	/// These are defaults; values set in the inspector are serialized over them.
	/// </summary>
	public HealthPack()
	{ // default values; the fields can be changed in the unity editor.
		lifeRestored = 50;
		healthPackRespawnTime = 20;
	}
	
	void OnTriggerEnter(Collider  hit)
	{
		if (hit.CompareTag("Player1"))
		{
			if (Player1Health.health < Player1Health.fullHealth) //only take it when they are not on full health.
			{
				// Health is capped at fullHealth: at 80, a 50 pack gives 100, not 130.
				if (Player1Health.health + lifeRestored > Player1Health.fullHealth) 
					Player1Health.health = Player1Health.fullHealth;
				else
					Player1Health.health += lifeRestored;
				AudioSource.PlayClipAtPoint(clip1, gameObject.transform.position);
				// The pack is hidden and its collider disabled, so it can't trigger again until it
				// respawns.
				StartCoroutine(healthDespawn());
			}
			// This logs on every touch, including touches at full health where nothing is taken.
			Debug.Log("+" + lifeRestored + " Health: " + Player1Health.health);
		}
		
		if (hit.CompareTag("Player2"))
		{
			
			if (Player2Health.health < Player2Health.fullHealth) //only take it when they are not on full health.
			{
				if (Player2Health.health + lifeRestored > Player2Health.fullHealth) 
					Player2Health.health = Player2Health.fullHealth;
				else
					Player2Health.health += lifeRestored;
				AudioSource.PlayClipAtPoint(clip2, gameObject.transform.position);
				StartCoroutine(healthDespawn());
			}
			
			Debug.Log("+" + lifeRestored + " Health: " + Player2Health.health);
		}
	}
	
	/// <summary>
	/// Hides the pack, then waits for healthRespawn to finish.
	/// </summary>
	IEnumerator healthDespawn()
	{
		renderer.enabled = false; //turn the renderer off
		collider.enabled = false; //turn the collider off.
		yield return StartCoroutine("healthRespawn"); // once you have picked it up then it will subsequently lead you to hit the code below to make it respawn.
	}
	
	IEnumerator healthRespawn()
	{
		// The wait is in seconds; the default is 20.
		yield return new WaitForSeconds(healthPackRespawnTime);
		renderer.enabled = true;
		collider.enabled = true;
	}
	
}
