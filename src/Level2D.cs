using UnityEngine;

// Script used to determine which dimension is being accessed

public class Level2D : MonoBehaviour 
{
	[HideInInspector] //Used to hide ths object in the inspector
	public static bool camera2D; //Boolean determing if camera2D has been chosen
	
	void Start() 
	{	
		// Resets on scene start because statics survive scene loads.
		camera2D = false; //Initialization
	}
	
	void OnMouseUp() //when the mouse is activated
	{
		// Clears the other flag so only one view mode is ever selected by clicking.
		camera2D = true; //Show that the Main menu has selected the 2d dimension...
		Level3D.camera3D = false;
	}
}
