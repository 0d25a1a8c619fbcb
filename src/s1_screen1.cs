/*
 * Runs a box-tapping step. Start slides the box in and shows an interstitial, and after1 then
 * makes it a tk2dButton that sends down1 to Main. Each press plays play6 on Main and shows the
 * next numbered box sprite, and the fifth frame removes the button and drops next into view.
 */
using UnityEngine;

public class s1_screen1 : MonoBehaviour {
	/// <summary>
	/// The box's frame number is 1 at Start, so presses show Box 2 through Box 5.
	/// </summary>
	int x;
	GameObject box;
	// Use this for initialization
	void Start () {
		x = 1;
        iTween.MoveTo(GameObject.Find("box"), iTween.Hash("x", -2.223921f, "speed", 2.6f, "easetype", iTween.EaseType.linear, "oncomplete", "after1", "oncompletetarget", gameObject));
		box = GameObject.Find("box");
		TsAdsManager.ShowAdmobInterstitial();	
	}
	void after1(){
        // The button is added only after the slide completes, so the box can't be pressed while it
        // is moving.
        GameObject.Find("box").AddComponent<tk2dButton>();
        GameObject.Find("box").AddComponent<ScaleBtnEffect>();
        GameObject.Find("box").GetComponent<tk2dButton>().targetObject = GameObject.Find("Main");
        GameObject.Find("box").GetComponent<tk2dButton>().ActionDown = "down1";
	}
	void down1(){

		x++;
		if(x != 6){
		   GameObject.Find("Main").SendMessage("play6",null);
			box.GetComponent<tk2dSprite>().SetSprite(box.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Box "+x));
			if(x == 5){
				// Removing the button and stopping its tweens at the last frame ends pressing, and
				// it leaves the sprite at its last frame.
				Destroy(box.GetComponent<tk2dButton>());
				iTween.Stop(box);
				Destroy(box.GetComponent<ScaleBtnEffect>());
				
				iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 0 , "speed", 2.6f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "aa", "oncompletetarget", gameObject));
			}
			
		}
	}
    void next() {
        Application.LoadLevel(Application.loadedLevel + 1);
        TsAdsManager.InitializeAdmobInterstitial();
    }
	// Update is called once per frame
	void Update () {
	
	}
	
	
}
