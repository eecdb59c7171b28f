/*
 * Shows a "How to Play" panel while showInstructions is true. Releasing the mouse over this
 * object's collider sets the flag, and pressing M while the panel is showing clears it. Start
 * fixes the two text styles, and OnGUI redraws the panel on every GUI pass from the flag alone.
 */
using UnityEngine;

public class GoToInstructions : MonoBehaviour 
{
	public bool showInstructions;
	public GUIStyle style; //Used for design of the main menu text
	public GUIStyle style2;

	void Start () //Called on the first time slice
	{
		showInstructions = false;
		// Start overwrites the inspector-assigned styles: style becomes green body text and style2
		// red heading text, both 20 points.
		this.style.fontSize = 20;
		style.normal.textColor = Color.green;
		this.style2.fontSize = 20;
		style2.normal.textColor = Color.red;
	}

	void Update () //Called once per time slice
	{
		// Because showInstructions is checked too, M does nothing here while the panel is closed.
		if(Input.GetKeyDown("m") && showInstructions) //exit instructions
		{
			showInstructions = false;
		}
	}

	void OnMouseUp() //what to draw given show instructions
	{
		showInstructions = true; //If they want to see the instructions...
	}

	void OnGUI() 
	{
		if(showInstructions) //draw and fill in text for the instructions menu
		{
			// Every box is half the screen wide and high and starts a quarter of the way in. Only
			// the vertical offset changes, so on an 800x600 screen the panel sits at x 200, y 140.
			// This first box has empty text and the default skin, which draws the backdrop behind
			// the styled lines.
			GUI.Box(new Rect(Screen.width/4, Screen.height/4 - 10, Screen.width/2, Screen.height/2), string.Empty);
			GUI.Box(new Rect(Screen.width/4, Screen.height/4 - 10, Screen.width/2, Screen.height/2), "How to Play", style2);
			GUI.Box(new Rect(Screen.width/4, Screen.height/4 + 20, Screen.width/2, Screen.height/2), "Objective: Control the middle until you reach 0 points.", style);
			GUI.Box(new Rect(Screen.width/4, Screen.height/4 + 40, Screen.width/2, Screen.height/2), "Upon Death: 150 points will get added to your score.", style);
			GUI.Box(new Rect(Screen.width/4, Screen.height/4 + 70, Screen.width/2, Screen.height/2), "Controls - Player 1", style2);
			// The extra 10 pixels indent the control lines under each heading.
			GUI.Box(new Rect(Screen.width/4 + 10, Screen.height/4 + 90, Screen.width/2, Screen.height/2), "A: rotate left. D: rotate right.", style);
			GUI.Box(new Rect(Screen.width/4 + 10, Screen.height/4 + 110, Screen.width/2, Screen.height/2), "W: Move forward. S: Move backwards.", style);
			GUI.Box(new Rect(Screen.width/4 + 10, Screen.height/4 + 130, Screen.width/2, Screen.height/2), "Q: Shoot gun", style);
			GUI.Box(new Rect(Screen.width/4, Screen.height/4 + 160, Screen.width/2, Screen.height/2), "Controls - Player 2", style2);
			GUI.Box(new Rect(Screen.width/4 + 10, Screen.height/4 + 180, Screen.width/2, Screen.height/2), "Left Arrow: rotate left. Right Arrow: rotate right.", style);
			GUI.Box(new Rect(Screen.width/4 + 10, Screen.height/4 + 200, Screen.width/2, Screen.height/2), "Up Arror: Move forward. DownArror: Move backwards.", style);
			GUI.Box(new Rect(Screen.width/4 + 10, Screen.height/4 + 220, Screen.width/2, Screen.height/2), "Spacebar: Shoot gun", style);
			GUI.Box(new Rect(Screen.width/4, Screen.height/4 + 250, Screen.width/2, Screen.height/2), "Return to Menu, Press: M", style2);
		}
	}
}
