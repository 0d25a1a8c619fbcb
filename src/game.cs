/*
 * Runs a crane-grab round and pays its score into saved cash. At Start, genericInit puts the ten
 * children of "objects" into random slots along one row, then clones the whole row as a hidden
 * second tier. A descent (down, then down2) grabs the nearest child, and drop1 either puts it back
 * or sends it to a collection point. When it arrives, money1 starts a cash_up count. The pending
 * and ended fields make end01 wait until every running count has finished before it adds money to
 * the "CASH_IN_ACCOUNT" preference and plays the exit tween.
 */
using UnityEngine;
using System.Collections;

public class game : MonoBehaviour
{
	public tk2dTextMesh score;
	/// <summary>
	/// One flag per slot of the row: 1 means a child has already been placed in that slot.
	/// </summary>
	private int[] num = new int[10];
	private int moneyType;
	private int money;
	/// <summary>
	/// Number of children placed so far, which is also the next slot index.
	/// </summary>
	private int n = 0;
	private int x = 0;
	public bool stop = true;
	/// <summary>
	/// True while the crane holds a child, so the next down call drops it instead of descending.
	/// </summary>
	public bool state = false;
	
	/// <summary>
	/// True until the emptied first row has been swapped for tier2.
	/// </summary>
	public bool init2 = true;
	// Scored drops whose count has not finished, and whether the time is up.
	private int pending = 0;
	private bool ended = false;
	
	public GameObject cr;
	public GameObject present;
	public GameObject tier2;
	
	public GameObject dia;
	
	void retry()
	{
		Application.LoadLevel (Application.loadedLevelName);
	}
		
	void menu()
	{
		Application.LoadLevel ("2_SEL");
	}
	
	void home()
	{
		Application.LoadLevel ("2_SEL");
	}
	
	void resume()
	{
		// Time is paused and resumed through GameManager, and the dialog is shown only while it is
		// paused.
		GameManager.Instance.timeRunning = true;
		dia.SetActive (false);
	}
	
	void sub()
	{
		GameManager.Instance.timeRunning = false;
		dia.SetActive (true);
	}
	
	public void end01()
	{
		// Counts still running finish first, and the last of them calls end01 again.
		ended = true;
		if(pending > 0)
		{
			return;
		}
		// A negative score is clamped to 0 before payout, so a round never takes cash out of the
		// account.
		if(money<0)
		{
			money=0;
			score.text=money.ToString()+"$";
		}
		float cash = PlayerPrefs.GetFloat("CASH_IN_ACCOUNT");
		cash+=money;
		PlayerPrefs.SetFloat("CASH_IN_ACCOUNT",cash);
		Debug.Log("*******************************************************************************************************************************************" + cash);
		// When the "suc" tween completes, home runs and loads "2_SEL".
		iTween.MoveTo(GameObject.Find("suc"),iTween.Hash("y", 1f, "speed", .9f,"delay",0f,"easetype",iTween.EaseType.linear,"oncomplete","home","oncompletetarget",this.gameObject));
		GameObject.Find("yee2").GetComponent<AudioSource>().Play();
	}
	
	// Use this for initialization
	void Start ()
	{
		GameManager.Instance.timeRunning = true;
		dia.SetActive(false);
		Debug.Log(PlayerPrefs.GetFloat("CASH_IN_HAND"));
		iTween.MoveTo(GameObject.Find("topcover"),iTween.Hash("x", 0f,"speed",4f,"easetype",iTween.EaseType.linear));
		for(int i= 0;i<num.Length;i++)
		{
			num[i]=0;
		}
		genericInit();
	}
	
	void genericInit ()
	{
		// Keeps drawing random slots until all ten are filled, because already-used slots are
		// skipped. For example, n = 0 puts a child at x -2.6 and n = 9 puts one at x 3.7.
		while (stop)
		{
			x = Random.Range (0, 10); 
			if(num[x] ==0)
			{
				num[x] =1;
				GameObject.Find ("objects").transform.GetChild (x).position = new Vector3 (n * 0.7f - 2.6f,-1.42f , 0);
				n++;
			}
			if(n == 10)
			{
				// The clone is made only once the first row is complete, so tier2 starts with the
				// same ten children in the same slots.
				tier2 =  Instantiate(GameObject.Find("objects"), GameObject.Find("objects").transform.position, Quaternion.identity) as GameObject;	
				tier2.name="objects2";
				tier2.SetActive(false);
				Debug.Log("this iff");
				break;
			}
		}
	}
	
	void down()
	{
		if(!state)
		{
			// When the descent completes, down2 runs.
			iTween.MoveTo(GameObject.Find ("crane"),iTween.Hash("y", -3.18f,"isLocal",true,"speed",3f,"easetype",iTween.EaseType.linear,"oncomplete","down2","oncompletetarget",this.gameObject));
		}
		else
		{
			drop1();
		}
	}
	
