using UnityEngine;

/// <summary>
/// Respawns the player with playerObject's tag at its matching Respawn tag when playerDead is set.
/// </summary>
public class CreatePlayer : MonoBehaviour 
{
	public GameObject playerObject; //Member Variables
	
	public bool playerDead;
	
	void Update () //Called once per time slice
	{
		if(playerDead && playerObject.tag == "Player1") //Respawn player 1 at a specific location for respawning
		{
			// Clones the existing tagged object, so the copy keeps its current state; Respawn1
			// must exist or this throws.
			Instantiate(GameObject.FindWithTag("Player1"), GameObject.FindWithTag("Respawn1").transform.position, Quaternion.identity);
			playerIsAlive();

		}
		if(playerDead && playerObject.tag == "Player2") //Respawn player 2 at a specific location for respawning
		{
			Instantiate(GameObject.FindWithTag("Player2"), GameObject.FindWithTag("Respawn2").transform.position, Quaternion.identity);
			// Both branches can run in one frame only if the first did not clear playerDead first;
			// it does, so at most one respawns.
			playerIsAlive();
		}
	}
	public void playerIsAlive()
	{
		this.playerDead = false; //False denotes not dead
	}
	public void playerIsDead()
	{
		this.playerDead = true; //True denotes they are dead
	}

}
