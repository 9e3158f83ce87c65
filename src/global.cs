/*
 * Holds the game's process-wide static state and helper functions. The state covers tuning
 * constants, the signed-in user's profile, GUI skins, colors, audio clips and text sizes, all
 * filled in by static initializers when the class is first used. The helpers map warrior, league
 * and category numbers or names to stats, resource paths and localized strings from language_scr.
 * They also build GUI rectangles and world positions in screen-height units, make weighted random
 * picks, and shape bot timing and accuracy through a tanh curve. Three helpers open
 * usersDBconn_str with SqlClient for userId_int, so both must be set first. random2 is the one
 * random source shared by every random helper.
 */
using UnityEngine;
using System;
using System.Collections.Generic; 
using System.Data;

using System.Data.SqlClient;

public class global : Photon.MonoBehaviour {
		
	/// <summary>
	/// Attack, shield and health triple filled in by getStartParam.
	/// </summary>
	public struct unitParam_struct {
		public float attack;
		public float shield;
		public float health;
		
		/// <summary>
		/// The argument is ignored and only forces a declared constructor, since a struct cannot
		/// declare a parameterless one in this C# level; new unitParam_struct() also yields all
		/// zeros.
		/// </summary>
		public unitParam_struct ( int t ) {
			this.attack = 0f;
			this.shield = 0f;
			this.health = 0f;
		}
		
	}
		
	/// <summary>
	/// Shared by getRandomNumber_func, getNumbByVer_func, botThinkTime_func, rightAnswVer_func's
	/// callers and botAnswWithVer_func, so each call advances the same sequence.
	/// </summary>
	public static System.Random random2 = new System.Random();
	
	/*************** VERSIONS OF STRUCTURES ***************/
	/************INSCRIBE VARIABLES OF STRUCTURES**********/
	/*****************************************************/
	/*******PUBLIC STRUCTURES AND VARIABLES FOR SCRIPTS*******/  

	public static float gameVersion = 0.63f; // version of the game. Needs to check version of new client
	//************variables for configuring of game***********//// 
	public static bool isTasting_bl = false; //is the game in the testing mode
	public static int numbOfSkills_int = 4;
	/// <summary>
	/// One character per tutorial step, '1' once that step has been shown. teachInit_func reads it
	/// and changeTeachProid_func rewrites it and stores it in the firstgame column. With ten
	/// characters, valid step numbers are 0 to 9.
	/// </summary>
	public static string proidTeach_str = "0000000000"; ////////teaching here///////////////
	public static int numberOfWarriors_int = 3;
	public static int numberOfStuffsType_int = 4; // 0 - weapon, 1 - body armor, 2 - head wear, 3 - other
	public static int questCount_int;
	public static float varGameTimeToThink_fl = 15f;
	public static float datGameTimeToThink_fl = 15f;
	public static float memGameTimeToThink_fl = 20f;
	public static float qubeGameTimeToThink_fl = 20f;
	public static float reactionGameTimeToThink_fl = 8f;
	public static int katNumber_int = 5;
	public static int timeToShowAftFn_int = 3; // time that we need to show "Fight" information wnd
	public static float pixelPerUnitForSprite_fl = 100f;
	public static int gameRounds_int = 14;
	public static int leaguesCount_int = 6; // league count in the game. hero,normal,medium,advanced,hard,top
	/*******screen and text sizes*******/
	 
	public static int hourToReg_int = 5; // hour when people can't restart their skills (UTC + 0)
	public static float screenHeightGlobal_fl;
	public static float screenWidthGlobal_fl;
	public static float screenIdentGlobal_fl;
	
