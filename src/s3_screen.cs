/*
 * Plays a truck arrival screen: the truck drives in while "rays2" swings back and forth without
 * end, then the tires pause and the door appears. after1 immediately calls after2, which bounces
 * "next" in and sends "play20" to "Main", so no boxes become draggable here. end1 can resume the
 * tires and drive the truck away, and down1 steps the door through "Box" frames using the static
 * tap counter x.
 */
using UnityEngine;

public class s3_screen : MonoBehaviour
{
	public static int x=0;
	GameObject door;
	// Use this for initialization
	void Start ()
	{
		x= 1;
		iTween.MoveTo(GameObject.Find ("truck"),iTween.Hash("x", 1.3083262f,"speed",2f,"easetype",iTween.EaseType.linear,"oncomplete","after1","oncompletetarget",this.gameObject));
		door = GameObject.Find ("door");
		door.SetActive(false);
		
		// Ping-pong looping rotates rays2 to z -26 and back every 2.3 s.
		iTween.RotateTo(GameObject.Find ("rays2"),iTween.Hash("z", -26f, "time",2.3f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));

	}
	
	
	void after1()
	{
		iTween.Pause(GameObject.Find ("tire1"));
		iTween.Pause(GameObject.Find ("tire2"));
		door.SetActive(true);
		// Calling after2 straight away shows "next" as soon as the truck stops.
		after2 ();
		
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
		// x is reset to 1 at Start, so taps show frames "Box 2" to "Box 5". The fifth removes the
		// door's button, tween and scale effect.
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
