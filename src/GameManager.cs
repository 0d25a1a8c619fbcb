/*
 * Plain singleton class holding game state that outlives scene loads: money, timer fields, flags
 * and the chosen colour. Instance creates the object on first read and returns that same object
 * afterwards.
 */
using UnityEngine;

public class GameManager {

	private static GameManager instance;

	private GameManager() {
	}

	public static GameManager Instance
	{
		get
		{
			if (instance == null){
				instance = new GameManager();
			}
			return (instance);
		}
	}

	// Game data
	public int CurrentLevel = 1;
	public int G_Money = 100;
	public int G_time = 20;
	public int G_step = 1;

	// Flags
	public bool b_ExitDialogEnable, b_IsFirstTime, b_BtnEnabled;
	public bool Btn = false;
	public bool checkRect = false;
	public GameObject HandObject;
	public bool b_IsTimeEnable;
	public bool b_IsGameOver = true;

	// Last position handling
	public Vector3 v_LastPosition = Vector3.zero;

	// Timer handlers
	public float f_Miliseconds;
	public float f_Seconds;
	public float f_Munites;


	public bool timeRunning = true;
	public bool pause1 = true;
	public bool ok=false;
	public string sceneb="2_SEL";

	/// <summary>
	/// Read by Stitching.change_color: values 1 to 6 pick a tint and any other value leaves white.
	/// </summary>
	public int color=2;

}
