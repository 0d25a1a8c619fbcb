/*
 * Loops a jelly wobble between fixed scales. Start first tweens to 0.951×0.9, then bht2
 * (0.849×0.9051) and bht (0.951×0.8948999) start each other on completion, each over 1.3 seconds.
 */
using UnityEngine;

public class jelly_effect3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo(gameObject,iTween.Hash("x",0.951f,"y",0.9f,"time",1.3f,"easetype",iTween.EaseType.linear,"oncomplete","bht2","oncompletetarget",gameObject));
	}
	void bht()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",0.951f,"y",0.8948999f,"time",1.3f,"easetype",iTween.EaseType.linear,"oncomplete","bht2","oncompletetarget",gameObject));	
	}
	void bht2()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",0.849f,"y",0.9051f,"time",1.3f,"easetype",iTween.EaseType.linear,"oncomplete","bht","oncompletetarget",gameObject));	
	}
} 
