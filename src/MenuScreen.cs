using UnityEngine;

//Script used to control the visual representation of the title text 

public class MenuScreen : MonoBehaviour 
{
	/// <summary>
	/// Mouse events need a collider on this object.
	/// </summary>
	void OnMouseEnter() 
	{
		this.renderer.material.color = Color.green; //hover over gives off a green collor
	}

	void OnMouseExit() 
	{
		this.renderer.material.color = Color.white;
	}

	void OnMouseUp () 
	{
		// Scene index 0 is the main menu.
		Application.LoadLevel(0); //Load the main level upon mouse click
	}
}
