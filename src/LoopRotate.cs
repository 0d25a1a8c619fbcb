/*
 * Spins the object endlessly about z, tweening toward -1080 degrees at 130 degrees per second and
 * restarting each loop.
 */
using UnityEngine;

public class LoopRotate : MonoBehaviour {
	void Start () {
				gameObject.transform.Rotate (new Vector3 (0, 0, 0));
				iTween.RotateTo (gameObject, iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 130.0f, "easeType", iTween.EaseType.linear));
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
