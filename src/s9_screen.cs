/*
 * Sets up a finishing step for six shoe sprites: they and their st1 to st6 overlays take the color
 * saved in GameManager, shoe1 is made draggable, and an interstitial ad is shown on start.
 * box_close and end2 run a two-stage box animation through iTween oncomplete callbacks, and end3
 * then plays a sound through Main and bounces the next button in. next loads the following scene
 * and sets up the next interstitial.
 */
using UnityEngine;

public class s9_screen : MonoBehaviour {
	Color tint;
	int once=2;
	// Use this for initialization
	void Start () {
	
		// Drag.num1 here and Drag.tint in set_color are static Drag fields set before shoe1 gets
		// its Drag component.
		Drag.num1=1;
		GameObject.Find ("shoe1").AddComponent<Drag> ();
		GameObject.Find ("shoe1").AddComponent<ScaleBtnEffect> ();
		// Hides st1 to st6 at once; set_color later repeats alpha 0 with the tint color.
		for(int i=1;i<7;i++)
		GameObject.Find ("st"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		change_color ();
        TsAdsManager.ShowAdmobInterstitial();
    }
	void change_color(){
		int x = GameManager.Instance.color;
		Color cl = new Color (1, 1, 1, 1);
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
		
	    tint=cl;
		for(int i=1;i<7;i++){
		GameObject.Find ("shoe"+i).GetComponent<tk2dSprite>().color=cl;	
		// st1..st6 take the tint at alpha 0, so they stay hidden. Drag.tint hands the same tint to
		// Drag.
		GameObject.Find ("st"+i).GetComponent<tk2dSprite>().color=new Color(tint.r,tint.g,tint.b,0);}
		Drag.tint = tint;
	}
	void box_close(){
		// box11 takes longest, 1.1 s against 1 s and 0.9 s, so end2 runs only after all three
		// boxes are down.
		iTween.MoveTo (GameObject.Find ("box11"), iTween.Hash("y",-0.5f , "time",1.1f 
		                                                      ,"easetype", iTween.EaseType.linear
		                                                      , "oncomplete", "end2", "oncompletetarget",gameObject));
		iTween.MoveTo (GameObject.Find ("box21"), iTween.Hash("y",-0.5f , "time",1f 
		                                                      ,"easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("box31"), iTween.Hash("y",-0.5f , "time",0.9f 
		                                                      ,"easetype", iTween.EaseType.linear));
	}
	void end2(){
		// Order -1 sends the first boxes behind, and 14 brings boxaa1 to boxaa3 in front before
		// they move onto the boxa marker positions.
		GameObject.Find("box11").GetComponent<Renderer>().sortingOrder=-1;
		GameObject.Find("box21").GetComponent<Renderer>().sortingOrder=-1;
		GameObject.Find("box31").GetComponent<Renderer>().sortingOrder=-1;
		GameObject.Find("boxaa1").GetComponent<Renderer>().sortingOrder=14;
		GameObject.Find("boxaa2").GetComponent<Renderer>().sortingOrder=14;
		GameObject.Find("boxaa3").GetComponent<Renderer>().sortingOrder=14;
		iTween.MoveTo (GameObject.Find ("boxaa1"), iTween.Hash("position",GameObject.Find("boxa1").transform.position
		                                                       ,"time",1.4f,"easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("boxaa2"), iTween.Hash("position",GameObject.Find("boxa2").transform.position
			                                                       ,"time",1.5f,"easetype", iTween.EaseType.linear));
		// boxaa3 is slowest at 1.6 s, so end3 fires only after all three have arrived.
		iTween.MoveTo (GameObject.Find ("boxaa3"), iTween.Hash("position",GameObject.Find("boxa3").transform.position
		               ,"time",1.6f,"easetype", iTween.EaseType.linear,"oncomplete", "end3", "oncompletetarget",gameObject));

	}
	void end3(){

		GameObject.Find ("Main").SendMessage ("play20");
			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 0, "speed", 2.6f, 
			                                                      "easetype",iTween.EaseType.easeOutBounce,"oncomplete","aa","oncompletetarget",this.gameObject));
		      
	}

	void Update () {
		if(GameObject.Find("chk").transform.childCount==0 && once==1){
			once=10;
			GameObject.Find("Main").SendMessage("play20");
			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 0, "speed", 2.6f, 
			                                                      "easetype",iTween.EaseType.easeOutBounce,"oncomplete","aa","oncompletetarget",this.gameObject));
			
		}
	}

	void next(){

		Application.LoadLevel (Application.loadedLevel + 1);
        // LoadLevel switches scenes at the end of the frame, so this call still runs and prepares
        // the next interstitial.
        TsAdsManager.InitializeAdmobInterstitial();
    }
}
