/*
 * Ends or advances a level when this object's 2D trigger touches named colliders. Touching "Col",
 * "col22" or "Toper" stops the moving scene tweens, disables the Right and Left buttons and slides
 * the Replay and Skip buttons in. Touching "NextC" slides the Next button in, parks Slimachine at
 * a fixed local position and plays the star2 particles and the yee2 sound.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	void OnTriggerEnter2D(Collider2D other){
		
		Debug.Log (other.name);
		// other.name is the name of the collider's GameObject, so both tests compare the same kind
		// of name.
		if (other.name == "Col" || other.gameObject.name=="col22"){
			
			Debug.Log ("Trigger ");
			iTween.MoveTo (GameObject.Find ("ReplayBtn"), iTween.Hash ("x", 0.85f, "y", 5.996628f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
			
			iTween.MoveTo (GameObject.Find ("SkipBtn"), iTween.Hash ("x", -0.75f, "y", 5.996628f, "delay", 0.1f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
			// Stopping these tweens freezes the scrolling scene at the point of the hit.
			iTween.Stop(GameObject.Find("Slimachine"));
			
			
			iTween.Stop(GameObject.Find("M1"));
			iTween.Stop(GameObject.Find("Machine"));
			iTween.Stop(GameObject.Find("Bg1"));
			GameObject.Find ("Right").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find ("Left").GetComponent<tk2dButton>().enabled=false;
			
		}
		
		if (other.gameObject.name == "Toper") {
			
			Debug.Log ("Topper ");
			iTween.Stop (GameObject.Find ("Slimachine"));
			iTween.Stop (GameObject.Find ("M1"));
			iTween.Stop (GameObject.Find ("Machine"));
			iTween.Stop (GameObject.Find ("Bg1"));
			GameObject.Find("Right").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find("Left").GetComponent<tk2dButton>().enabled=false;
			iTween.MoveTo (GameObject.Find ("SkipBtn"), iTween.Hash ("x", -0.75f, "y", 5.996628f, "delay", 0.1f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
			
			iTween.MoveTo (GameObject.Find ("ReplayBtn"), iTween.Hash ("x", 0.85f, "y", 5.996628f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
			
			
        
		}
		
		
		if (other.gameObject.name == "NextC") {
			Debug.Log ("Trigger ");
			
			iTween.MoveTo (GameObject.Find ("NextBtn"), iTween.Hash ("x", 3.41f, "y", 5.21f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
			
			iTween.Stop (GameObject.Find ("Slimachine"));
			GameObject.Find ("Slimachine").transform.localPosition = new Vector3 (0, 0.36f, 0);
			Debug.Log ("Trigger ");
			// Raises star2's sorting order to 35 so its particles draw in front of lower-ordered
			// sprites.
			GameObject.Find ("star2").GetComponent<Renderer> ().sortingOrder = 35;
			GameObject.Find ("star2").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("yee2").GetComponent<AudioSource>().Play();
			
		}
		
		
	}

	// Update is called once per frame
	void Update () {
	}
}
