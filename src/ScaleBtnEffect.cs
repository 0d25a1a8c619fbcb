/*
 * Pulses the object's scale 0.1 larger and back in an endless elastic ping-pong with a random
 * 0.4–1 second duration.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {

	private float tm=0f;

	// Use this for initialization
	void Start () {
		tm = Random.Range(0.4f, 1f);
		iTween.ScaleTo(gameObject,iTween.Hash("x",gameObject.transform.localScale.x + 0.1f,"y",gameObject.transform.localScale.y + 0.1f,"time",tm,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
	}
}
