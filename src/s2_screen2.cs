/*
 * Plays a truck delivery screen: the truck drives in, its tires stop, the door appears, and box1
 * to box3 become draggable with a jelly effect. Each down1 tap moves the door sprite on by one
 * "Box" frame. end1 drives the truck off and then bounces "next" into view. The tap count is kept
 * in a static x.
 */
using UnityEngine;

public class s2_screen2 : MonoBehaviour {
	
	/// <summary>
	/// Tap counter, reset to 1 at Start; its value picks the door frame.
	/// </summary>
	public static int x=0;
	GameObject door;
	// Use this for initialization
	void Start () {
		x= 1;
		iTween.MoveTo(GameObject.Find ("truck"),iTween.Hash("x", 1.3083262f,"speed",2.6f,"easetype",iTween.EaseType.linear,"oncomplete","after1","oncompletetarget",this.gameObject));
		door = GameObject.Find ("door");
		door.SetActive(false);
	}
	
	
	void after1()
	{
		iTween.Pause(GameObject.Find ("tire1"));
		iTween.Pause(GameObject.Find ("tire2"));
		door.SetActive(true);
		// Only box1, box2 and box3 get the drag and jelly components.
		for(int i=1;i<4;i++)
		{
			GameObject.Find("box"+i).AddComponent<Drag> ();
			GameObject.Find("box"+i).AddComponent<jelly_effect2>();
		}
		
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
		// Starting from 1, taps set frames "Box 2" to "Box 5". At 5 the button, tween and scale
		// effect are removed, so no further taps arrive.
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
