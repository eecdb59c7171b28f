/*
 * Draws the end-of-match summary from static counters kept by ControlKingArea and the health and
 * gun scripts: a winner tag, deaths, shots fired and accuracy for each player, with player 1 in a
 * column at a quarter of the screen width and player 2 at half.
 */
using UnityEngine;

public class DisplayWinScreen : MonoBehaviour {

	void OnGUI()
	{
		GUI.Label(new Rect(Screen.width / 3, 80, 100, 20), "Summary");
		
		if (ControlKingArea.winP1)
			GUI.Label(new Rect(Screen.width/4, 105, 100, 20), "Player 1 : Winner");
		else
			GUI.Label(new Rect(Screen.width/4, 105, 100, 20), "Player 1");
		GUI.Label(new Rect(Screen.width/4, 130, 100, 20), "" + Player1Health.numDeathsP1 + " : Deaths");
		GUI.Label(new Rect(Screen.width/4, 155, 100, 20), "" + Player1GunFire.shotsFiredP1 + " : Shots Fired");
		
		// Accuracy is hits times 100 divided by shots in integer division, so 3 hits from 4 shots
		// shows 75%; the zero-shot branch avoids dividing by zero.
		if (Player1GunFire.shotsFiredP1 == 0)
			GUI.Label(new Rect(Screen.width/4, 180, 100, 20), "" + Player1GunFire.shotsHitP1*100 + "% : Accuracy");
		else
			GUI.Label(new Rect(Screen.width/4, 180, 100, 20), "" + Player1GunFire.shotsHitP1*100/Player1GunFire.shotsFiredP1 + "% : Accuracy");
		
		if (ControlKingArea.winP2)
			GUI.Label(new Rect(Screen.width/2, 105, 100, 20), "Player 2: Winner");
		else
			GUI.Label(new Rect(Screen.width/2, 105, 100, 20), "Player 2: ");
		GUI.Label(new Rect(Screen.width/2, 130, 100, 20), "" + Player2Health.numDeathsP2 + " : Deaths");
		GUI.Label(new Rect(Screen.width/2, 155, 100, 20), "" + Player2GunFire.shotsFiredP2 + " : Shots Fired");
		
		if (Player2GunFire.shotsFiredP2 == 0)
			GUI.Label(new Rect(Screen.width/2, 180, 100, 20), "" + Player2GunFire.shotsHitP2*100 + "% : Accuracy");
		else
			GUI.Label(new Rect(Screen.width/2, 180, 100, 20), "" + Player2GunFire.shotsHitP2*100/Player2GunFire.shotsFiredP2 + "% : Accuracy");
		
	}
}
