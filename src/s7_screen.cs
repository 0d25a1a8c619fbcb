/*
 * Colors shoe1 and shoe2 from the code saved in GameManager, using the same six-entry table as the
 * cutting scene, and hides s1 and s2. Update watches "chk" and, once it has no children, plays a
 * sound through Main and bounces the next button in.
 */
using UnityEngine;

public class s7_screen : MonoBehaviour {
	int once=1;
	// Use this for initialization
	void Start () {
		GameObject.Find ("s1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find ("s2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		change_color ();
		}
	
	void select(int x){
		iTween.MoveTo(GameObject.Find("leather1"),iTween.Hash("x",0f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","after1","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("bundles"),iTween.Hash("x",10f,"time",1f,"easetype",iTween.EaseType.easeInBounce));
		
	}
	void change_color(){
		// Codes outside 1 to 6 leave both shoes white.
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
		
		GameObject.Find ("shoe1").GetComponent<tk2dSprite>().color=cl;
		GameObject.Find ("shoe2").GetComponent<tk2dSprite>().color=cl;
	}
	// Update is called once per frame
	void Update () {
		// once goes from 1 to 10 the first time chk is empty, so the sound and button move happen
		// a single time, not every frame.
		if(GameObject.Find("chk").transform.childCount==0 && once==1){
			once=10;
			GameObject.Find("Main").SendMessage("play20");
			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 0, "speed", 2.6f, 
			                                                      "easetype",iTween.EaseType.easeOutBounce,"oncomplete","aa","oncompletetarget",this.gameObject));
		
		}
		}
	void next(){
		Application.LoadLevel (Application.loadedLevel +1);
	}
}