	//*****sounds*******//
	public static bool isSoundOff_bl = false;
	public static bool soundClockTurnOn_bl = false;
	//*****sounds*******//
	/********reset characters**********/
	public struct numbvers {
		public int number;
		public float vers;
	} 
	//////////Connection strings//////////
	public static double minVerRBotAnsw_dl = 0.4f; //min probability that bots will answer right
	/// <summary>
	/// Of these strings, only usersDBconn_str is opened by methods in this class.
	/// </summary>
	public static string usersDBconn2_str = "server=db1.example; database=1gb_usersinfodbf; uid=<db_user>;pwd=<db_password>";
	public static string connectionstring2 = "server=db1.example; database=1gb_quest1db; uid=<db_user>; pwd=<db_password>";
	public static string connectionstring3 = "server=db1.example; database=1gb_quest2db; uid=<db_user>; pwd=<db_password>";
	public static string usersDBconn_str = "server=tcp:db2.example,1433;database=mgusersdb;Trusted_Connection=False;Encrypt=False;uid=<db_user>;pwd=<db_password>;Connection Timeout=30;";
	public static string questDBconn_str = "server=tcp:db2.example,1433;database=mgquestdb;Trusted_Connection=False;Encrypt=False;uid=<db_user>;pwd=<db_password>;Connection Timeout=30;";
	public static int userPermiss_int;
	public static bool oneMoreGame_bl = false;
	public static int selWarMoreGame_int;
	public static int warNubmMoreFame_int;
	public static bool isExit_bl = false;
	
	/// <summary>
	/// Resources.Load runs during static initialization; a missing asset leaves the field null
	/// rather than throwing.
	/// </summary>
	public static GUISkin nadp1_skin = Resources.Load<GUISkin>("skins/nadp1_skin");
	public static GUISkin nadp2_skin = Resources.Load<GUISkin>("skins/nadp2_skin");
	public static GUISkin nadp3_skin = Resources.Load<GUISkin>("skins/nadp3_skin");
	public static GUISkin nadp4_skin = Resources.Load<GUISkin>("skins/nadp4_skin");
	public static GUISkin nadp5_skin = Resources.Load<GUISkin>("skins/nadp5_skin");
	public static GUISkin nadp6_skin = Resources.Load<GUISkin>("skins/nadp6_skin");
	public static GUISkin nadp7_skin = Resources.Load<GUISkin>("skins/nadp7_skin");
	public static GUISkin butSkin_sk = Resources.Load<GUISkin>("skins/skillbut_skin");
	public static GUISkin ordSkin_skin = Resources.Load<GUISkin>("skins/menuText_skin");
	public static GUISkin ordbut_skin = Resources.Load<GUISkin>("skins/ordbut_skin");
	
	public static bool isGamePreGameIsGoing_bl = false; // the game has been considered as game this 
	
	public static Color color1_clr = new Color(0.12156863F, 0.08627451F, 0.09411765F);
	public static Color color2_clr = new Color(0.62352943F, 0.043137256F, 0);
	public static Color color3_clr = new Color(0.9607843F, 0.90588236F, 0.7372549F);
	public static Color color4_clr = new Color(0.99607843F, 0.99607843F, 0.99607843F);
	public static Color color5_clr = new Color(0.1254902F, 0.08627451F, 0);
	public static Color color6_clr = new Color(0.02745098F, 0.019607844F, 0);
	public static Color color7_clr = new Color(0.105882354F, 0.03137255F, 0.03137255F);
	public static Color color8_clr = new Color(0.53333336F, 0.8156863F, 0.88235295F);
	
