/*
 * Runs the pre-game screen. The player picks one of three warriors, and pressing Play reads that
 * warrior's base stats, equipped items and usable skills from a SQL Server database into static
 * fields. If no read fails, Photon matchmaking starts. Matchmaking tries to join a random
 * two-player room in the "LadderGame" SQL lobby whose C0 rating lies within a window around the
 * player's rating, and creates such a room if none matches. After creating a room, a one-second
 * Invoke countdown starts. If it runs out with no opponent, Update leaves the room and raises the
 * attempt count, which SearchRoom uses to widen the window. Both clients load "LadderGame_sc" once
 * the room has two players.
 */
using UnityEngine;
using System.Collections;
using System.Data.SqlClient;
using System.Data;
using Hashtable = ExitGames.Client.Photon.Hashtable;

public class preGame_scr : MonoBehaviour 
{
	//General
	private Texture2D userLeague_texture;
	
	//Rects
	private Rect userInfoZone_rect;
	private Rect userLeagueText_rect;
	
	private Rect[] heroIcon_rect = new Rect[3];
	private Rect butPlay_rect;
	
	//Icons classes
	private Texture2D[] icons_texture = new Texture2D[3];
	
	
	//Log messages
	string infoLabel_str;
	
	
	//******************************************************
	//Глобальные переменные для выбора игрока
	
	public static string[] myPersCloses_str;
	
	/// <summary>
	/// Set only by clicking a hero icon. While it is still null, getUserWarInfo_func queries with
	/// an empty name.
	/// </summary>
	public static string myWarChoice_str;
	
	/// <summary>
	/// Base stats come from warriors_table. getUserWarInfo_func then scales each one by the summed
	/// percent bonuses of all equipped items.
	/// </summary>
	public static float attack_fl;
	public static float shield_fl;
	public static float health_fl;

	
	//==================================================
	//  Skills
	//==================================================
	public static string[] skillNames_str;
	private int[] skillAmount_int;

	//Start
	
	bool isTimerEnd_bl = true;
	
	//Ratio
	int currentRatioEdge_int;
	int maxRatioEdge_int;
	
	
	//Stop search
	bool isStopSearchRoom_bl = false;
	/// <summary>
	/// Only the master client sets this, when a second player joins. Update reads it to tell a
	/// timed-out search from a found match.
	/// </summary>
	bool isPlayerFound = false;
	
	//For 4 try
	int attNumb_int=0;
	
	string status_str;
	
	/// <summary>
	/// Seconds left in the countdown. discrSec_timer decrements it once per Invoke call.
	/// </summary>
	float timerSeconds_fl;
	
	// Use this for initialization
	void Start () 
	{
		init_func ();
		
		
		for (int i = 0; i < 3; i ++)
		{
			icons_texture[i] = (Texture2D) Resources.Load("pictures/classIcons/icon"+i);
		}
		
		//User league
		userLeague_texture = (Texture2D) Resources.Load ("pictures/leagueImage/"+global.userLeague_str);
	}
	
	
	void OnGUI ()
	{
		// Shows the search status next to the current half-width of the rating window.
		GUI.Label (new Rect(10, 10, 500, 40), status_str+ " "+ currentRatioEdge_int);
		GUI.Label (new Rect(10, 50, 500, 40), infoLabel_str);
		
		GUILayout.BeginArea (userInfoZone_rect);
		GUILayout.BeginHorizontal ();
		
		GUILayout.Label (global.usernameGlobal_str);
		
		
		
		
		
		GUILayout.EndHorizontal ();
		GUILayout.EndArea ();
		
		GUI.DrawTexture (userLeagueText_rect, userLeague_texture);
		
		for (int i = 0; i < 3; i ++)
		{
			
			if (GUI.Button (heroIcon_rect[i], icons_texture[i]))
			{
				myWarChoice_str = myWarrior_func (i);
			}
		}
		
		
		
		if (GUI.Button (butPlay_rect, "Play"))
		{
			// Clearing infoLabel_str before the database reads means that a non-null value
			// afterwards can only come from one of their catch blocks.
			isPlayerFound = false;
			infoLabel_str = null;
			getUserWarInfo_func ();
			getUserSkills_func();
			
			// A database problem stops the search; its text stays on the screen.
			if (infoLabel_str == null)
			{
				searchOppent_func ();
			}
		}
		
		
		
	}
	
	
	
	
	// Update is called once per frame
	void Update () 
	{
		// discrSec_timer raises isStopSearchRoom_bl and this block clears it again. LeaveRoom
		// therefore runs once per expired countdown, and never after a match was found.
		if (isStopSearchRoom_bl == true && isPlayerFound == false)
	    {
			
			status_str = "No One Connect...";
			attNumb_int ++;
			
			
			PhotonNetwork.LeaveRoom ();
			
			isStopSearchRoom_bl = false;
		}
	}
	
	
	
	
	
