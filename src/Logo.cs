using UnityEngine;
using System.Collections;

/// <summary>
/// Shown on the first start only: the logo stays for showTime seconds, then the menu comes in the
/// way a1_main brings it in on later starts.
/// </summary>
public class Logo : MonoBehaviour {
	public float showTime = 2f;

	public void StartLogo()
	{
		StartCoroutine (showLogo ());
	}

	IEnumerator showLogo()
	{
		gameObject.SetActive (true);
		Debug.Log ("Logo shown");
		yield return new WaitForSeconds(showTime);
		Debug.Log ("Logo hidden");
		GameObject.Find("MainMenu").transform.position = new Vector2(0,0);
		GameObject.Find("Main").GetComponent<a1_main>().StartMenuObjects();
		gameObject.SetActive (false);
	}
}