	public static Color color9_clr = new Color(0.9843137F, 0.972549F, 0.7137255F);
	public static Color color10_clr = new Color(0.58431375f, 0.8980392f, 0.25882354f);
	public static Color color11_clr = new Color(0.8901961f, 0.7607843f, 0.40392157f);
	public static Color color12_clr = new Color(0.6117647f, 0.11372549f, 0.14901961f);
	public static Color color13_clr = new Color(0.79607844f, 0.5882353f, 0.6901961f);
	public static Color color14_clr = new Color(0.9411765f, 0.68235296f, 0.11372549f);
	public static Color color15_clr = new Color(0.5254902f, 0.13333334f, 0.16470589f);
	public static Color color16_clr = new Color(0.85490197f, 0.9647059f, 0.96862745f);
	public static Color color17_clr = new Color(0.6313726f, 0.8156863f, 0.80784315f);
	public static Color color18_clr = new Color(0.2f, 0.43137255f, 0.17254902f);
	public static Color color19_clr = new Color(0.85882354f, 0, 0);
	public static Color color20_clr = new Color(0.8862745f, 0.6784314f, 0.62352943f);
	public static Color color21_clr = new Color(0.39607844f, 0.14901961f, 0.14901961f);
	public static Color color22_clr = new Color(0.49411765f, 0.3372549f, 0.28235295f);
	public static Color color23_clr = new Color(0.8627451f, 0.8039216f, 0.34509805f);
	public static Color color24_clr = new Color(0.8862745f, 0.54901963f, 0.78039217f);
	public static Color color25_clr = new Color(0.24313726f, 0.050980393f, 0.050980393f);
	public static Color color26_clr = new Color(0.50980395f, 0.5647059f, 0.6392157f);
	//*************SIZE TEXT*************//
	//gui
	public static int textSize1_int = (int) (Screen.height * 0.0318f);
	/// <summary>
	/// Text sizes are computed once from Screen.height at type initialization and do not follow
	/// later resolution changes; at 1080 px this gives (int)29.16 = 29.
	/// </summary>
	public static int textSize2_int = (int) (Screen.height * 0.027f);
	public static float textSize3_fl = Screen.height * 0.0333f;
	public static int textSize4_int = (int) (Screen.height * 0.0302f);
	public static float textSize5_fl = Screen.height * 0.0234f;
	public static int textSize6_int = (int) (Screen.height * 0.026f);
	public static float textSize7_fl = Screen.height * 0.0516f;
	public static float textSize8_fl = Screen.height * 0.0443f;
	public static float textSize9_fl = Screen.height * 0.0417f;
	public static float textSize10_fl = Screen.height * 0.0349f;
	public static float textSize11_fl = Screen.height * 0.0182f;
	public static float textSize12_fl = Screen.height * 0.039f;
	public static float textSize13_fl = Screen.height * 0.025f;
	public static float textSize14_fl = Screen.height * 0.0208f;
	public static float textSize15_fl = Screen.height * 0.0224f;
	public static float textSize16_fl = Screen.height * 0.015f;
	public static float textSize17_fl = Screen.height * 0.0234f;
	public static float textSize18_fl = Screen.height * 0.0375f;
	public static int textSize19_int = (int) (Screen.height * 0.03125f);
	public static int textSize20_int = (int) (Screen.height * 0.0286f);
	public static int textSize21_int = (int) (Screen.height * 0.027f);
	public static float textSize22_fl = Screen.height * 0.0188f;
	public static float textSize23_fl = Screen.height * 0.0365f;
	public static float textSize24_fl = Screen.height * 0.0813f;
	public static float textSize25_fl = Screen.height * 0.0195f;
	public static float textSize26_fl = Screen.height * 0.018f;
	public static float textSize27_fl = Screen.height * 0.06f;
	
	//*****sounds*******//
	public static AudioClip clockGoing_AC = (AudioClip) Resources.Load("music/clock");
	/// <summary>
	/// The cast passes null through if the clip is not found.
	/// </summary>
	public static AudioClip loseSound_AC =(AudioClip) Resources.Load("music/losesound");
	public static AudioClip winSound_AC = (AudioClip) Resources.Load("music/winsound");
	public static AudioClip drawSound_AC = (AudioClip) Resources.Load("music/drawsound");
	public static AudioClip startRaund_AC = (AudioClip) Resources.Load("music/raundstart");
	public static AudioClip oouRaund_AC = (AudioClip) Resources.Load("music/oou");
	//*****sounds*******//
	public static int isUserPremium_int; // when 0 not premium,when 1 this is premial account
	
	/// <summary>
	/// Indexed in league order; each ratioDown_lst entry sits 40 to 60 below the matching
	/// ratioUp_lst entry, for example 1100/1060 and 1600/1540.
	/// </summary>
	public static List<int> ratioUp_lst = new List<int>(new int[]{0, 1100, 1200, 1300, 1400, 1600}); // by this ratio can user move from one league to another
	public static List<int> ratioDown_lst = new List<int>(new int[]{0, 1060, 1160, 1260, 1360, 1540});
	/******Bot's settings**********/
	public static List<string> bots_list = new List<string>(new string[]{"botplayer1", "botplayer2"});
	
	//////////////////////////////////////////////////fractions and particual info
	public static int userId_int;
	public static string usernameGlobal_str;
	public static string userLeague_str;
	public static int userRatio_int;
	public static int userLeague_int;
	public static string userCountry_str;
	public static int userGameCount_int;
	public static string language_str; 
	