	/// <summary>
	/// Maps icon index 0, 1 and 2 to a warrior name. Any other index returns an empty string.
	/// </summary>
	string myWarrior_func (int number)
	{
		string retStr = string.Empty;
		
		if (number == 0)
		{
			retStr = "ninja";
		}
		
		if (number == 1)
		{
			retStr = "knight";
		}
		
		if (number == 2)
		{
			retStr = "wizard";
		}
		
		return retStr;
	}
	
	
	//Get user warrior info
	
	void getUserWarInfo_func ()
	{		
	
		//Dasic warrior charct
		SqlConnection sqliteCon = new SqlConnection (global.usersDBconn_str);
		SqlCommand warInfo__sqlc = new SqlCommand ("SELECT * FROM warriors_table WHERE name = @name ", sqliteCon);
		warInfo__sqlc.Parameters.AddWithValue ("@name", myWarChoice_str ?? string.Empty);
		
		//personal stuffs
		
		try
		{
			sqliteCon.Open ();
			
			SqlDataReader warInfo__sqldr = warInfo__sqlc.ExecuteReader ();
			// Only the first matching row is read; if there are none, reading the columns throws
			// and the catch sets infoLabel_str and skips the bonuses, so old stats are not raised again.
			warInfo__sqldr.Read ();
			
			attack_fl = (float) System.Convert.ToDouble (warInfo__sqldr["attack"]);
			shield_fl = (float) System.Convert.ToDouble (warInfo__sqldr["shield"]);
			health_fl = (float) System.Convert.ToDouble (warInfo__sqldr["health"]);
		}
		
		catch
		{
			infoLabel_str = "some problem with data base";
			return;
		}
		
		finally
		{
			sqliteCon.Close ();
		}
		
		//Warriors from close
		
		int[] warInUse_int = new int[3];
		// Slots 0 to 2 come first. When a slot has no equipped row (isup = 1) for this player and
		// warrior, it falls back to global.getWepIndex for that warrior and slot.
		int warrNumb_int = global.warrNumberByName (myWarChoice_str);
		
		for (int i = 0; i < 3; i++)
		{
			SqlCommand warInUse__sqlc = new SqlCommand ("SELECT wepindex FROM userscloses_table WHERE playerid = @playerid AND place = @place"
			                                            + " AND warnumb = @warnumb AND isup = 1", sqliteCon);
			warInUse__sqlc.Parameters.AddWithValue ("@playerid", global.userId_int.ToString ());
			warInUse__sqlc.Parameters.AddWithValue ("@place", i);
			warInUse__sqlc.Parameters.AddWithValue ("@warnumb", warrNumb_int);
			
			// Each slot query opens and closes the connection on its own. If one fails, its slot
			// keeps the default 0 and the loop carries on.
			try
			{
				sqliteCon.Open ();
				
				
				SqlDataReader warInUse__sqldr = warInUse__sqlc.ExecuteReader ();
				
				
				if (warInUse__sqldr.Read () == false)
				{
					
					warInUse_int[i] = global.getWepIndex (warrNumb_int, i);
				}
				
				else
				{
					// The cast needs wepindex to come back as a 32-bit int. Any other type throws
					// and lands in the catch.
					warInUse_int[i] = (int) warInUse__sqldr[0];
				}
				
			}
			catch
			{
				infoLabel_str = "some problem with data base";
			}
			
			finally
			{
				sqliteCon.Close ();
			}	
		}
		
		
		//Weps from inventory
		SqlCommand warUp__sqlc = new SqlCommand ("SELECT wepindex FROM userscloses_table WHERE playerid = @playerid AND place = 3"
		                                         + " AND warnumb = @warnumb AND isup = 1 ORDER BY wepindex", sqliteCon);
		warUp__sqlc.Parameters.AddWithValue ("@playerid", global.userId_int.ToString ());
		warUp__sqlc.Parameters.AddWithValue ("@warnumb", warrNumb_int);
		
		DataTable warUp__dt = new DataTable ();
		
		try
		{
			sqliteCon.Open ();
			
			SqlDataAdapter warUp__sqla = new SqlDataAdapter (warUp__sqlc);
			warUp__sqla.Fill (warUp__dt);
		}
		
		catch
		{
			infoLabel_str = "some problem with data base";
		}
		
		finally
		{
			sqliteCon.Close ();
		}
		
		// Place-3 rows are extra inventory items and are appended after the three slots in
		// wepindex order. For example, two such rows make the array 5 long: the three slot
		// indices, then the two inventory indices.
		int amountRows_int = warUp__dt.Rows.Count;
		
		System.Array.Resize<int> (ref warInUse_int, 3+amountRows_int);
		
		for (int i = 0; i < amountRows_int; i ++)
		{
			warInUse_int[3+i] = (int) warUp__dt.Rows[i]["wepindex"];
		}
		
		
		//Stats rize all array
		
		float allAttack_fl = 0.0f;
		float allShield_fl = 0.0f;
		float allHealth_fl = 0.0f;
		
		myPersCloses_str = new string[3+amountRows_int];
		
		SqlCommand[] warSqlc_cmm = new SqlCommand[3+amountRows_int];
		
		// All commands are built first so that a single opened connection can serve every lookup
		// in the next block.
		for (int i = 0; i < 3+amountRows_int; i ++)
		{
			warSqlc_cmm[i] = new SqlCommand ("SELECT incratack,incrshield,incrhealth,name FROM allstuffs_table WHERE wepindex = @wepindex", sqliteCon);
			warSqlc_cmm[i].Parameters.AddWithValue ("@wepindex", warInUse_int[i].ToString ());
		}
		
		
		try
		{
			sqliteCon.Open ();
			
			for (int i = 0; i < 3+amountRows_int; i ++)
			{
				SqlDataReader warInfoAll__sqldr = warSqlc_cmm[i].ExecuteReader ();
				
				warInfoAll__sqldr.Read ();
				
				allAttack_fl += (int)warInfoAll__sqldr["incratack"];
				allShield_fl += (int)warInfoAll__sqldr["incrshield"];
				allHealth_fl += (int)warInfoAll__sqldr["incrhealth"];
				
				// Names are stored in the same order as warInUse_int, so myPersCloses_str lines up
				// with the slots and then the inventory items.
				myPersCloses_str[i] = (string) warInfoAll__sqldr["name"];
				
				// Each reader is closed before the next ExecuteReader, because a SqlConnection by
				// default allows only one open reader at a time.
				warInfoAll__sqldr.Close();
			}
		}
		
		catch
		{
			infoLabel_str = "some problem with data base";
		}
		
		finally
		{
			sqliteCon.Close ();
		}
		
		// The bonuses are percentages, summed and applied once. Items with attack bonuses 10 and
		// 15 give 25, so a base attack of 40 becomes 40 × 1.25 = 50.
		attack_fl *= 1.0f+(allAttack_fl/100);
		shield_fl *= 1.0f+(allShield_fl/100);
		health_fl *= 1.0f+(allHealth_fl/100);
	}
	
	
	
	
	/// <summary>
	/// Loads every skill row the player owns with a positive amount, then keeps only those whose
	/// index matches the chosen warrior and the player's league. The kept names end up in the
	/// static skillNames_str.
	/// </summary>
	void getUserSkills_func ()
	{
		SqlConnection sqliteConnLocal = new SqlConnection (global.usersDBconn_str);
		
		
		SqlCommand skillQuestion__cmm = new SqlCommand ("SELECT skillindex,skillamount,skillname FROM usersstuffs_table WHERE playerid = @playerid AND  skillamount > 0"
		                                                +  " ORDER BY skillindex", sqliteConnLocal);
		skillQuestion__cmm.Parameters.AddWithValue ("@playerid", global.userId_int.ToString ());
		
		DataTable skillExist__dt = new DataTable ();
		
		try
		{
			sqliteConnLocal.Open ();
			
			SqlDataAdapter skillExist__sqla = new SqlDataAdapter (skillQuestion__cmm);
			
			skillExist__sqla.Fill (skillExist__dt);
		}
		
		catch
		{
			infoLabel_str = "some problem with data base";
		}
		
		finally
		{
			sqliteConnLocal.Close ();
		}
		
		int dataCount_int = skillExist__dt.Rows.Count;
		skillAmount_int = new int[dataCount_int];
		skillNames_str = new string[dataCount_int];
		
		int userLeague_int = global.leagueNumberByName (global.userLeague_str);
		int myWarrior_int = global.warrNumberByName (myWarChoice_str);
		
		char emtWarr, leaguNum;
		int rowPlus = 0;
		// Kept rows are packed from the front using rowPlus. The arrays are sized for all rows and
		// then trimmed to rowPlus at the end.
		for (int i = 0; i < dataCount_int; i ++)
		{
			//Get row skill Index
			string rowIndex_str = skillExist__dt.Rows[i]["skillindex"].ToString ();
			emtWarr = rowIndex_str[0];
			leaguNum = rowIndex_str[1];
			
			//Convert to int from char
			int warriorEmt_int = System.Convert.ToInt16 (emtWarr.ToString ());
			int leaguNum_int = System.Convert.ToInt16 (leaguNum.ToString ());
			
			if (warriorEmt_int == myWarrior_int && userLeague_int >= leaguNum_int)
			{
				skillNames_str[rowPlus] = skillExist__dt.Rows[i]["skillname"].ToString ();
				skillAmount_int[rowPlus] = (int) skillExist__dt.Rows[i]["skillamount"];
				
				rowPlus ++;
			}		
			
		}
		
		//In this moment we have union
		
		System.Array.Resize<string> (ref skillNames_str, rowPlus);
		System.Array.Resize<int> (ref skillAmount_int, rowPlus);
	}
	
	
	void searchOppent_func ()
	{
		// "1.0" is the game version passed to Photon. Resetting the attempt count makes the first
		// search use the narrowest window.
		PhotonNetwork.ConnectUsingSettings ("1.0");
		attNumb_int = 0;
	}
	
	
	
