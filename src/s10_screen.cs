/*
 * Runs an end screen. Start sets two sprites rocking, tints them from GameManager.Instance.color,
 * slides in the replay, home and rate objects one after another, starts a staggered particle
 * sequence and asks TsAdsManager for an ad. rate passes to TsAdsManager, while replay and home
 * load a scene by build index. While once equals 1, Update waits for chk to have no children, then
 * triggers play20 on Main and drops next into view.
 */
using UnityEngine;
using System.Collections;

public class s10_screen : MonoBehaviour {
	/// <summary>
	/// Update's branch runs only when this equals 1, and it sets 10 so the branch does not repeat.
	/// </summary>
	int once = 11;
	// Use this for initialization
	void Start () {

        // A pingPong loop rocks each sprite between its start rotation and the target z, one
        // second each way, without end.
        iTween.RotateTo(GameObject.Find("main1"), iTween.Hash("z", 13.0f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.RotateTo(GameObject.Find("main2"), iTween.Hash("z", 3.9f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		change_color();
        // Delays of 9, 10 and 11 seconds plus a 1 second move land the three objects at 10, 11 and
        // 12 seconds after Start.
        iTween.MoveTo(GameObject.Find("replay"), iTween.Hash("x", -3.82f, "time", 1.0f, "delay", 9.0f, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("home"), iTween.Hash("x", -3.82f, "time", 1.0f, "delay", 10.0f, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("rate"), iTween.Hash("x", -3.82f, "time", 1.0f, "delay", 11.0f, "easetype", iTween.EaseType.easeOutBounce));
		
		StartCoroutine(end1());
		
		TsAdsManager.ShowChartboost();
	}
	IEnumerator end1(){
        // Sorting order 30 is set before any of the four systems plays, so they draw above
        // lower-ordered renderers from their first particle.
        GameObject.Find("str1").GetComponent<Renderer>().sortingOrder = 30;
        GameObject.Find("str2").GetComponent<Renderer>().sortingOrder = 30;
        GameObject.Find("str3").GetComponent<Renderer>().sortingOrder = 30;
        GameObject.Find("str4").GetComponent<Renderer>().sortingOrder = 30;
		yield return new WaitForSeconds(1.5f);
					GameObject.Find("yee2").GetComponent<AudioSource>().Play();

        // The waits add up, so str1 starts 1.5 s, str2 2.0 s, str3 2.4 s and str4 2.7 s after the
        // coroutine begins.
        GameObject.Find("str1").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.5f);
        GameObject.Find("str2").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.4f);
        GameObject.Find("str3").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.3f);
        GameObject.Find("str4").GetComponent<ParticleSystem>().Play();
	}
	
	void rate(){
		TsAdsManager.RateUs();
	}
	void replay(){
		
		// Loads build index 1, while home loads index 0.
		Application.LoadLevel(1);
		
	}
	void home(){
		
		Application.LoadLevel(0);
		
	}
	/// <summary>
	/// Any value outside 1 to 6, including 0, keeps opaque white; for example, color 1 gives pure
	/// red.
	/// </summary>
	void change_color(){ int x = GameManager.Instance.color;
        Color cl = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        if (x == 1) cl = new Color(1.0f, 0, 0, 1.0f);
        if (x == 2) cl = new Color(0.2f, 0.7490196f, 0.43137255f, 1f);
        if (x == 3) cl = new Color(0.3254902f, 0.3137255f, 0.90588236f, 1);
        if (x == 4) cl = new Color(0.5882353f, 0.08627451f, 0.90588236f, 1);
        if (x == 5) cl = new Color(1.0f, 0.5568628f, 0, 1);
        if (x == 6) cl = new Color(0.9490196f, 0.5058824f, 1, 1);
		set_color(cl);
		
	}
    void set_color(Color cl)
    {
        GameObject.Find("main1").GetComponent<tk2dSprite>().color = cl;
        GameObject.Find("main2").GetComponent<tk2dSprite>().color = cl;
    }
	// Update is called once per frame
	void Update () {
		if(GameObject.Find("chk").transform.childCount == 0 && once == 1){
			once = 10;
			// SendMessage calls play20 on each component of Main that defines it, and with the
			// default options it logs an error if none does.
			GameObject.Find("Main").SendMessage("play20",null);
			iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 0 , "speed", 2.6f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "aa", "oncompletetarget", gameObject));
			
			}
	}
	void next(){
	}
}
