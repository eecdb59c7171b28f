using UnityEngine;

/// <summary>
/// This guarantees audio has an AudioSource to play in Awake.
/// </summary>
[RequireComponent(typeof(AudioSource))]

public class Music : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		audio.Play();
	}
	
}
