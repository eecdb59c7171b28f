using UnityEngine;

public class ReturnToMenu : MonoBehaviour 
{
	void Update () //Called once per time slice
	{
		if(Input.GetKeyDown("m"))
		{
			// Scene index 0 must be the main menu in the build settings.
			Application.LoadLevel(0); //return to the main menu
		}
	}
}
