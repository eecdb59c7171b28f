using UnityEngine;

public class TitleColor : MonoBehaviour 
{
	void Start () //Called on first tiem slice
	{
		// Colour set once; later hover scripts on the same object would replace it.
		this.renderer.material.color = new Color(0.45f, 0.75f, 1.0f); //default color of title of menu
	}
}
