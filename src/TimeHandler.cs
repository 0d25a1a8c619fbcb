/*
 * Runs a countdown kept on the shared GameManager singleton, which Start sets to 1:20. Update
 * drains hundredths by deltaTime while timeRunning is set and rolls them into seconds and minutes.
 * It flags game over once all three fall below one and writes m:ss to the text mesh. When minutes
 * and seconds first reach zero, it disables input, stops tweens, slides the cover and calls the
 * game's end routine.
 */
using UnityEngine;

public class TimeHandler : MonoBehaviour
{
	public tk2dTextMesh timer;
	private float money;
	public bool once;
	private bool showCount = true;
	// Use this for initialization
	void Start()
	{
		once = true;
		timer = GameObject.Find("time").GetComponent<tk2dTextMesh>();

		GameManager.Instance.f_Munites = 1;
		GameManager.Instance.f_Seconds = 20;

	}

	// Update is called once per frame 
	void Update()
	{

		// once makes the shutdown run in a single frame; clearing showCount freezes the text at 0:00
		// so later rollovers are not shown.
		if (GameManager.Instance.f_Munites == 0 && GameManager.Instance.f_Seconds == 0 && once == true)
		{
			showCount = false;
			timer.text = string.Format("0:00");
			Destroy(GameObject.Find("handle").GetComponent<Drag>());
			GameObject.Find("push").GetComponent<tk2dButton>().enabled = false;
			iTween.Stop(GameObject.Find("handle"));
			iTween.Stop(GameObject.Find("push"));
			iTween.MoveTo(GameObject.Find("topcover"), iTween.Hash("x", 9.93f, "speed", 8f, "easetype", iTween.EaseType.linear));
			// drop1 runs only while the game component's state is true, and it runs before end01.
			if (GameObject.Find("Main").GetComponent<game>().state)
			{
				GameObject.Find("Main").GetComponent<game>().drop1();
			}
			GameObject.Find("Main").GetComponent<game>().end01();
			once = false;
		}

		// At zero seconds, minutes drop and seconds wrap to 59, so 1:00 becomes 0:59.
		if (GameManager.Instance.f_Miliseconds <= 0)
		{
			if (GameManager.Instance.f_Seconds <= 0)
			{
				GameManager.Instance.f_Munites--;
				GameManager.Instance.f_Seconds = 59;
			}
			else if (GameManager.Instance.f_Seconds >= 0)
			{
				GameManager.Instance.f_Seconds--;
			}
			// Counting 100 hundredths at 100 per real second makes each displayed second last
			// about one second.
			GameManager.Instance.f_Miliseconds = 100;
		}
		// The count drains only while timeRunning is true.
		if (GameManager.Instance.timeRunning == true)
			GameManager.Instance.f_Miliseconds -= (Time.deltaTime * 100);

		if (GameManager.Instance.f_Munites < 1 && GameManager.Instance.f_Seconds < 1 && GameManager.Instance.f_Miliseconds < 1)
		{
			GameManager.Instance.b_IsGameOver = true;
			GameManager.Instance.b_IsTimeEnable = false;
		}
		if (showCount == true)
		{
			// Pads single-digit seconds, so 0:5 shows as 0:05.
			if (GameManager.Instance.f_Seconds >= 0 && GameManager.Instance.f_Seconds < 10)
			{
				timer.text = string.Format("{0}:0{1}", GameManager.Instance.f_Munites, GameManager.Instance.f_Seconds);
			}
			else
			{
				timer.text = string.Format("{0}:{1}", GameManager.Instance.f_Munites, GameManager.Instance.f_Seconds);
			}
		}
	}
}
