using UnityEngine;
using System.Collections;

/// <summary>
/// Trigger on the central area. A player holding it alone loses pointsPerSecond from their timer
/// each second. The first timer to reach zero wins and loads level 2.
/// </summary>
public class ControlKingArea : MonoBehaviour {
	
	static public int p1Time;
	static public int p2Time;
	static public int numberOfPlayersInArea = 0;	
	static public bool givePointsP1 = false;
	static public bool givePointsP2 = false;
	
	static public bool winP1 = false;
	static public bool winP2 = false;
	
	public bool p1InKingArea = false;
	public bool p2InKingArea = false;
	
	public float pointsPerSecond = 1;
	private bool countingDown = false;
	
	public GameObject crown;
	
	// Use this for initialization
	void Start () {
		// The statics outlive scene loads, so they must be reset here for each new round.
		p1Time = 1500;
		p2Time = 1500;
		winP1 = winP2 = false;
		givePointsP1 = givePointsP2 = false;
		p1InKingArea = p2InKingArea = false;
		
		numberOfPlayersInArea = 0;
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{	
		//Player 1 is in area and player 2 is not
		if ((p1InKingArea) && (!p2InKingArea))
		{
			// Only a lone occupant gains; both inside or nobody inside freezes both timers.
			givePointsP1 = true;
			givePointsP2 = false;
		}
		else if ((!p1InKingArea) && (p2InKingArea))
		{
			givePointsP2 = true;
			givePointsP1 = false;
		}
		else
		{
			givePointsP1 = givePointsP2 = false;
		}
		
		if (p1Time <= 0)
		{
			Debug.Log("Player 1 Wins");
			// The win flag is set before the load so the next scene can read it.
			winP1 = true;
			Application.LoadLevel(2);
		}
		
		if (p2Time <= 0)
		{
			Debug.Log("Player 2 Wins");
			winP2 = true;
			Application.LoadLevel(2);
		}
		
	}
	
	void OnTriggerEnter(Collider hit)
	{
		//increase amount of players in area
		if (hit.CompareTag("Player1"))
		{
			numberOfPlayersInArea++;
			p1InKingArea = true;
		}
		if (hit.CompareTag("Player2"))
		{
			numberOfPlayersInArea++;
			p2InKingArea = true;
		}
		
		Debug.Log("Player Enter - #of Players in Area: " + numberOfPlayersInArea);
		
	}
	
	/// <summary>
	/// This runs every physics step for each collider inside; controlKingArea subtracts only when
	/// no other call of it is still in its one-second wait.
	/// </summary>
	IEnumerator OnTriggerStay(Collider hit)
	{
		if (givePointsP1)
			yield return StartCoroutine("controlKingArea");
		if (givePointsP2)
			yield return StartCoroutine("controlKingArea");
	}
	
	void OnTriggerExit(Collider hit)
	{
		if (hit.CompareTag("Player1"))
		{
			numberOfPlayersInArea--;
			p1InKingArea = false;
		}
		if (hit.CompareTag("Player2"))
		{
			numberOfPlayersInArea--;
			p2InKingArea = false;
		}
		
		Debug.Log("Player Exit - #of Players in Area: " + numberOfPlayersInArea);
	}
	
	public IEnumerator controlKingArea()
	{
		if (countingDown)
			yield break;
		countingDown = true;
		if (givePointsP1)
			p1Time = (int)(p1Time - pointsPerSecond);
		if (givePointsP2)
			p2Time = (int)(p2Time - pointsPerSecond);
		
		yield return new WaitForSeconds(1);
		countingDown = false;
		
	}
	
}
