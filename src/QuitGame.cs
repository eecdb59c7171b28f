using UnityEngine;

public class QuitGame : MonoBehaviour 
{
	void OnMouseUp () 
	{
		// Has no effect in the editor or web player.
		Application.Quit (); //Used to quit the game by simpling exiting application
	}
}