	void OnConnectedToMaster () 
	{
		PhotonNetwork.JoinLobby ();
	}
	
	void OnJoinedLobby ()
	{
		SearchRoom (attNumb_int);
	}
	
	
	void SearchRoom (int attempt_int)
	{
		status_str = "Find room...";
		
		// The window grows by 50 per attempt: attempt 0 gives 100 and attempt 2 gives 200. With
		// rating 1500 on attempt 1, the filter accepts C0 from 1350 to 1650.
		currentRatioEdge_int = 100+attempt_int*50;
		int myPhRatio = global.userRatio_int;
		
		int ratioFrom = myPhRatio - currentRatioEdge_int;
		int ratioTo = myPhRatio + currentRatioEdge_int;
		
		TypedLobby typedLobby = new TypedLobby ("LadderGame", LobbyType.SqlLobby);
		
		// Together the two OR branches equal ratioFrom <= C0 <= ratioTo.
		string sqlLobbyFilter = "(C0 >= " + myPhRatio + " AND C0 <= " + ratioTo + ") OR (C0 <= " + myPhRatio + " AND C0 >= " + ratioFrom + ")";
		
		
		PhotonNetwork.JoinRandomRoom (null, 2, MatchmakingMode.FillRoom, typedLobby, sqlLobbyFilter);
	}
	
	
	void OnPhotonRandomJoinFailed ()
	{
		status_str = "Dont found, create...";
		CreateRoom ();
		// The countdown starts only on the client that created the room. A client that joins an
		// existing room never starts it.
		myTimer (5);
	}
	
	
	void CreateRoom ()
	{
		RoomOptions roomOptions = new RoomOptions() {isVisible = true, isOpen = true, maxPlayers = 2};
		// C0 must be listed in customRoomPropertiesForLobby, or the lobby filter in SearchRoom
		// cannot see this room's rating.
		roomOptions.customRoomProperties = new Hashtable() { {"C0", global.userRatio_int}};
		roomOptions.customRoomPropertiesForLobby = new string[] {"C0"};
		
		TypedLobby typedLobby = new TypedLobby ("LadderGame", LobbyType.SqlLobby);
		
		PhotonNetwork.CreateRoom (null, roomOptions, typedLobby);
		
	}
	
	
	void myTimer (int seconds)
	{
		isTimerEnd_bl = false;
		
		timerSeconds_fl = seconds;
		
		timer ();
	}
		
