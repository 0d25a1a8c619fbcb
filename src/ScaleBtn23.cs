/*
 * Pulses a button by shrinking its scale by 0.2 and back in an elastic ping-pong tween with a
 * random 0.7–1.6 second duration.
 */
using UnityEngine;

public class ScaleBtn23 : MonoBehaviour {

	public bool off=false;
	private float tm=0f;

	// Use this for initialization
	void Start () {
		tm = Random.Range(0.7f, 1.6f); 
		iTween.ScaleTo(gameObject,iTween.Hash("x",gameObject.transform.localScale.x-0.2f,"y",gameObject.transform.localScale.y-0.2f,"time", tm,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
		// When off is set, the tween is paused as soon as it starts and the flag is cleared.
		if(off)	
		{
			iTween.Pause(gameObject);
			off=false;
		}
	}
}
