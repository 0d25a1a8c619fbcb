/*
 * Bobs the object 0.2 units down from its start and back, each leg taking half a second, forever.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 0.2f, gameObject.transform.position.z), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
		
	}
}
