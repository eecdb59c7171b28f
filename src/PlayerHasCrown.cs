using UnityEngine;

public class PlayerHasCrown : MonoBehaviour {

	public GameObject player1;
	public GameObject player2;
	public Vector3 middlePosition;
	
	void Start()
	{
		// saving King Of The Hill's original position so that it knows where to go when no one is at the KOTHArea.
		middlePosition = transform.position;
	}

	// Update is called once per frame
	void Update () {

		// Follows whichever player is the lone occupant, rechecked every frame.
		if (ControlKingArea.givePointsP1)
		{  //if player 1 has the control
			// The player's position is copied first, so the 0.41 offset adds to the player's
			// height, not the crown's.
			transform.position = player1.transform.position;
			float yPosition = transform.position.y + 0.41f;  // 0.41 is stand to make him fly above the player dude's head.
			Vector3	myPos = transform.position;
			myPos.y = yPosition;
			transform.position = myPos;
		}
		else if (ControlKingArea.givePointsP2)
		{  // if player 2 has the control
			transform.position = player2.transform.position;
			float yPosition = transform.position.y + 0.41f;
			Vector3	myPos = transform.position;  // used because you cannot just modify the y direction without modifying the others(x and z).
			myPos.y = yPosition;
			transform.position = myPos;  // so I had to rebind the value back to it's transform.position
		}
		else
		{  // then player 1 and player 2 has no control back to original state.
			transform.position = middlePosition;
		}
	
	}
}