	public static float textSizeGlobal_fl;
	
	
	//////////////////////////////////////////FUNCTIONS///////////////////////////////
	//started params of units
	public static unitParam_struct getStartParam ( int warNumber_int ){
		// Warrior index here is 0-based (0, 1, 2); any other value returns the all-zero struct.
		unitParam_struct param_struct = new unitParam_struct();
		if ( warNumber_int == 0 ) {
			param_struct.attack = 22f;
			param_struct.shield = 0.1f;
			param_struct.health = 185f;
		}
		if ( warNumber_int == 1 ) {
			param_struct.attack = 19f;
			param_struct.shield = 0.2f;
			param_struct.health = 165f;
		}
		if ( warNumber_int == 2 ) {
			param_struct.attack = 18f;
			param_struct.shield = 0.05f;
			param_struct.health = 175f;
		}
		return param_struct;
	}
	
	/// <summary>
	/// Matching is exact and case-sensitive; unknown names or null give 0. The ifs are not chained,
	/// but the names differ, so at most one matches.
	/// </summary>
	public static int leagueNumberByName ( string league_str ) {
		int number_int = 0;  
		if ( league_str == "rabbit" )
			number_int = 1;
		if ( league_str == "inspiration" )
			number_int = 2;		
		if ( league_str == "shadow" )
			number_int = 3;
		if ( league_str == "tiger" )
			number_int = 4;
		if ( league_str == "death" )
			number_int = 5;
		if ( league_str == "dragon" )
			number_int = 6;		
		return number_int;
	}
	
	/// <summary>
	/// Returns 1 to 3 for known names and 0 otherwise; comparison is ordinal and case-sensitive.
	/// </summary>
	public static int warrNumberByName ( string warriror_str ) {
		int warrNumber_int = 0;
		if (warriror_str == "ninja")
			warrNumber_int = 1;
		if (warriror_str == "knight")
			warrNumber_int = 2;
		if (warriror_str == "wizard")
			warrNumber_int = 3;
		return warrNumber_int;
	}
	
	/// <summary>
	/// Returns a fixed starting item index for warriors 1 to 3 and slots 0 (arms), 1 (head) and 2
	/// (body); any other pair returns 0.
	/// </summary>
	public static int getWepIndex ( int persNumb_int, int placeNumb_int ){
		int wepind_int = 0;
		if ( persNumb_int == 1 ) {
			if ( placeNumb_int == 0 ) {   //arms
				wepind_int = 1010001;
			}
			if ( placeNumb_int == 1 ) {  //head
				wepind_int = 1110001;
			}
			if ( placeNumb_int == 2 ) {//  body
				wepind_int = 1210001;
			}
		}
		if ( persNumb_int == 2 ) {
			if ( placeNumb_int == 0 ) {   //arms
				wepind_int = 2010001;
			}
			if ( placeNumb_int == 1 ) {  //head
				wepind_int = 2110001;
			}
			if ( placeNumb_int == 2 ) {//  body
				wepind_int = 2210001;
			}
		}
		if ( persNumb_int == 3 ) {
			if ( placeNumb_int == 0 ) {   //arms
				wepind_int = 3010001;
			}
			if ( placeNumb_int == 1 ) {  //head
				wepind_int = 3110001;
			}
			if ( placeNumb_int == 2 ) {//  body
				wepind_int = 3210001;
			}
		}
		return wepind_int;
	}
	
	/// <summary>
	/// Either the name or the number can select the path, and the checks run in order, so the last
	/// match wins: ("ninja", 3) returns the Wizard path. No match returns an empty string.
	/// </summary>
	public static string getWarPictPath ( string warName_str, int warNumber_int ) {
		string warPicPath_str = string.Empty;
		if ( warName_str == "ninja" || warNumber_int == 1)
			warPicPath_str = "pictures/Warrirors/Ninja";
		if ( warName_str == "knight"|| warNumber_int == 2)
			warPicPath_str = "pictures/Warrirors/Knight";
		if ( warName_str == "wizard"|| warNumber_int == 3)
			warPicPath_str = "pictures/Warrirors/Wizard";
		return warPicPath_str;
	}
	
	/// <summary>
	/// Warriors 1 to 3 only; anything else returns an empty string.
	/// </summary>
	public static string getSkillPictPath ( int warNumber_int ) {
		string skillPictPath_str = string.Empty;
		if ( warNumber_int == 1 )
			skillPictPath_str = "pictures/skills/ninja";
		if ( warNumber_int == 2 )
			skillPictPath_str = "pictures/skills/knight";
		if ( warNumber_int == 3 )
			skillPictPath_str = "pictures/skills/wizard";
		return skillPictPath_str;
	}
	
