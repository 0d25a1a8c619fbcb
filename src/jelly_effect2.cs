/*
 * Loops a jelly wobble between fixed scales. After Start's first move to 1.16×1, bht2 tweens to
 * 1×1.1 and bht to 1.16×1, each over 1.3 seconds and each starting the other on completion.
 */
using UnityEngine;

public class jelly_effect2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo(gameObject,iTween.Hash("x",1.16f,"y",1f,"time",1.3f,"easetype",iTween.EaseType.linear,"oncomplete","bht2","oncompletetarget",gameObject));
	}
	void bht()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",1.16f,"y",1f,"time",1.3f,"easetype",iTween.EaseType.linear,"oncomplete","bht2","oncompletetarget",gameObject));	
	}
	void bht2()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",1f,"y",1.1f,"time",1.3f,"easetype",iTween.EaseType.linear,"oncomplete","bht","oncompletetarget",gameObject));	
	}
} 
