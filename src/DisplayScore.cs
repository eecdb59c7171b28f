using UnityEngine;

public class DisplayScore : MonoBehaviour {
	
	void OnGUI()
	{
		GUI.Label(new Rect(130, 5, 100, 20), "Player 1: ");
		// Screen.width >> 1 is half the screen width, so player 2's labels start at the middle.
		GUI.Label(new Rect(130+55, 5, 100, 20), "" + ControlKingArea.p1Time);
		GUI.Label(new Rect((Screen.width >> 1) + 130, 5, 100, 20), "Player 2: ");
		GUI.Label(new Rect((Screen.width >> 1) + 130 + 55, 5, 100, 20), "" + ControlKingArea.p2Time);
	}
}