	public static int getRandomNumber_func ( int start, int stop ) { 
		// Random.Next excludes its upper bound, so adding 1 makes stop inclusive: (1, 6) returns 1
		// to 6. If stop is int.MaxValue, the unchecked sum wraps negative and Next throws
		// ArgumentOutOfRangeException, as it does when start > stop.
		return (random2.Next( start, stop + 1));	 //create random number
	}
	
	/// <summary>
	/// Maps 0 to 4 onto gametext entries 84 to 88 and returns empty otherwise;
	/// language_scr.gametext_str must already be loaded.
	/// </summary>
	public static string nameOfKateg_func ( int number ) {
		string name_str = string.Empty;
		if ( number == 0 )
			name_str = language_scr.gametext_str[84];
		if ( number == 1 )
			name_str = language_scr.gametext_str[85];
		if ( number == 2 )
			name_str = language_scr.gametext_str[86];
		if ( number == 3 )
			name_str = language_scr.gametext_str[87];
		if ( number == 4 )
			name_str = language_scr.gametext_str[88];
		return name_str;
	}
	
	/// <summary>
	/// One-based, unlike nameOfKateg_func: 1 to 5 map onto entries 89 to 93, and anything else is
	/// empty.
	/// </summary>
	public static string rasvNameOfCateg_func ( int number ) {
		string name_str = string.Empty;
		if ( number == 1 )
			name_str = language_scr.gametext_str[89];
		if ( number == 2 )
			name_str = language_scr.gametext_str[90];
		if ( number == 3 )
			name_str = language_scr.gametext_str[91];
		if ( number == 4 )
			name_str = language_scr.gametext_str[92];
		if ( number == 5 )
			name_str = language_scr.gametext_str[93];
		return name_str;
	}
	
	//Create GUI rect
	public static Rect createRect_func ( float x, float y, float a, float b ) {
		// All sizes are fractions of screen height, so layouts keep proportion on any aspect
		// ratio, and x is an offset from the horizontal centre. At 1920x1080, (-0.5, 0.1, 1, 0.2)
		// gives x = 960 - 540 = 420, y = 108, w = 1080, h = 216.
		return new Rect((Screen.width/2) + (Screen.height*x), Screen.height*y, Screen.height*a, Screen.height*b);
	}
	
	public static Rect createRectLeft_func ( float x, float y, float a, float b ) {
		// Same units as createRect_func, but x is measured from the left edge.
		return new Rect(Screen.height*x, Screen.height*y, Screen.height*a, Screen.height*b);
	}
	
	//Create quarter rect(used for categories)
	public static Rect createRect2_func ( float x, float y, float a, float b ) {
		// x is measured from the quarter-width line; Screen.width / 4 is integer division, so at
		// 1921 px that line is at 480.
		return new Rect((Screen.width/4) + (Screen.height*x), Screen.height*y, Screen.height*a, Screen.height*b);
	}
	
	// Create GUI rect within properties relatively to it's quarter
	public static Rect createRect3_func ( float x, float y, float a, float b ) {
		// x is measured from three quarters of screen width, computed in float.
		return new Rect((Screen.width*0.75f) + (Screen.height*x), Screen.height*y, Screen.height*a, Screen.height*b);
	}
	
	
	
