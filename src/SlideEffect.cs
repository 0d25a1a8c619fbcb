/*
 * Waits half a second, rotates the object about the named axis to the given angle, then removes
 * this component after the given time. The static isSlideEffectDone flag is shared by every
 * instance. It is cleared when the coroutine starts and set by rotateDone, the tween's completion
 * callback.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {

	float angle;
	float time;
	float speed;
	string axis;
	public SlideEffect(float angle,float time,float speed,string axis){
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	public static bool isSlideEffectDone = true;
	// Use this for initialization
	void Start () {
	}
	
	IEnumerator slideEffect(float angle,float time, float speed, string axis){
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(gameObject,iTween.Hash(axis,angle,"time",time,"speed", speed,"onComplete","rotateDone","onCompleteTarget",gameObject));
		yield return new WaitForSeconds(time);
		Destroy(gameObject.GetComponent<SlideEffect>());
	}
	
	public static void rotateDone(){
		isSlideEffectDone = true;
	}
	
	~SlideEffect(){
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
