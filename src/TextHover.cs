using UnityEngine;

public class TextHover : MonoBehaviour 
{
	/// <summary>
	/// Needs a collider to receive mouse events.
	/// </summary>
	void OnMouseEnter() //Used to change the color upon mouse hover
	{
		this.renderer.material.color = Color.green;
	}
	
	void OnMouseExit() //when mouse is no longer over the text
	{
		this.renderer.material.color = Color.white;
	}
}
