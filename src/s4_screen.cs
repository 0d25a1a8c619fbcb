/*
 * Plays a crane screen: at Start it resets counters, hides bo1 to bo3, shows an ad, and moves the
 * crane in. When the crane arrives, after1 makes box1 draggable with a scale effect. end plays
 * "play20", bounces "next" into view and moves the crane off to the left. down1 advances the door
 * through "Box" frames using the static counter x, which starts at 0 here.
 */
using UnityEngine;

public class s4_screen : MonoBehaviour
{
	public static int x=0;
	GameObject door;
	// Use this for initialization
	void Start ()
	{
		// Sets the static Drag.num1 to 1 before any box gets a Drag component.
		Drag.num1 = 1;
		x = 0;
		door = GameObject.Find ("door");
		
		iTween.MoveTo(GameObject.Find ("crane"),iTween.Hash("x", -1.99f,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","after1","oncompletetarget",this.gameObject));
		
		// Alpha 0 makes these sprites fully transparent while keeping them in the scene.
		GameObject.Find("bo1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find("bo2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find("bo3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		
		// The ad is requested once per scene load, at Start.
		TsAdsManager.ShowUnityAd();
	}
	
	void end()
	{
		GameObject.Find ("Main").SendMessage ("play20");
		iTween.MoveTo(GameObject.Find ("next"),iTween.Hash("y",0,"speed",2.6f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","aa","oncompletetarget",this.gameObject));
		// Moves the crane out to x -9.99 at the same speed it came in.
		iTween.MoveTo(GameObject.Find ("crane"),iTween.Hash("x",-9.99f,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","11212after1","oncompletetarget",this.gameObject));
	}
	
	void after1()
	{
		// Only box1 becomes draggable on this screen.
		GameObject.Find("box1").AddComponent<Drag> ();
		GameObject.Find("box1").AddComponent<ScaleBtnEffect>();
		
		
	}
	void end1()
	{
		iTween.Resume(GameObject.Find ("tire1"));
		iTween.Resume(GameObject.Find ("tire2"));
		door.SetActive(false);
		iTween.MoveTo(GameObject.Find ("truck"),iTween.Hash("x", 9.308327f,"speed",2.6f,"easetype",iTween.EaseType.linear,"oncomplete","after2","oncompletetarget",this.gameObject));
	}
	
	void after2()
	{
		iTween.MoveTo(GameObject.Find ("next"),iTween.Hash("y",0,"speed",2.6f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","aa","oncompletetarget",this.gameObject));
		GameObject.Find ("Main").SendMessage ("play20");
	}
	
	
	
	void aaaafter1()
	{
		GameObject.Find("box").AddComponent<tk2dButton> ();
		GameObject.Find("box").AddComponent<ScaleBtnEffect>();
		GameObject.Find("box").GetComponent<tk2dButton> ().targetObject = GameObject.Find ("Main");
		GameObject.Find("box").GetComponent<tk2dButton> ().ActionDown = "down1";
	}
	
	void down1()
	{
		// Because x starts at 0, the first tap shows "Box 1". The fifth tap shows "Box 5" and
		// removes the button, tween and scale effect.
		x++;		
		if (x != 6)
		{
			GameObject.Find ("Main").SendMessage("play6");
			door.GetComponent<tk2dSprite> ().SetSprite (door.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Box " + x));
			if (x == 5)
			{
				Destroy (door.GetComponent<tk2dButton> ());
				iTween.Stop(door);
				Destroy (door.GetComponent<ScaleBtnEffect> ());
			}
		}
	}
	
	void next(){
		// Loads the next scene by build index.
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
