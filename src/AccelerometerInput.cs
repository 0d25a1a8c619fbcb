using UnityEngine;

public class AccelerometerInput : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Readings are in g: only x in (0.1, 0.51) rotates the object, by that many degrees per frame.
		if (Input.acceleration.x < 0.51f) 
		{
						if (Input.acceleration.x > 0.1f) {
								transform.Rotate (0.0f, 0.0f, Input.acceleration.x);
						}
		}
		// Past 50 degrees the tilt step is done: the component removes itself so tilt1 is sent
		// just once.
		if (transform.eulerAngles.z > 50)
		{
						Debug.Log ("rukkkk");
						Destroy (gameObject.GetComponent<AccelerometerInput> ());
						GameObject.Find ("Ind").SetActive (false);
						GameObject.Find ("i3").SetActive (false);
						GameObject.Find ("Main").SendMessage ("tilt1");
				}
	}
}
