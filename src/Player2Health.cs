using UnityEngine;

public class Player2Health : MonoBehaviour 
{
	private Vector3 playerPosition; //member variables
	public GameObject respawnPosition;
	public GameObject playerDeath;
	public GameObject player;
	public int deathPenalty = 150;
	public float healthBarLengthBG;
	public float healthBarLengthFG;
	public Texture healthTextureBG;
	public Texture healthTextureFG;
	/// <summary>
	/// Static state is read by other scripts, so only one Player2Health should exist per scene.
	/// </summary>
	public static int numDeathsP2 = 0; //number of times player 2 has died
	[HideInInspector]
	public static int fullHealth = 100;
	[HideInInspector]
	public static int health = fullHealth;

	void Start() //Init
	{
		health = fullHealth;
		numDeathsP2 = 0;
	}

	void Update () //Called once per time slice
	{
		// Colours change only on exact values; health outside steps of 25 keeps the last colour.
		if(health == fullHealth) //All controls defined by the indicators based on health of player
		{
			this.renderer.material.color = Color.green;
		}
		if(health == 75)
		{
			this.renderer.material.color = Color.yellow;
		}
		if(health == 50)
		{
			this.renderer.material.color = new Color(1, 0.5f, 0, 1);
		}
		if(health == 25)
		{
			this.renderer.material.color = Color.red;
		}
		
		// Equality check: health that skips past 0 into negatives never triggers respawn.
		if(health == 0)
		{
			playerPosition = this.transform.position;
			Instantiate(playerDeath, playerPosition, Quaternion.identity);
			this.transform.position = respawnPosition.transform.position;
			health = fullHealth;
			// Score is capped at 1500; e.g. 1400 + 150 gives 1500, not 1550.
			if(ControlKingArea.p2Time + deathPenalty  > 1500)
			{
			  ControlKingArea.p2Time = 1500;
		    }
		    else
		    {
			    ControlKingArea.p2Time += deathPenalty;
			}
		    numDeathsP2++;
		}
	}

	void OnGUI()
	{
		if(Level3D.camera3D) //Draw the bars only when in the 3rd dimension
		{
			//draws the background and visual representation of the health points based on the texture provided
			GUI.DrawTexture(new Rect(Screen.width/2 + 10, 10, fullHealth, 20), healthTextureBG, ScaleMode.ScaleAndCrop, true, 10.0F);
			// Bar width is the health value in pixels, so 75 health draws 75 of the 100-pixel
			// background.
			GUI.DrawTexture(new Rect(Screen.width/2 + 10, 10, health, 20), healthTextureFG, ScaleMode.ScaleAndCrop, true, 10.0F);
		}	
	}
}
