using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(new Vector3(0,0,5));
		// From 5 degrees, 15005 degrees at 200 per second takes about 75 seconds.
		iTween.RotateTo(gameObject,iTween.Hash("z",-15000f, "speed", 200f, "easeType", iTween.EaseType.linear, "Looptype",iTween.LoopType.pingPong));
	}
	// Update is called once per frame
	void Update () {
	
	}
}
