/*
 * Turns player 1 with the HorizontalP1 axis and drives it forward or back along its facing with
 * VerticalP1.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class Player1Move : MonoBehaviour {
	
	public float speed = 3.0f;
	public float rotateSpeed = 5.0f;
	
	void Update() {
		CharacterController controller = GetComponent(typeof(CharacterController)) as CharacterController;
		transform.Rotate(0,Input.GetAxis("HorizontalP1") * rotateSpeed, 0);	
		Vector3 forward = transform.TransformDirection(Vector3.forward); 		
		float curSpeed = speed * Input.GetAxis("VerticalP1");
		// SimpleMove takes speed per second and applies gravity.
		controller.SimpleMove(forward * curSpeed); 
	}
	
}
