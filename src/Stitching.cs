/*
 * Runs a stitching minigame scene. Start tints the backgrounds from GameManager.color and hides
 * the dot, OK button and second bar, then either slides in the intro dialog or, when
 * GameManager.ok is set, starts play at once. Play then runs through a chain of callbacks: btnal
 * waits in backBox and enables OK, letsGo slides the dialog away, gamest brings in the bar and
 * arrows, and working starts the scrolling and the bouncing Slimachine, whose tween names dotCre
 * as its completion callback. The remaining methods are message targets that move the machine or
 * change scene.
 */
using UnityEngine;
using System.Collections;

public class Stitching : MonoBehaviour {
	public GameObject hit;

	/// <summary>
	/// Holds the latest dot clone only; each new dot overwrites it.
	/// </summary>
	private GameObject temp;
	/// <summary>
	/// Maps colour 1 to 6 onto fixed RGB tints given in 0 to 255 steps; 2 gives (51, 191, 110)/255,
	/// and any other value keeps white.
	/// </summary>
	void change_color(){

		int x = GameManager.Instance.color;

		Color cl = new Color (1, 1, 1, 1);

		if (x == 1) {
			cl = new Color (1, 0, 0, 1);
		}

		if (x == 2) {
			cl = new Color (51.0f/255.0f, 191.0f/255.0f, 110.0f/255.0f, 1);
		}

		if (x == 3) {
			cl = new Color (83.0f/255.0f, 80.0f/255.0f, 231.0f/255.0f, 1);
		}

		if (x == 4) {
			cl = new Color (150.0f/255.0f, 22.0f/255.0f, 231.0f/255.0f, 1);
		}

		if (x == 5) {
			cl = new Color (1, 142.0f/255.0f, 0, 1);
		}

		if (x == 6) {
			cl = new Color (242.0f/255.0f, 129.0f/255.0f, 1, 1);
		}


		set_color (cl);
	}

	void set_color(Color cl){
		GameObject.Find ("Bgx").GetComponent<tk2dSprite>().color=cl;
		GameObject.Find ("Bg3").GetComponent<tk2dSprite>().color=cl;
		GameObject.Find ("Bg2").GetComponent<tk2dSprite>().color=cl;
	}

	void Start () {

		change_color ();

		GameObject.Find ("Dot").GetComponent<tk2dSprite>().color= new Color(1,1,1,0);
		GameObject.Find ("OkBtn").GetComponent<tk2dSprite>().color= new Color(1,1,1,0);
		GameObject.Find ("Bar2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		// OK stays hidden and disabled until backBox, two seconds after the dialog arrives.
		GameObject.Find ("OkBtn").GetComponent<tk2dButton> ().enabled = false;
		if (GameManager.Instance.ok != true) {
			// iTween calls btnal on this object when the dialog finishes its one-second slide.
			iTween.MoveTo (GameObject.Find ("DialogBox"), iTween.Hash ("x",-0.23f, "y", 5.91f, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "btnal", "oncompletetarget", this.gameObject));
		}else{
			gamest ();
		}

	
	}

	void btnal(){
		

		StartCoroutine (backBox ());
		
	}

	IEnumerator backBox()
	{

		yield return new WaitForSeconds(2);
		GameObject.Find ("OkBtn").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("OkBtn").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("OkBtn").AddComponent<ScaleBtnEffect> ();
	}
	/// <summary>
	/// OK is disabled before the dialog slides away so a second press can't start the chain again;
	/// iTween then calls gamest.
	/// </summary>
	void letsGo(){
		GameObject.Find ("OkBtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("DialogBox"), iTween.Hash ("x", 11.66f, "y", 8.63f, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "gamest", "oncompletetarget", this.gameObject));
	}

	void gamest(){
		iTween.MoveTo (GameObject.Find ("Bar1"), iTween.Hash ("x",-4.04f, "y", 6.97f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("Right"), iTween.Hash ("x", 3.60f, "y", 4.65f, "easetype", iTween.EaseType.easeOutElastic));
		// Only the Left tween has an oncomplete, so working runs once, when Left arrives.
		iTween.MoveTo (GameObject.Find ("Left"), iTween.Hash ("x",-3.60f, "y", 4.65f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "working", "oncompletetarget", this.gameObject));
	}

	void working(){
		GameObject.Find ("Bar2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		// Bg1 scrolls to local y 16 over 70 s and M1 moves over 65 s; CollisionScript stops both
		// on a hit.
		iTween.MoveTo (GameObject.Find ("Bg1"), iTween.Hash ("y",16f, "time", 70.0f, "delay", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("M1"), iTween.Hash ("x",-4.02f, "y", 10.69f, "time", 65.0f, "delay", 5f, "islocal", true, "easetype", iTween.EaseType.linear));
		// A 0.1 s ping-pong bounce with dotCre as its oncomplete on this object.
		iTween.MoveTo (GameObject.Find ("Slimachine"), iTween.Hash ("x", 0f, "y", 0.096344f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "oncomplete", "dotCre", "oncompletetarget", this.gameObject));

		// bounceAgain starts the same bounce after 4 s, replacing the running tween on Slimachine.
		StartCoroutine (bounceAgain ());
	}
	void dotCre(){
		temp = Instantiate (GameObject.Find ("Dot"), GameObject.Find ("Dot").transform.position, Quaternion.identity) as GameObject;
		// Parenting to Bg1 makes each dot scroll with the background, leaving a trail of stitches.
		temp.transform.parent = GameObject.Find ("Bg1").transform;
		temp.GetComponent<tk2dSprite>().color= new Color(1,1,1,1);
	}

	IEnumerator bounceAgain()
	{
		yield return new WaitForSeconds(4);
		iTween.MoveTo (GameObject.Find ("Slimachine"), iTween.Hash ("x", 0f, "y", 0.096344f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "oncomplete", "dotCre", "oncompletetarget", this.gameObject));

	}

	IEnumerator dotLoop()
	{
		yield return new WaitForSeconds(0.1f);
		temp = Instantiate (GameObject.Find ("Dot"), GameObject.Find ("Dot").transform.position, Quaternion.identity) as GameObject;
		temp.transform.parent = GameObject.Find ("Bg1").transform;
		temp.GetComponent<tk2dSprite>().color= new Color(1,1,1,1);
		StartCoroutine (dotLoop ());

	}
	void rightBtn(){
		// Machine slides toward local x 0.76 here, or -1.4 in leftBtn, over 5 s; stop halts it.
		iTween.MoveTo (GameObject.Find ("Machine"), iTween.Hash ("x", 0.76f, "islocal", true, "time", 5.0f, "easetype", iTween.EaseType.linear));
	}

	void leftBtn(){
		iTween.MoveTo (GameObject.Find ("Machine"), iTween.Hash ("x",-1.4f, "islocal", true, "time", 5.0f, "easetype", iTween.EaseType.linear));

	}

	void stop(){
		iTween.Stop (GameObject.Find ("Machine"));
	}

	void replayBtn(){
		// LoadLevel takes effect at the end of the frame, so ok is already true when the reloaded
		// Start runs and the dialog is skipped.
		Application.LoadLevel (Application.loadedLevelName);
		GameManager.Instance.ok = true;
	}
	void skipBtn(){
		// Clearing ok makes the next scene show its intro; skip and next both load the following
		// build index.
		GameManager.Instance.ok = false;
		Application.LoadLevel (Application.loadedLevel+1);
	}
	void nextScene(){
		GameManager.Instance.ok = false;
		Application.LoadLevel (Application.loadedLevel+1);
	}

	void Update () {
	
	}
}
