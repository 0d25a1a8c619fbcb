/*
 * Wobbles the object like jelly: Start widens x by 0.1, then bht2 and bht call each other on
 * completion. Each step is a 1.3-second tween relative to the current scale.
 */
using UnityEngine;

public class jelly_effect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo(gameObject,iTween.Hash("x",gameObject.transform.localScale.x+0.1,"y",gameObject.transform.localScale.y,"time",1.3f,"easetype",iTween.EaseType.linear,"oncomplete","bht2","oncompletetarget",gameObject));
	}
	void bht()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",gameObject.transform.localScale.x+0.1f,"y",gameObject.transform.localScale.y-0.1f,"time",1.3f,"easetype",iTween.EaseType.linear,"oncomplete","bht2","oncompletetarget",gameObject));
	}
	void bht2()
	{
		// From 1×1, Start gives 1.1×1, bht2 then gives 1.0×1.1, and bht returns to 1.1×1.0.
		iTween.ScaleTo(gameObject,iTween.Hash("x",gameObject.transform.localScale.x-0.1f,"y",gameObject.transform.localScale.y+0.1f,"time",1.3f,"easetype",iTween.EaseType.linear,"oncomplete","bht","oncompletetarget",gameObject));
	}
} 
