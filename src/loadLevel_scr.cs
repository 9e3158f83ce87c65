/*
 * Loads a clock texture and its screen rectangle once at start, and OnGUI draws the clock on GUI
 * depth 2 only while the public flag isClockShow_bl is true.
 */
using UnityEngine;
using System.Data.SqlClient;

public class loadLevel_scr : MonoBehaviour 
{
	public static string levelToLoad_str;
	int rotNumber_int = 2;
	float clockTimeToStay_fl = 1.0f;
	

	
	
	private Rect clockShow_rect;
	
	private Texture2D clocks_t2d;

	public bool isClockShow_bl;
	
	private float rotAngle_fl;
	
	private float stayTime_fl;
	
	// Use this for initialization
	void Start () 
	{
	
		init_func ();
	}
	
	
	void init_func ()
	{
		rotAngle_fl = 0.0f;
		stayTime_fl = clockTimeToStay_fl;
		
		// The rectangle is built by global.createRect_func, so its four values are in whatever
		// units and origin that helper uses.
		clockShow_rect = global.createRect_func (-0.03f, 0.364f, 0.048f, 0.09f);
		
		clocks_t2d = (Texture2D) Resources.Load ("pictures/more/load/clock");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	
	void OnGUI ()
	{
		// Higher GUI depth values are drawn behind lower ones, so depth 2 keeps the clock
		// underneath GUI drawn at depth 0 or 1.
		GUI.depth = 2;
		
		if (isClockShow_bl)
		{
		GUI.DrawTexture (clockShow_rect, clocks_t2d);
		}
		
		GUI.depth = 0;
	}
}
