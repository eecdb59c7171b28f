/*
 * Draws both players' remaining king-area times from ControlKingArea's static counters, with
 * player 2's labels half a screen further right.
 */
using UnityEngine;

public class DisplayScore : MonoBehaviour {
	
	void OnGUI()
	{
		GUI.Label(new Rect(130, 5, 100, 20), "Player 1: ");
		GUI.Label(new Rect(130+55, 5, 100, 20), "" + ControlKingArea.p1Time);
		GUI.Label(new Rect(Screen.width/2 + 130, 5, 100, 20), "Player 2: ");
		GUI.Label(new Rect(Screen.width/2 + 130 + 55, 5, 100, 20), "" + ControlKingArea.p2Time);
	}
}