	public void drop1()
	{
		// The held child is taken from index 1 of the crane's children.
		present =GameObject.Find("crane").transform.GetChild(1).gameObject;
		// Past the fixed topcover x threshold, the child falls back into "objects" and scores
		// nothing.
		if(GameObject.Find ("topcover").transform.position.x > -2.496565f)
		{
			present.transform.parent=GameObject.Find ("objects").transform;
			iTween.MoveTo(present ,iTween.Hash("y", -1.48f,"isLocal",false,"speed",5f,"easetype",iTween.EaseType.linear));
		}
		else
		{
			present.transform.parent=GameObject.Find ("Main").transform;
			// Counted before the tween starts, so an end01 call during the flight still waits for
			// this drop's score.
			pending++;
			iTween.MoveTo(present ,iTween.Hash("x",-3.990381f,"y", -1.548918f,"isLocal",false,"speed",5f,"easetype",iTween.EaseType.linear,"oncomplete","money1","oncompletetarget",this.gameObject));
			// Any other tag leaves moneyType at its previous value.
			if(present.tag=="note")
			{
				moneyType=1;
			}
			else if(present.tag=="gold")
			{
				moneyType=2;
			}
			else if(present.tag=="black")
			{
				moneyType=3;
			}
		}
		state =false;
		
	}
	
	
	IEnumerator cash_up(int price)
	{	
		bool minus = false;
		
		if(price < 0)
		{
			minus = true;
			price = price * -1;		
			Debug.Log(price);
		}
		
		// Each step waits 0.8/price seconds, so a whole count takes about 0.8 s. For price 50,
		// each step is 0.016 s.
		float x =8f/10f/price;
		// The total is read once at the start, and money is written only after the last step.
		int total = money;
		for(int i=0;i<price;i++)
		{
			yield return new WaitForSeconds(x);
			if(minus)
			{
				score.text = (total - (i+1)).ToString() + "$";
			}
			else
			{
				score.text = (total + (i+1)).ToString() + "$";
			}
		}
		if(minus)
		{
			total-=price;
		}
		else
		{
			total+=price;
		}
		money = total;
		pending--;
		// The last count to finish after the time is up completes the deferred end01.
		if(ended && pending == 0)
		{
			end01();
		}
	}
	
	void money1()
	{
		
		// A "note" adds 10 and a "gold" adds 50, each with particles; a "black" subtracts 20.
		if(moneyType==1)
		{
			GameObject.Find ("Main").GetComponent<s0_particles>().play5();
			StartCoroutine(cash_up(10));
		}
		else if(moneyType==2)
		{
			GameObject.Find ("Main").GetComponent<s0_particles>().play5();
			StartCoroutine(cash_up(50));
	    }
		else if(moneyType==3)
		{
			StartCoroutine(cash_up(-20));
		}
		Destroy(present);
		// After the first row empties, the clone is renamed "objects" so later lookups by that
		// name find it. init2 makes this swap happen only once.
		if(GameObject.Find ("objects").transform.childCount == 0 && init2)
		{
			init2 = false;
			Destroy(GameObject.Find ("objects"));
			tier2.SetActive(true);
			tier2.name="objects";
		}
	}

	void down2()
	{
		makeChild ();
		// The crane starts rising 0.2 s after the grab, then down3 runs.
		iTween.MoveTo(GameObject.Find ("crane"),iTween.Hash("y", -0.9428557f,"isLocal",true,"speed",3f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","down3","oncompletetarget",this.gameObject));
	}

	void makeChild()
	{
		// mindist starts at 10, but only children closer than 0.6 to cr can be chosen.
		float mindist = 10f, dist = 0f;
		present = null;
		for (int i=0; i<GameObject.Find ("objects").transform.childCount; i++) {
			dist = Vector3.Distance (cr.transform.position, GameObject.Find ("objects").transform.GetChild (i).position);
			
			if (dist < 0.6f && mindist > dist) {
				mindist = dist;
				present=GameObject.Find ("objects").transform.GetChild (i).gameObject;
			}
		}
		if(present != null)
		{
			state=true;
			present.transform.parent=cr.transform;
			// The grabbed child snaps to the crane's x and keeps its own height.
			present.transform.position = new Vector3(cr.transform.position.x,present.transform.position.y,0);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(n==6)
		{
			stop=false;
			Debug.Log(stop);
		}
	}
	
	void next()
	{
		// Adds the round's money to the "CASH_IN_HAND" preference.
		PlayerPrefs.SetFloat("CASH_IN_HAND",PlayerPrefs.GetFloat("CASH_IN_HAND")+money);
	}
}
