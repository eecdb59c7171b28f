/*
 * Keeps player 1's health in static fields that other scripts change, and tints the player by
 * health. On death it respawns the player and adds a time penalty to player 1's king-area timer.
 */
using UnityEngine;

public class Player1Health : MonoBehaviour
{
	static public int numDeathsP1 = 0;
	
	Vector3 playerPosition;
	public GameObject respawnPosition;
	public GameObject playerDeath;
	public GameObject player;
	public int deathPenalty = 150;
	
	static public int fullHealth = 100;
	static public int health = fullHealth;
	public float healthBarLengthBG;
	public float healthBarLengthFG;
	
	public Texture healthTextureBG;
	public Texture healthTextureFG;
	
	void Start()
	{
		health = fullHealth;
		numDeathsP1 = 0;
	}
	
	void  Update()
	{
		// Colour changes only when health equals one of these values; other values keep the last
		// colour.
		if (health == fullHealth)
		{
			renderer.material.color = Color.green;
		}
		if (health == 75)
		{
			renderer.material.color = Color.yellow;
		}
		if (health == 50)
		{
			renderer.material.color = new Color(1f, 0.5f, 0f, 1f);
		}
		if (health == 25)
		{
			renderer.material.color = Color.red;
		}
		
		if (health == 0)
		{
			playerPosition = transform.position;
			Instantiate(playerDeath, playerPosition, Quaternion.identity);
			transform.position = respawnPosition.transform.position;
			health = fullHealth; //resets health
			// The penalty pushes the timer back up, capped at 1500: 1400 plus 150 gives 1500,
			// while 1200 gives 1350.
			if ((ControlKingArea.p1Time + deathPenalty) > 1500)
				ControlKingArea.p1Time = 1500; //sets max King Area controlling time to 1500 seconds.
			else
				ControlKingArea.p1Time += deathPenalty;
			numDeathsP1++;
		}
	}
	
	void OnGUI()
	{
		if (Level3D.camera3D)
		{
			// The background bar is fullHealth pixels wide and the foreground bar is health pixels
			// wide.
			GUI.DrawTexture(new Rect(10,10,fullHealth,20), healthTextureBG, ScaleMode.ScaleAndCrop, true, 10.0f );
			GUI.DrawTexture(new Rect(10,10,health,20), healthTextureFG, ScaleMode.ScaleAndCrop, true, 10.0f );
		}
	}
}