	/// <summary>
	/// Type 1 maps 0 to 5 onto entries 48 to 53, and types 2 and 3 map 0 to 11 onto entries 55 to
	/// 66 and 67 to 78. These counts (6, 12, 12) match numberInCollection_func. Entry 54 is not
	/// reached, and other inputs return empty.
	/// </summary>
	public static string theNameToChoice ( int type, int number ) {
		string theText_str = string.Empty;
		
		if ( type == 1 ) {
			if ( number == 0 )
				theText_str = language_scr.gametext_str[48];
			if ( number == 1 )
				theText_str = language_scr.gametext_str[49];
			if ( number == 2 )
				theText_str = language_scr.gametext_str[50];
			if ( number == 3 )
				theText_str = language_scr.gametext_str[51];
			if ( number == 4 )
				theText_str = language_scr.gametext_str[52];
			if ( number == 5 )
				theText_str = language_scr.gametext_str[53];
		}
		
		if ( type == 2 ) {
			if ( number == 0 )
				theText_str = language_scr.gametext_str[55];
			if ( number == 1 )
				theText_str = language_scr.gametext_str[56];
			if ( number == 2 )
				theText_str = language_scr.gametext_str[57];
			if ( number == 3 )
				theText_str = language_scr.gametext_str[58];
			if ( number == 4 )
				theText_str = language_scr.gametext_str[59];
			if ( number == 5 )
				theText_str = language_scr.gametext_str[60];
			if ( number == 6 )
				theText_str = language_scr.gametext_str[61];
			if ( number == 7 )
				theText_str = language_scr.gametext_str[62];
			if ( number == 8 )
				theText_str = language_scr.gametext_str[63];
			if ( number == 9 )
				theText_str = language_scr.gametext_str[64];
			if ( number == 10 )
				theText_str = language_scr.gametext_str[65];
			if ( number == 11 )
				theText_str = language_scr.gametext_str[66];
		}
		
		if ( type == 3 ) {
			if ( number == 0 )
				theText_str = language_scr.gametext_str[67];
			if ( number == 1 )
				theText_str = language_scr.gametext_str[68];
			if ( number == 2 )
				theText_str = language_scr.gametext_str[69];
			if ( number == 3 )
				theText_str = language_scr.gametext_str[70];
			if ( number == 4 )
				theText_str = language_scr.gametext_str[71];
			if ( number == 5 )
				theText_str = language_scr.gametext_str[72];
			if ( number == 6 )
				theText_str = language_scr.gametext_str[73];
			if ( number == 7 )
				theText_str = language_scr.gametext_str[74];
			if ( number == 8 )
				theText_str = language_scr.gametext_str[75];
			if ( number == 9 )
				theText_str = language_scr.gametext_str[76];
			if ( number == 10 )
				theText_str = language_scr.gametext_str[77];
			if ( number == 11 )
				theText_str = language_scr.gametext_str[78];
		}
		return theText_str;
	}
	
	/// <summary>
	/// Number of choices per game type, matching the ranges theNameToChoice accepts; any other type
	/// returns 0.
	/// </summary>
	public static int numberInCollection_func ( int gameType_int ) {
		int number = 0;
		if ( gameType_int == 1 )
			number = 6;
		if ( gameType_int == 2 )
			number = 12;
		if ( gameType_int == 3 )
			number = 12;
		return number;
	}
	
	/// <summary>
	/// number indexes the chosen language_scr list directly, and any type other than 0 to 2 returns
	/// an empty string.
	/// </summary>
	public static string nameOfStuff_func ( int number, int type ) {
		//0 - stuff name
		//1 - skillname
		//2 - skilldiscription
		if ( type == 0 )
			return language_scr.stuffsnames_str[number];
		else if ( type == 1 )
			return language_scr.skillsNames_str[number];
		else if ( type == 2 )
			return language_scr.skillDiscr_str[number];
		else
			return string.Empty;
	}
	
	/// <summary>
	/// Scale needed for the sprite to span pictHeightSize_fl of screen height, based on the
	/// texture's pixel height times scaleRate_fl. A 512 px texture with rate 1, target 0.5 and a
	/// 1080 px screen gives 540 / 512 ≈ 1.055 on x and y. A zero rate or height divides by zero and
	/// gives Infinity.
	/// </summary>
	public static Vector3 chScale_func ( Sprite pict_sp, float pictHeightSize_fl, float scaleRate_fl ) {
		Vector3 boxScale;
		float world_height_fl = pict_sp.texture.height;
		float real_height_fl = scaleRate_fl * world_height_fl;
		float scale_flt = (pictHeightSize_fl * Screen.height) / real_height_fl;
		boxScale = new Vector3(scale_flt, scale_flt, 1f);
		return boxScale;
	}
	
