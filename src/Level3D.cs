using UnityEngine;

// Script used to determine which dimension is being accessed

public class Level3D : MonoBehaviour 
{
	[HideInInspector] //hidden in inspector
	public static bool camera3D;
	
	void Start() //Init
	{	
		camera3D = false;
	}
	
	void OnMouseUp()
	{
		// Mirror of Level2D: selecting 3D clears the 2D flag.
		Level2D.camera2D = false;
		camera3D = true; //Show the Main menu has selected the 3d dimension...
	}
}
