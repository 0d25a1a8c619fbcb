/*
 * Runs one catch round: "char" slides in, twenty items fall one by one, and after the last drop
 * the score decides which buttons bounce in. Start launches itemsStart, which builds and releases
 * the items on its own timeline, while left, right and stop steer "char" with iTween moves.
 */
using UnityEngine;
using System.Collections;

public class s5_game : MonoBehaviour {
	/// <summary>
	/// Static, so Start resets it on each load of the scene; itemsStart reads it for the outcome.
	/// </summary>
	public static int score=0;
	float cont;
	bool nowPlay;
	GameObject temp;
	float posx;
	int xc=1;
	int r1;
	// Use this for initialization
	void Start () {
		score = 0;
		iTween.MoveTo (GameObject.Find ("char"), iTween.Hash ("x", -0.3f, "speed", 5f, "easetype",
		                                                      iTween.EaseType.linear, "oncomplete", "after1", "oncompletetarget", gameObject));
		StartCoroutine (itemsStart ());

	}
	IEnumerator itemsStart(){

		posx=Random.Range (-3.2f,3.3f);
		GameObject.Find ("i1").transform.position=new Vector3(posx,4.5f,0);
		// Clones i1 nineteen times as i2 to i20 so the release loop can find each by name; integer
		// Random.Range excludes the top, so r1 is 1 to 9.
		for(int i=1;i<20;i++){

			posx=Random.Range (-2.5f,2.5f);
			r1=Random.Range(1,10);
			temp= Instantiate (GameObject.Find ("i1"),new Vector3(posx,4.5f,0), Quaternion.identity)as GameObject;
		
			temp.name="i"+(i+1);
			temp.GetComponent<tk2dSprite>().SetSprite(temp.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("items "+r1));
			temp.transform.parent=GameObject.Find("Items").transform;
		}
		// Each item stays kinematic until its turn, one every 1.2 s, so i20 drops 24 s after this
		// loop starts.
		for(int i=1;i<21;i++){
			yield return new WaitForSeconds(1.2f);
			GameObject.Find("i"+i).GetComponent<Rigidbody2D>().isKinematic=false;
		}
		yield return new WaitForSeconds(5f);
		ext_buttons_gone ();
		// Over 10 means at least 11 of the 20 items; otherwise replay and skip appear instead.
		if (score > 10) {
			GameObject.Find ("Main").SendMessage ("play20");
			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 0f, "speed", 5f, "easetype",iTween.EaseType.easeOutBounce ));
				
		} else {
			iTween.MoveTo (GameObject.Find ("replay"), iTween.Hash ("y", 0f, "speed", 5f, "easetype",iTween.EaseType.easeOutBounce ));
			iTween.MoveTo (GameObject.Find ("skip"), iTween.Hash ("y", 0f, "speed", 5f, "easetype",iTween.EaseType.easeOutBounce ));		}

	}

	void ext_buttons_gone(){
		iTween.MoveTo (GameObject.Find ("left"), iTween.Hash ("x", 	-10f, "speed", 5f, "easetype",iTween.EaseType.easeOutBounce ));
		iTween.MoveTo (GameObject.Find ("right"), iTween.Hash ("x", 10f, "speed", 5f, "easetype",iTween.EaseType.easeOutBounce ));
	}

	void after1(){
		nowPlay = true;
	}
	void left(){
		iTween.MoveTo (GameObject.Find ("char"), iTween.Hash ("x", -3.93f, "speed", 5f, "easetype",
		                                                      iTween.EaseType.linear));
	}
	void stop(){
		iTween.Stop (GameObject.Find ("char"));
	}
	void right(){
		
		iTween.MoveTo (GameObject.Find ("char"), iTween.Hash ("x", 3.93f, "speed", 5f, "easetype",
		                                                      iTween.EaseType.linear));
	}
	void restart(){
		Application.LoadLevel (Application.loadedLevelName);
	}
	void next(){
		Application.LoadLevel (Application.loadedLevel +1);
		
	}
	// Update is called once per frame
	void Update () {

	}
}