	/// <summary>
	/// Layout uses screen-height fractions measured down from the top and out from the centre.
	/// Screen space starts at the bottom, so y is flipped: a shift of 0.25 on 1080 px gives y =
	/// 810. Camera.main must exist. The converted z is then replaced by the requested depth.
	/// </summary>
	public static Vector3 chPos_func ( float heightRelShift_fl, float widthRlCenterShift_fl, float z ) { 
		Vector3 screenPos_vec = new Vector3();
		screenPos_vec.x = Screen.width/2 + (widthRlCenterShift_fl * Screen.height);
		screenPos_vec.y = Screen.height - (heightRelShift_fl * Screen.height);
		screenPos_vec.z = 0;
		Vector3 boxPos = Camera.main.ScreenToWorldPoint(screenPos_vec);
		boxPos = new Vector3(boxPos.x, boxPos.y, z);
		return boxPos; 
	}
	/// <summary>
	/// Weighted pick: roll 1 to 100, then return the first entry whose running weight total reaches
	/// the roll. With weights {7:30, 9:70}, a roll of 25 gives 7 and a roll of 60 gives 9, since 30
	/// &lt; 60 &lt;= 100. If the roll is never reached, or the chosen number is 0, the entry with
	/// the largest weight is used, the earliest one on ties. An empty array throws at the fallback.
	/// </summary>
	public static int getNumbByVer_func ( numbvers [] numstr ) {
		int number = 0;
		int posOfMaxVer = 0;
		float maxver = 0f;
		int ver = random2.Next(1, 101);
		int i;
		
		for ( i = 0; i < numstr.Length; i++ ) {
			if (numstr[i].vers > maxver) {
				posOfMaxVer = i;
				maxver = numstr[i].vers;
			}
			float summ = 0;
			
			int j;
			// The running total is rebuilt from the start on each pass rather than carried between
			// iterations.
			for ( j = 0; j < i+1; j++ ) {
				summ = summ + numstr[j].vers;
			}
			if ( ver <= summ ) {
				number = numstr[i].number;
				break;
			}
		}
		if ( number== 0 ) {
			number = numstr[posOfMaxVer].number;
		}
		return number;
	}
	
	/**************TEACH ABOUT THE FUCKING GAME**************/
	
	public static void changeTeachProid_func ( int number ) {
		// Sets step number to '1' in proidTeach_str and stores the whole string for the current
		// user. A number outside the string leaves it unchanged but still writes it.
		char[] tempProid_chr = new char[proidTeach_str.Length];
		int i;
		
		for ( i = 0; i < tempProid_chr.Length; i++ ) {
			tempProid_chr[i] = proidTeach_str[i];
		}
		// The string is rebuilt character by character, and appending the int 1 adds the character
		// '1' at the chosen position.
		proidTeach_str = string.Empty;
		for( i = 0; i <tempProid_chr.Length; i++ ){
			if ( i != number )
				proidTeach_str = proidTeach_str + tempProid_chr[i];
			else
				proidTeach_str = proidTeach_str + 1;
		}
		
		// A failed open or update is swallowed, so the in-memory string can end up ahead of the
		// stored column.
		SqlConnection sqlconn = new SqlConnection(usersDBconn_str);
		SqlCommand ncom = new SqlCommand("UPDATE users_table SET firstgame = @fg WHERE id = @id", sqlconn);
		ncom.Parameters.Add(new SqlParameter("@fg", SqlDbType.NVarChar, 10));
		ncom.Parameters["@fg"].Value = proidTeach_str;
		ncom.Parameters.AddWithValue("@id", userId_int.ToString());
		
		try{ 
			sqlconn.Open();
			ncom.ExecuteNonQuery();
		}catch{
		}finally{
			sqlconn.Close();
		}
	}
	
	/// <summary>
	/// A step of -1 skips tracking and always shows the tutorial. Otherwise a step already at '1'
	/// is suppressed, and a new one is marked and saved before teach_cl starts, so it appears only
	/// the first time. A step beyond the string's length throws IndexOutOfRangeException.
	/// </summary>
	public static void teachInit_func  ( int roomNumber, int teachNumber ) {
		bool isShowTeach_bl = true;
		if ( teachNumber != -1 ) {
			if ( proidTeach_str[teachNumber] == '1') {
				isShowTeach_bl = false;
			}else{
				changeTeachProid_func( teachNumber );
			}
		}
		teach_cl.initTeachSys_func( roomNumber, 0, isShowTeach_bl);
	}
	/**************END OF TEACH THE FUCKING GAME**************/
	
