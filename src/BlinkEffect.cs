/*
 * Blinks a tk2d sprite forever: it turns fully transparent, then opaque, each phase lasting a
 * random 0 to 1 second.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {
	float time;
		// Use this for initialization
	void Start () {
		StartCoroutine (blinkEffect ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	IEnumerator blinkEffect()
	{
		gameObject.GetComponent<tk2dSprite>().color= new Color(1,1,1,0);
		time=Random.Range(0.0f,1.0f);
		yield return new WaitForSeconds(time);
		gameObject.GetComponent<tk2dSprite>().color= new Color(1,1,1,1);
		time=Random.Range(0.0f,1.0f);
		yield return new WaitForSeconds(time);
		// Each pass starts a new coroutine rather than looping in place.
		StartCoroutine(blinkEffect());
	}
}
