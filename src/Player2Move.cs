using UnityEngine;

[RequireComponent(typeof(CharacterController))] //Mandatory components for the movement

public class Player2Move : MonoBehaviour //Self explanatory member variables
{
	public float speed = 3f;
	public float rotateSpeed = 5f;
	
	// Update is called once per frame
	void Update () //Called once per time slice
	{
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		// Rotation is per frame with no deltaTime, so turn rate depends on frame rate.
		transform.Rotate(0, Input.GetAxis("HorizontalP2") * rotateSpeed, 0);
		//controls for the player 2, forward, back, left, and right. Using the speed as a cosntant to multiply motion by
		Vector3 forward = transform.TransformDirection(Vector3.forward); 
		float curSpeed = speed * Input.GetAxis("VerticalP2"); 

		// SimpleMove takes units per second and applies gravity itself, unlike the rotation above.
		controller.SimpleMove(forward * curSpeed);
	}
}
