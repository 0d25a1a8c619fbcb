using UnityEngine;

public class AccelerometerInput : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Only x readings in (10, 51) rotate the object, by that many degrees per frame.
		if (Input.acceleration.x < 51) 
		{
						if (Input.acceleration.x > 10) {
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