	/// <summary>
	/// Each call with time left schedules the next call and then decrements. myTimer(5) counts 5
	/// down to 0 over five calls, and the sixth call, about six seconds in, ends the search.
	/// </summary>
	void discrSec_timer ()
	{
		if (timerSeconds_fl > 0)
		{
			timer ();
			timerSeconds_fl = timerSeconds_fl - 1;
		}
		
		else
		{
			isTimerEnd_bl = true;
			isStopSearchRoom_bl = true;
		}
	}
	
	void timer ()
	{
		Invoke ("discrSec_timer", 1.0f);
	}
	
	
	void OnJoinedRoom ()
	{
		// The client that created the room is master and waits for OnPhotonPlayerConnected. Only
		// the joining client loads the game scene from here.
		if (PhotonNetwork.isMasterClient)
		{

			return;
		}
		
		
		status_str = "You connect to room";
		
		PhotonNetwork.LoadLevel("LadderGame_sc");
	}

	
	void OnPhotonPlayerConnected ()
	{
		// Only the master acts here. Setting isPlayerFound stops Update from leaving the room if
		// the countdown expires after the match.
		if (!PhotonNetwork.isMasterClient) 
		{
			return;
		}
		
		//Find player
		isPlayerFound = true;
		
		
		PhotonNetwork.LoadLevel ("LadderGame_sc");
		
		status_str = "To your room connect pers";
	}
	
	
	void init_func ()
	{
		// The rectangles are computed once from the screen size at Start, in pixels.
		userInfoZone_rect = new Rect (global.screenIdentGlobal_fl, global.screenIdentGlobal_fl, 
		                              Screen.width, Screen.height/4);
		
		
		userLeagueText_rect = new Rect (Screen.width-100, 0, 100, 100);
		
		heroIcon_rect[0] = new Rect (global.screenIdentGlobal_fl, 150, 100, 100);
		heroIcon_rect[1] = new Rect (Screen.width/2+global.screenIdentGlobal_fl, 150, 100, 100);
		heroIcon_rect[2] = new Rect (Screen.width/2, 300, 100, 100);
		
		
		butPlay_rect = new Rect (global.screenIdentGlobal_fl, Screen.height*0.75f,
		                         Screen.width/3, Screen.height/10);
	}
}
