using UnityEngine;
using System.Collections;

/// <summary>
/// Player 2's hitscan beam weapon; one shot per space press, gated by canFire and drawn briefly
/// with a LineRenderer.
/// </summary>
public class Player2GunFire : MonoBehaviour 
{
	public Transform projectile; //member variables
	public float fireRate = 0.25f;
	public float showBeamLength = 0.1f; //How long does the beam appear
	public bool canFire = true; //Used to determine if it can fire 
	public bool showGunBeam = false; //Used for showing the gun beam effect
	public AudioClip clip;
	/// <summary>
	/// Statics are shared by every instance and reset in Start, so they count only since the last
	/// scene load.
	/// </summary>
	public static int shotsFiredP2 = 0;
	public static int shotsHitP2 = 0; //number of shots fired and hit by player 2

	void Start() //Init
	{
		// Added at runtime, so the object must not already carry a LineRenderer; Update fetches
		// this one each frame.
		LineRenderer lineRenderer = (LineRenderer)this.gameObject.AddComponent(typeof(LineRenderer));
		lineRenderer.SetWidth(0.07f, 0.07f);
		lineRenderer.renderer.material.color = Color.blue;
		shotsFiredP2 = 0; 
	    shotsHitP2 = 0;
	}

	void Update () //Called once per time slice
	{
		// Length 10 is only for the debug line; it is normalized before being used as the beam
		// end.
		Vector3 raycastForward = transform.TransformDirection(Vector3.forward * 10);
		RaycastHit raycastHit;
		raycastHit = new RaycastHit();
		LineRenderer lineRender = (LineRenderer)GetComponent(typeof(LineRenderer));
		// Excludes layer 8 from the raycast, so colliders on that layer never stop the beam.
		int layerMask = ~(1 << 8);
		Debug.DrawLine (this.transform.position, raycastForward + this.transform.position);
		if(!showGunBeam) //when to enable and disable renderer
		{
			lineRender.renderer.enabled = false;
		}
		if(Input.GetKeyDown("space") && canFire)
		{
		    AudioSource.PlayClipAtPoint(clip, this.transform.position);
		    shotsFiredP2++; //Increment number shots fired only when shot
			if(Physics.Raycast(this.transform.position, raycastForward, out raycastHit, 100000.0f, layerMask))
			{
				Instantiate(projectile, raycastHit.point, Quaternion.identity); //Where to fire projectile
				showGunBeam = true;
				lineRender.renderer.enabled = true; //enable the renderer when within fire
				lineRender.SetVertexCount ( 2 ); //Where the beam begins and ends
				lineRender.SetPosition(0, this.transform.position); //Start
				raycastForward.Normalize();
				lineRender.SetPosition(1,  this.transform.position + raycastForward *  raycastHit.distance); //stops when hit something
				if(raycastHit.collider.gameObject.tag ==  "Player1")
				{
					// With full health 100 and 25 per hit, four hits reach exactly 0, which
					// Player1Health checks by equality.
					Player1Health.health -= 25;
					shotsHitP2++; //If the shot hit, then player 2 has hit the other player...
				}
			}
			// Both timers start even on a miss, so a missed shot still locks firing for fireRate
			// seconds.
			StartCoroutine(gunController());
			StartCoroutine(gunBeamController());
		}
	}

	public IEnumerator gunController() //Will be able to fire after time slice
	{
		yield return StartCoroutine("fireGun");
	}

	public IEnumerator fireGun() //Wwill fire after time slice
	{
		// While false, Update ignores space; at 0.25 this allows at most four shots per second.
		canFire = false;
		yield return new WaitForSeconds(fireRate);
		canFire = true;
	}

	public IEnumerator gunBeamController()
	{
		yield return StartCoroutine("showGunBeamValue");
	}

	public IEnumerator showGunBeamValue()
	{
		yield return new WaitForSeconds(showBeamLength);
		showGunBeam = false;
	}
}
