using UnityEngine;

public class LoadLevel1 : MonoBehaviour 
{
	void OnMouseUp() //when the mouse is pressed
	{
		// Scene index 1 must be the level in the build settings; the view flags carry over as
		// statics.
		Application.LoadLevel(1); //Load this level...
	}
}
