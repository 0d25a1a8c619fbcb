using UnityEngine;

public class LoopRotate1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
				gameObject.transform.Rotate (new Vector3 (0, 0, 0));
				// Same spin as LoopRotate but faster: 290 degrees per second, about 3.7 s per 1080
				// degree cycle.
				iTween.RotateTo (gameObject, iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 290.0f, "easeType", iTween.EaseType.linear));
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