	public static void addCoins_func( int count ) {
		// The increment happens in SQL (dragcoins + @count), so the stored total does not depend
		// on the client's copy. The local coin count and success text change only after
		// ExecuteNonQuery returns, and a zero-row update still counts as success.
		SqlConnection sqlconn = new SqlConnection(usersDBconn_str);
		SqlCommand ncom = new SqlCommand("UPDATE users_table SET dragcoins = dragcoins + @count WHERE id = @id", sqlconn);
		ncom.Parameters.AddWithValue("@count", count);
		ncom.Parameters.AddWithValue("@id", userId_int.ToString());
		
		try{ 
			sqlconn.Open();
			ncom.ExecuteNonQuery();
			thestore.byeHappend_str = thestore.buyIsOkTxt_str;
			MainMenu_scr.userCoins_int = MainMenu_scr.userCoins_int + count;
		}catch{
			thestore.byeHappend_str = thestore.troubleBuyTxt_str;
		}finally{
			sqlconn.Close();
		}
	}
	
	/// <summary>
	/// Returns the database server's GETDATE(). On any failure or an empty result it returns
	/// default(DateTime), which equals DateTime.MinValue and can be checked for by callers.
	/// </summary>
	public static DateTime getServerTime_func() {
		DateTime time = new DateTime();
		SqlConnection sqlconn = new SqlConnection(usersDBconn_str);
		SqlCommand ncom = new SqlCommand("SELECT GETDATE()", sqlconn);
		
		try{ 
			sqlconn.Open();
			SqlDataReader reader = ncom.ExecuteReader();
			if ( reader.Read() )
				time = Convert.ToDateTime(reader[0]);
		}catch{
			
		}finally{
			sqlconn.Close();
		}
		return time;
	}
	
	//////////////Bot's function!!!
	public static double hebTan_func( double init ){
		// Hyperbolic tangent built from exponentials; it is in (-1, 1) for normal input, but past
		// about |710| Math.Exp overflows and the result is NaN.
		return (Math.Exp(init) - Math.Exp(-init))/(Math.Exp(init) + Math.Exp(-init) );
	}
	
	/// <summary>
	/// randval runs 1 to 499, so tanh(randval / 1000) lies in about (0.001, 0.462). Time is 1.5 *
	/// (max * tanh / (1.5 + 2 * level) + minReaction), so higher levels shrink only the random
	/// part, and the floor is 1.5 * minReaction. With max 15, level 0, randval 250 and minReaction
	/// 1, the result is 1.5 * (15 * 0.245 / 1.5 + 1) ≈ 5.17.
	/// </summary>
	public static double botThinkTime_func( double maxThinkTime_dl, int botlevel, double minReactionTime_dl ) {
		int xmaxrandval = 500;
		double alignval = 1.5;
		double randval = random2.Next(1, xmaxrandval);
		double timeval = alignval*(maxThinkTime_dl*hebTan_func(randval/(2*xmaxrandval))/(alignval + (botlevel)*2) + minReactionTime_dl);
		return timeval;
	}
	
	/// <summary>
	/// Accuracy rises with level from 0.9 * (tanh(0.2) + 0.667) / 1.667 ≈ 0.47 at level 0 towards
	/// 0.9 as tanh approaches 1; the result is a fraction, not a percentage.
	/// </summary>
	public static double rightAnswVer_func( int botlevel ) {
		double bondval = 0.9f;
		double coefalign = minVerRBotAnsw_dl/(1-minVerRBotAnsw_dl);
		double ver = bondval * (hebTan_func((botlevel + 1f)/5d) + coefalign)/(1+coefalign);
		return ver;
	}
	
	public static int botAnswWithVer_func ( int right, int answcount, float ver ) {
		
		// ver is compared with a whole roll of 0 to 99, so it works as a percentage: ver 47
		// answers right on rolls 0 to 47, which is 48 of 100.
		float randval = random2.Next(0, 100);
		int retval;
		if ( randval <= ver ) {
			retval = right;
			
		} else {
			// A random pick that hits the right answer is moved to its upper neighbour, or the
			// lower one when right is the last index. With two or more answers a wrong answer is
			// therefore never right, but that neighbour is twice as likely. With answcount 4 and
			// right 3, a pick of 3 becomes 2. With a single answer and right 0, the result is -1.
			retval = random2.Next(0, answcount);
			
			if ( ( retval == right ) && ( retval == answcount - 1 ) ) retval--;
			else if ( retval == right ) retval ++;
		}
		return retval;
	}
}
