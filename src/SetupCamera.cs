using UnityEngine;

//Script used to setup which cameras are visible at what time

public class SetupCamera : MonoBehaviour { //Member cameras
	
	public Camera mainCamera;
	public Camera player1Camera;
	public Camera player2Camera;
	public GameObject scoreText; //Member game objects
	public GameObject menuText; //Member game objects related to the gui texts, used to hide them
	public Texture divideTexture; //3rd dimension divide texture used to as backdrop
	
	void Update () //Called once per time slice
	{
		// The 3D view uses the two player cameras; the 2D view uses only the main camera.
		mainCamera.enabled = !Level3D.camera3D;
		// If neither flag is set, both player cameras and the main camera are enabled together.
		player1Camera.enabled = !Level2D.camera2D;
		player2Camera.enabled = !Level2D.camera2D; //Enable/disable cameras according to which dimension you are in
		// Score and menu text only show in the 2D view.
		scoreText.active = !Level3D.camera3D; //Used to set active/disable game objects text boxes to show or hide them
		menuText.active = !Level3D.camera3D;
	}

	void OnGUI() 
	{
		if(Level3D.camera3D) //only in 3rd dimension...
		{
			//Draw a small bar in the middle of the two...
			GUI.DrawTexture(new Rect(Screen.width/2 - 1, 0, 2, Screen.height), divideTexture, ScaleMode.ScaleAndCrop, true, 10.0F);
		}
	}
}
