/*
 * Drives a two-shoe tracing step: a chosen color tints the leather and shoe sprites, then a pencil
 * traces the right shoe, then the left, along iTween paths. The steps chain through iTween
 * oncomplete callbacks and GameObject.Find lookups by name, so renames such as "pencil" to
 * "pencil2" decide which object each later step moves. The field one counts the pass: on the first
 * pass a new pencil is brought in after the left trace, and on the second the traced shoe pieces
 * slide away and the next button appears.
 */
using UnityEngine;

public class s6_cut : MonoBehaviour {
	public GameObject objp;
	Color tint;
	/// <summary>
	/// 1 during the first pass and set to 2 by afterMove100; being public, its starting value can
	/// be set in the Inspector.
	/// </summary>
	public int one=1;
	// Use this for initialization
	void Start () {
		GameObject.Find ("str1").GetComponent<Renderer> ().sortingOrder = 30;
		GameObject.Find ("str2").GetComponent<Renderer> ().sortingOrder = 30;
		GameObject.Find ("outl").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("outr").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("shoel").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("shoer").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
	}
	void select(int x){
		change_color(x);
		// leather1's 3 s move ends in after1, which centers objp and brings the pencil in;
		// after_pencil then makes the pencil draggable.
		iTween.MoveTo(GameObject.Find("leather1"),iTween.Hash("x",0f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","after1","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("bundles"),iTween.Hash("x",10f,"time",1f,"easetype",iTween.EaseType.easeInBounce));
		
	}
	void after1(){
		objp.transform.position=new Vector3(0f,objp.transform.position.y,0);
		iTween.MoveTo(GameObject.Find("pencil"),iTween.Hash("x",0f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","after_pencil","oncompletetarget",gameObject));
	}
	void after_pencil(){
		GameObject.Find ("pencil").AddComponent<Drag> ();
		GameObject.Find ("pencil").AddComponent<ScaleBtnEffect> ();
	}
	/// <summary>
	/// Stores the code in GameManager so later scenes can recolor with the same table. Codes 1 to 6
	/// map to fixed colors, e.g. 2 gives (51, 191, 110)/255, about (0.20, 0.75, 0.43); any other
	/// code leaves white.
	/// </summary>
	void change_color(int x){
		GameManager.Instance.color = x;
		Color cl=new Color(1,1,1,1);
		if (x == 1) {
			cl = new Color (1f, 0f, 0f, 1f);
		}
		if (x == 2) {
			cl = new Color (51f/255f, 191f/255f, 110f/255f, 1f);
		}
		if (x == 3) {
			cl = new Color (83f/255f, 80f/255f, 231f/255f, 1f);
		}
		if (x == 4) {
			cl = new Color (150f/255f, 22f/255f, 231f/255f, 1f);
		}
		if (x == 5) {
			cl = new Color (255f/255f, 142f/255f, 0f, 1f);
		}
		if (x == 6) {
			cl = new Color (242f/255f, 129f/255f, 255f/255f, 1f);
	}
		set_color (cl);
	}
	void set_color(Color cl){

		GameObject.Find ("leather1").GetComponent<tk2dSprite>().color=cl;
		GameObject.Find ("leather2").GetComponent<tk2dSprite>().color=cl;
		GameObject.Find ("shoel").GetComponent<tk2dSprite>().color=cl;
		GameObject.Find ("shoer").GetComponent<tk2dSprite>().color=cl;
		GameObject.Find ("shoe1").GetComponent<tk2dSprite>().color=cl;
		GameObject.Find ("shoe2").GetComponent<tk2dSprite>().color=cl;
		GameObject.Find ("shoe3").GetComponent<tk2dSprite>().color=cl;
		GameObject.Find ("shoe4").GetComponent<tk2dSprite>().color=cl;
		GameObject.Find ("let").GetComponent<tk2dSprite>().color=cl;
		// shoel and shoer take the tint at alpha 0, so they stay hidden until move1 or move2
		// raises alpha to 1 using the saved tint.
		GameObject.Find ("shoel").GetComponent<tk2dSprite>().color=new Color(cl.r,cl.g,cl.b,0f);
		GameObject.Find ("shoer").GetComponent<tk2dSprite>().color=new Color(cl.r,cl.g,cl.b,0f);
			tint = cl;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void move1(){
			GameObject.Find("outr").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			GameObject.Find ("shoer").GetComponent<tk2dSprite>().color=new Color(tint.r,tint.g,tint.b,1);
			// Ends in afterMove1, which returns the pencil to (0, 1.698624); afterMove10 then
			// renames it "pencil2", the name move2 looks for.
			iTween.MoveTo(GameObject.Find("pencil"),iTween.Hash("path",iTweenPath.GetPath("shoe1"),"time",6f,"easetype",iTween.EaseType.linear,"oncomplete","afterMove1","oncompletetarget",this.gameObject));
					if (one == 2) {
						GameObject.Find ("leather1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
					}
		}
	void afterMove1(){
		GameObject.Find ("yee1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("str1").GetComponent<ParticleSystem> ().Play ();
		if (one == 2) {
			GameObject.Find("outr").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
			iTween.MoveTo (GameObject.Find ("shoer"),
			              iTween.Hash ("x", 8, "time", 2f, "easetype",iTween.EaseType.linear));
		}
		iTween.MoveTo(GameObject.Find("pencil"),iTween.Hash("x",0,"y",1.698624f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","afterMove10","oncompletetarget",this.gameObject));

	}
	void afterMove10(){
		GameObject.Find ("pencil").AddComponent<Drag> ();
		GameObject.Find ("pencil").AddComponent<ScaleBtnEffect> ();
		GameObject.Find ("pencil").name="pencil2";
	}
	void move2(){
		GameObject.Find ("shoel").GetComponent<tk2dSprite> ().color=new Color(tint.r,tint.g,tint.b,1); 
		GameObject.Find("outl").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		iTween.MoveTo(GameObject.Find("pencil2"),iTween.Hash("path",iTweenPath.GetPath("shoe2"),"time",6f,"easetype",iTween.EaseType.linear,"oncomplete","afterMove2","oncompletetarget",this.gameObject));
	}
	void afterMove2(){
		GameObject.Find ("yee1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("str2").GetComponent<ParticleSystem> ().Play ();

		if (one == 2) {
			GameObject.Find("outl").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
			iTween.MoveTo(GameObject.Find("shoel"),iTween.Hash("x",8,"time",2f,"easetype",iTween.EaseType.linear));
		}
		// In the first pass "pencil123" is renamed "pencil" and centered in this same call, while
		// the traced pencil still carries the name "pencil2".
		iTween.MoveTo(GameObject.Find("pencil2"),iTween.Hash("x",-10,"y",1.698624f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","afterMove100","oncompletetarget",this.gameObject));
		if (one == 1) {
			GameObject.Find ("pencil123").name="pencil";
		}
		if (one == 1) {
			iTween.MoveTo(GameObject.Find("pencil"),iTween.Hash("x",0,"y",1.698624f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","after_pencil","oncompletetarget",this.gameObject));
		}
	}
	void afterMove100(){

		// Renaming pencil2 to "pencilex" frees that name for the new pencil, which afterMove10
		// renames "pencil2" when its right-shoe trace ends.
		if (one == 1) {
			one=2;
			GameObject.Find ("pencil2").name="pencilex";
		} else {
		
			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 0, "speed", 2.6f, 
			                                                      "easetype",iTween.EaseType.easeOutBounce,"oncomplete","aa","oncompletetarget",this.gameObject));
		}
	}

	void next(){
		Application.LoadLevel (Application.loadedLevel + 1);
	
	}

}
