using UnityEngine;
using System.Collections;

/// <summary>
/// Player 1's hitscan gun on key q. It raycasts forward, draws a short red beam to the hit point
/// and takes 25 health from a target tagged Player2.
/// </summary>
public class Player1GunFire : MonoBehaviour {
	 static public int shotsFiredP1 = 0;
	 static public int shotsHitP1 = 0;
	
	 public Transform projectile;
	public float fireRate = 0.25f;
	public float showBeamLength = 0.1f;
	public bool canFire = true;
	public bool showGunBeam = false;
	
	public AudioClip clip;
	
	void Start()
	{
		//Gameobject -> LineRender, needed to show the laser beam effect.
		LineRenderer LR = gameObject.AddComponent(typeof(LineRenderer)) as LineRenderer;
		LR.SetWidth(0.07f,0.07f); // gives beam a thickness we can change it.
		LR.renderer.material.color = Color.red; // sets beam colour to red
		// The counters are static and survive scene loads, so they are reset each level; the
		// summary screen reads them.
		shotsFiredP1 = 0;
		shotsHitP1 = 0;
	}
	void Update()
	{
		// TransformDirection keeps length, so this vector is 10 long until it is normalised below.
		Vector3 gunBeam = transform.TransformDirection(Vector3.forward * 10); // generating the length of the beam.....
		RaycastHit hit = new RaycastHit(); // checking if the bullet hit something or just missed and carried on in space forever.
		LineRenderer LR = GetComponent(typeof(LineRenderer)) as LineRenderer; // the line renderer added in Start.
		int playerLayerMask = ~(1 << 8); // make raycast ignore layer 8.
		
		Debug.DrawLine(transform.position, gunBeam+transform.position);
		
		if (!showGunBeam)//checking if the gunBeam is showing.
	    {
			LR.enabled = false; //if false then it will not show.
		}
		
		if (Input.GetKeyDown("q") && canFire)//checks if q has been pressed
		{
			AudioSource.PlayClipAtPoint(clip, transform.position);
			// Every allowed press counts as a shot, hit or miss, which is what accuracy divides
			// by.
			shotsFiredP1++;
			if (Physics.Raycast (transform.position, gunBeam, out hit, 100000, playerLayerMask)) //casts a raycast in the direction that the gun is facing
			{
				Instantiate(projectile, hit.point, Quaternion.identity);
				showGunBeam = true;
				LR.enabled = true; //draws the line between the hit position and the gun.
				LR.SetVertexCount(2);
				LR.SetPosition(0,transform.position);
				// Normalised so the end lands on the hit point; unnormalised, length 10 times a
				// distance of 4 would draw out to 40.
				gunBeam.Normalize();//making the direction in a normal
				LR.SetPosition(1,transform.position + gunBeam*hit.distance);//setting the distance of the LaserBeam using direction so that it always faces in the correct direction.
				if (hit.collider.gameObject.tag == "Player2")
				{
					Player2Health.health -= 25; //if the player is hit with the bullet gun then it will lose this much health everytime you hit him
					// A hit counts only when the struck object is tagged Player2.
					shotsHitP1++;
				}
			}
			// Both start on every allowed press. canFire stays false for fireRate seconds, and the
			// beam hides after showBeamLength.
			StartCoroutine(gunController());
			StartCoroutine(gunBeamController());
		}
	}
	
	IEnumerator gunController() //used for only fireGun() method so that the gun can only be fired at set intervals instead of spamming.
	{
		yield return StartCoroutine("fireGun"); //starts co routine 
	}
	
	IEnumerator fireGun()//sets canfire variable to true or false so you cannot rapidfire the gun
	{
		canFire = false;//sets variables to false so that you cannot fire Q only once per fireRate Second
		yield return new WaitForSeconds(fireRate);//waits for fireRate seconds specific to this variable.
		canFire = true;//sets it to true so the gun can be fired again when q is pressed
	}
	
	IEnumerator gunBeamController()//used for only the showGunBeamValue() method so that it will be displayed for only a duration of time.
	{
		yield return StartCoroutine("showGunBeamValue");
	}
	
	IEnumerator showGunBeamValue() //used to show the beam gun effect for set seconds. (gunBeamController())
	{	
		yield return new WaitForSeconds(showBeamLength);
		showGunBeam = false; 
	}
}
