/*
 * Runs the main menu: it keeps the BgSound music playing and shows the logo while GameManager's
 * b_IsFirstTime is false. Otherwise it places the menu and starts chained iTween animations, where
 * each tween names the next method of this object as its oncomplete. fun, rate and play forward to
 * TsAdsManager or load the next scene.
 */
using UnityEngine;

public class a1_main : MonoBehaviour {
	
	
	
	// Use this for initialization
	void Start () 
	{
			// Play is called only when the source is idle, so music that is already running is not
			// restarted.
			if( !GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find("BgSound").GetComponent<AudioSource>().Play();
			}
		
			// Start Logo on the First Time
		    if( !GameManager.Instance.b_IsFirstTime )
			{
				// The flag is set before the logo starts, so every later Start takes the menu
				// branch.
				GameManager.Instance.b_IsFirstTime = true;
				GameObject.Find("LogoObject").GetComponent<Logo>().StartLogo();
			}
			else
			{
				GameObject.Find("MainMenu").transform.position = new Vector2(0,0);
				// Rotate Animation
				StartMenuObjects();
			}
		
		// Make Window
		Screen.fullScreen = false;
	}
	
	public void StartMenuObjects()
	{
		// Camera Move
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.60f,
		                                                        "speed",2.6f,"easetype",iTween.EaseType.linear,
		                                                        "oncomplete","after1","oncompletetarget",gameObject));
		
		// spot1 and spot2 swing toward -50 and 50 degrees in endless, opposite ping-pong
		// rotations.
		iTween.RotateTo(GameObject.Find("spot1"),iTween.Hash("z",-50f,"speed",10.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("spot2"),iTween.Hash("z",50f,"speed",10.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	
	}
	
	// Animation After
	void after1()
	{
		// Runs when the camera reaches x 9.60. pri slides in, then its completion calls after2.
		iTween.MoveTo(GameObject.Find("pri"),iTween.Hash("x",7.644180f,"speed",5.0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","after2","oncompletetarget",gameObject));
	
	}
	
	// Animation After
	void after2()
	{
		iTween.MoveTo(GameObject.Find("taaj"),iTween.Hash("y",1.432333f,"speed",5.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","after3","oncompletetarget",gameObject));
		iTween.RotateTo(GameObject.Find("shoe"),iTween.Hash("z",10f,"speed",8.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		

		// play and rate slide along local x with 2 and 2.8 second delays, so they arrive one after
		// the other.
		iTween.MoveTo(GameObject.Find("play"),iTween.Hash("x",3.08f,"isLocal",true,"speed",4.0f,"delay",2f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("rate"),iTween.Hash("x",3.08f,"isLocal",true,"speed",4.0f,"delay",2.8f,"easetype",iTween.EaseType.easeOutBounce));
		
	}
	
	void after5()
	{
		// Drops the title into place, then calls after4.
		iTween.MoveTo(GameObject.Find("title"),iTween.Hash("y",0.8039095f,"speed",8.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","after4","oncompletetarget",gameObject));	
	}
	
	void after4()
	{
		iTween.MoveTo(GameObject.Find("bt1"),iTween.Hash("y",-1.831331f,"speed",10.0f,"easetype",iTween.EaseType.easeOutBounce));
		// The 0.5 and 1 second delays make the three buttons land in turn.
		iTween.MoveTo(GameObject.Find("bt2"),iTween.Hash("y",-1.831331f,"speed",10.0f,"delay",0.50f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("bt3"),iTween.Hash("y",-1.443913f,"speed",10.0f,"delay",1.0f,"easetype",iTween.EaseType.easeOutBounce));
		
		iTween.ScaleTo(GameObject.Find("disc"),iTween.Hash("x",2.0f,"y",2,"speed",7.0f,"delay",1.0f,"easetype",iTween.EaseType.easeOutBounce));
		// This tween is delayed 7 seconds and shrinks the disc to zero after the first tween has
		// grown it to 2.
		iTween.ScaleTo(GameObject.Find("disc"),iTween.Hash("x",0.0f,"y",0,"speed",6.0f,"delay",7.0f,"easetype",iTween.EaseType.easeOutBounce));
	}
	
	void fun()
	{
		TsAdsManager.LoadMoreFun();
	}
	
	void rate()
	{
		TsAdsManager.RateUs();
	} 
	void play()
	{
		// Loads the scene after this one in build order, but only while the exit dialog is off.
		if( !GameManager.Instance.b_ExitDialogEnable )
     	Application.LoadLevel(Application.loadedLevel + 1);
	
	}	
	
		
	// Update is called once per frame
	void Update () {
	}
}
