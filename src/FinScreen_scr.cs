/*
 * Shows the end-of-match screen and computes the rating and league changes it displays. Static
 * fields carry the match outcome in: startMe_func resets the flags, and ratioCalc_func runs
 * ratioFormula_func (an Elo-style update adjusted by the experience gap) and then
 * checkLeagueChange_func. Start reads myRoundRatio_dc and the league fields, so these must be
 * filled before the scene starts. Start leaves the network room and builds the layout and
 * textures, then whatToDraw_func picks the coin and league overlays and commits the new league.
 * OnGUI redraws everything each frame, and both buttons load the main menu asynchronously, each
 * setting its own flag.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Data.SqlClient;

public class finscreen_scr : MonoBehaviour
{

		private string whoIsWinner_str;
		private string ratio_str;

		/// <summary>
		/// Multiplier inside ratioFormula_func: a larger value makes the experience-gap bonus k
		/// approach its ceiling of 10 with a smaller game-count gap.
		/// </summary>
		public static float gameCountVar_fl = 7.0f; //k2 значение зависит от колличества вопросов и их трудности в раунде.  0-30 - 10 сложные. 31-70 - 7 нормально. 71< 4,3 легко.

		public static bool offlineMode_bl;

		public static bool isMaster_bl;
		/// <summary>
		/// Only 1 counts as a win; any other value, including the 4 set by startMe_func, takes the
		/// loss branch in the drawing, rating and league code.
		/// </summary>
		public static int whoIsWinner_int;
		/// <summary>
		/// Pre-match ratings; ratioFormula_func reads both, and init_func measures the displayed
		/// change against myRatio_fl.
		/// </summary>
		public static float myRatio_fl;
		public static float opRatio_fl;
		/// <summary>
		/// Games played by each side; each selects its k1 step in k1Calc_func, and their ratio and
		/// difference drive the bonus k.
		/// </summary>
		public static float myGameCount_fl;
		public static float opGameCount_fl;
		public static float countOfQuest_fl;
		/// <summary>
		/// Unrounded new ratings; myRoundRatio_dc and opRoundRatio_dc hold the rounded values.
		/// </summary>
		public static float myFinRat_fl;
		public static float opFinRat_fl;


		public static int priceMoney_int;

		private Rect ratioPlask_rect;
		private Rect ratioPict_rect;
		private Rect ratioText_rect;
		private Rect mainPict_rect;
		private Rect losePict_rect;
		private Rect backBut_rect;
		private Rect backButTxt_rect;
		private Rect moreBut_rect;
		private Rect moreButTxt_rect;
		private Rect winLoseNadpTxt_rect;
		private Rect loseNadpTxt_rect;
		private Rect neJavlSop_rect;
		private Rect umnFrazeTxt_rect;
		private Rect umnFrazeAuthor_rect;

		private Texture2D ratioPlask_t2d;
		private Texture2D myLeague_t2d;
		private Texture2D butPict_t2d;
		private Texture2D mainPictWin_t2d;
		private Texture2D mainPictLose_t2d;

		private string backButTxt_str;
		private string moreBut_txt;
		private string winNaadp_str;
		private string loseNadp_str;

		private string finRat_str;
		public static bool wePlayAlready_bl;

		private Rect addCoinsText_rect;
		private Rect addCoinsPict_rect;
		private Rect changeLeague_rect;
		private Rect changeLeagueArrow_rect;


		private Texture2D oldLeague_t2d;
		private Texture2D newLeague_t2d;
		private Texture2D chleagueArrow_t2d;
		private Texture2D coin_t2d;

		private string winAddCoinCountTxt_str;

		
		/// <summary>
		/// Leagues after the match, set by checkLeagueChange_func; each is at most one away from
		/// the pre-match league.
		/// </summary>
		public static int myNewLeague_int;
		public static int opNewLeague_int;
		public static bool isPriceMoneyDraw_bl;
		public static bool isIhaveNewLeague_bl;

		public static string unmnFraze_str;
		public static string umnAuthor_str;

		private loadLevel_scr loadMe_ll;

		/// <summary>
		/// When set, the screen shows a connection message and the current rating with a zero
		/// change instead of the win or loss result.
		/// </summary>
		public static bool isOpDontHere_bl;


		/// <summary>
		/// Rounded new ratings; the value in myRoundRatio_dc is written to global.userRatio_int,
		/// and both drive the league checks.
		/// </summary>
		public static decimal myRoundRatio_dc;
		public static decimal opRoundRatio_dc;


		// Use this for initialization
		void Start ()
		{
				PhotonNetwork.LeaveRoom ();

				// init_func must run before whatToDraw_func, because whatToDraw_func replaces the
				// league textures that init_func loads.
				init_func ();
				// The interstitial ad is shown only when the premium flag is 0.
				if (global.isUserPremium_int == 0) {
						entermenu_scr.admob.ShowInterstitial ();
				}
		
				whatToDraw_func ();
		}
	 
		void Update ()
		{
	 
		}

		void OnGUI ()
		{	
				// The overlays are drawn after the main screen so the coin count and league arrow
				// sit on top of it.
				drawFinScreen_func ();
				if (isPriceMoneyDraw_bl) {
						drawAddCoins_func ();
				}
				if (isIhaveNewLeague_bl) {
						drawChangeLeague_func ();
				}
		}

		/// <summary>
		/// Resets the per-match flags; because whoIsWinner_int = 4 is not 1, the outcome reads as a
		/// loss until it is set.
		/// </summary>
		public static void startMe_func ()
		{
				isOpDontHere_bl = false;
				isPriceMoneyDraw_bl = false;
				isIhaveNewLeague_bl = false;
				wePlayAlready_bl = false;

				offlineMode_bl = false;


				whoIsWinner_int = 4;


		}

		private void init_func ()
		{
				backButTxt_str = language_scr.gametext_str [162];
				winNaadp_str = language_scr.gametext_str [163];
				loseNadp_str = language_scr.gametext_str [164];
				moreBut_txt = language_scr.gametext_str [165];

				// The change is measured against the pre-match rating. For example, new 1235
				// against old 1200 gives 35, shown as "1235 (+35)" in green. A negative delta
				// keeps its own minus sign and is shown in red, and zero counts as a gain and
				// shows "(+0)".
				decimal ratioDelta_dc = myRoundRatio_dc - (decimal)myRatio_fl;
				if (ratioDelta_dc >= 0) {
						finRat_str = myRoundRatio_dc.ToString () + "<color=#afe453> (+" + ratioDelta_dc.ToString () + ")</color>";
				} else {
						finRat_str = myRoundRatio_dc.ToString () + "<color=#d22c57> (" + ratioDelta_dc.ToString () + ")</color>";
				}


				// The rectangles are built once here and reused every OnGUI frame; neJavlSop_rect
				// covers the same area as mainPict_rect.
				mainPict_rect = global.createRect_func (-0.2484f, 0.0927f, 0.5089f, 0.7099f);
				losePict_rect = global.createRect_func (-0.159f, 0.126f, 0.319f, 0.389f);
				winLoseNadpTxt_rect = global.createRect_func (-0.276f, 0.780f, 0.552f, 0.1f);
				loseNadpTxt_rect = global.createRect_func (-0.276f, 0.549f, 0.552f, 0.1f);
				umnFrazeTxt_rect = global.createRect_func (-0.24f, 0.66f, 0.499f, 0.145f);
				umnFrazeAuthor_rect = global.createRect_func (-0.24f, 0.832f, 0.499f, 0.04f);
				ratioPlask_rect = global.createRect_func (-0.1828f, 0.0583f, 0.126f, 0.0328f);
				ratioPict_rect = global.createRect_func (-0.2423f, 0.038f, 0.0693f, 0.0693f);
				ratioText_rect = global.createRect_func (-0.171f, 0.063f, 0.1068f, 0.0328f);
				backBut_rect = global.createRect_func (-0.2396f, 0.9057f, 0.2318f, 0.0542f);
				backButTxt_rect = global.createRect_func (-0.2396f, 0.915f, 0.2318f, 0.0542f);
				moreBut_rect = global.createRect_func (0.0286f, 0.9057f, 0.2318f, 0.0542f);
				moreButTxt_rect = global.createRect_func (0.0286f, 0.915f, 0.2318f, 0.0542f);
				addCoinsText_rect = global.createRect_func (0.21f, 0.040f, 0.078f, 0.078f);
				addCoinsPict_rect = global.createRect_func (0.136f, 0.038f, 0.0693f, 0.0693f);
				changeLeagueArrow_rect = global.createRect_func (-0.22f, 0.11f, 0.03f, 0.055f);
				changeLeague_rect = global.createRect_func (-0.2423f, 0.167f, 0.0693f, 0.0693f);

				neJavlSop_rect = global.createRect_func (-0.2484f, 0.0927f, 0.5089f, 0.7099f);
		
				ratioPlask_t2d = (Texture2D)Resources.Load ("pictures/menues/finscreen/ratioplask");
				butPict_t2d = (Texture2D)Resources.Load ("pictures/menues/finscreen/butpict");
				mainPictWin_t2d = (Texture2D)Resources.Load ("pictures/menues/finscreen/mainpictwin");
				mainPictLose_t2d = (Texture2D)Resources.Load ("pictures/menues/finscreen/mainpictlose");

				// League pictures load by number from the pre-match league, and newLeague_t2d
				// starts as the next league up; whatToDraw_func replaces both when the league
				// changes.
				myLeague_t2d = (Texture2D)Resources.Load ("pictures/leagueImage/" + global.userLeague_int);
				coin_t2d = (Texture2D)Resources.Load ("pictures/menues/shop/coin");
				chleagueArrow_t2d = (Texture2D)Resources.Load ("pictures/menues/finscreen/arrow1");
				newLeague_t2d = (Texture2D)Resources.Load ("pictures/leagueImage/" + (global.userLeague_int + 1));
		
				// The buttons set isClockShow_bl on this component when leaving the screen.
				loadMe_ll = this.gameObject.AddComponent<loadLevel_scr> ();
		}

		private void drawFinScreen_func ()
		{
				// This branch shows the current global.userRatio_int with a fixed zero-change
				// suffix instead of the computed finRat_str.
				if (isOpDontHere_bl) {
						GUI.skin = global.nadp4_skin;
						GUI.contentColor = global.color22_clr;
						GUI.skin.label.fontSize = (int)global.textSize27_fl;
						GUI.skin.label.alignment = TextAnchor.MiddleCenter;
						GUI.Label (neJavlSop_rect, "У соперника возникли проблемы с подключением!");
			
						GUI.DrawTexture (ratioPlask_rect, ratioPlask_t2d);
						GUI.DrawTexture (ratioPict_rect, myLeague_t2d);
						GUI.skin = global.nadp1_skin;
						GUI.contentColor = Color.white;
						GUI.skin.label.fontSize = (int)global.textSize25_fl;
						GUI.skin.label.alignment = TextAnchor.UpperLeft;
						GUI.Label (ratioText_rect, global.userRatio_int + "<color=#afe453> (+ 0%)</color>");
				} else {

						// A win shows the large picture; any other outcome shows the smaller lose
						// picture plus a quote and its author, filled by takeUmnPhraze_func.
						if (whoIsWinner_int == 1) {
								GUI.DrawTexture (mainPict_rect, mainPictWin_t2d);
						} else {
								GUI.DrawTexture (losePict_rect, mainPictLose_t2d);
						}
						GUI.skin = global.nadp4_skin;
						GUI.contentColor = global.color22_clr;
			
						GUI.skin.label.fontSize = (int)global.textSize24_fl;
						GUI.skin.label.alignment = TextAnchor.UpperCenter;
			
						if (whoIsWinner_int == 1) {
								GUI.Label (winLoseNadpTxt_rect, winNaadp_str);			
						} else {
								GUI.Label (loseNadpTxt_rect, loseNadp_str);
								GUI.contentColor = Color.white;
								GUI.skin.label.fontSize = global.textSize19_int;
								GUI.skin.label.alignment = TextAnchor.UpperLeft;
								GUI.Label (umnFrazeTxt_rect, unmnFraze_str);
				
								GUI.skin.label.alignment = TextAnchor.UpperRight;
								GUI.Label (umnFrazeAuthor_rect, "- " + umnAuthor_str);
						}
						GUI.DrawTexture (ratioPlask_rect, ratioPlask_t2d);
						GUI.DrawTexture (ratioPict_rect, myLeague_t2d);
						GUI.skin = global.nadp1_skin;
						GUI.contentColor = Color.white;
						GUI.skin.label.fontSize = (int)global.textSize25_fl;
						GUI.skin.label.alignment = TextAnchor.UpperLeft;
						GUI.Label (ratioText_rect, finRat_str);
				}

				// The button pictures are drawn first and the buttons use GUIContent.none, so
				// their captions come from the labels drawn afterwards in slightly lower
				// rectangles.
				GUI.DrawTexture (backBut_rect, butPict_t2d);
				GUI.DrawTexture (moreBut_rect, butPict_t2d);

				//button style
				GUI.skin = global.ordbut_skin;
				GUI.contentColor = Color.white;
				// Both buttons load the same main-menu scene; the only difference is the flag each
				// sets (wePlayAlready_bl here, global.oneMoreGame_bl below).
				if (GUI.Button (backBut_rect, GUIContent.none)) {
						wePlayAlready_bl = true;
						loadMe_ll.isClockShow_bl = true;
						StartCoroutine (backToMenu ());
				}
				if (GUI.Button (moreBut_rect, GUIContent.none)) {
						global.oneMoreGame_bl = true;
						loadMe_ll.isClockShow_bl = true;
						StartCoroutine (backToMenu ());
				}
		
		
				{
						GUI.skin = global.nadp1_skin;
						GUI.contentColor = Color.white;
						GUI.skin.label.fontSize = global.textSize19_int;
						GUI.skin.label.alignment = TextAnchor.UpperCenter;
			
						GUI.Label (backButTxt_rect, backButTxt_str);		
						GUI.Label (moreButTxt_rect, moreBut_txt);
				}
		}

		private IEnumerator backToMenu ()
		{
				// Yields one frame at a time until the asynchronous scene load completes.
				AsyncOperation async = Application.LoadLevelAsync ("MainMenu_sc");
				while (!async.isDone) {
						yield return null;
				}
		}

		/// <summary>
		/// The league check must run after the rating formula, because it reads myRoundRatio_dc and
		/// opRoundRatio_dc; the rounded rating and the game count are stored globally in between.
		/// </summary>
		public static void ratioCalc_func ()
		{

				ratioFormula_func ();

				global.userRatio_int = (int)myRoundRatio_dc;
				global.userGameCount_int = (int)myGameCount_fl;

		
				checkLeagueChange_func (whoIsWinner_int);
		}
		public static void ratioFormula_func ()
		{
		countOfQuest_fl = global.questCount_int;
		
		float kanbeat, kbtwinr;
		// kanbeat is the larger game count divided by the smaller (at least 1 when both are
		// positive), and kbtwinr is their difference, so neither depends on which side has more
		// games.
		if (opGameCount_fl >= myGameCount_fl) {
			kanbeat = (opGameCount_fl / myGameCount_fl);
			kbtwinr = (opGameCount_fl - myGameCount_fl);
		
		} else {
			kanbeat = (myGameCount_fl / opGameCount_fl);
			kbtwinr = (myGameCount_fl - opGameCount_fl);
		}
		
		
		
		
		
		
		//1 Расчет Кn
		float k2tmp = (kbtwinr * gameCountVar_fl) / countOfQuest_fl;
		// k2 = x/(x+1) stays below 1 and grows with the gap, and k scales it by 1 - 1/kanbeat, so
		// k is 0 for equal counts. Example: 10 vs 30 games, 10 questions, gameCountVar_fl 7 gives
		// kanbeat 3, kbtwinr 20, x 14, k2 about 0.933 and k about 6.22.
		float k2 = k2tmp / (k2tmp + 1);
		
		//k1 TO first and second DO
		float k1, k1op;
		//Расчет коэффиц К
		float k = 10 * k2 * (1 - 1 / kanbeat);
		
		//2 Расчет ожидаемого результата игра и результат игрока
		float P = 1f / (1f + Mathf.Pow (10, (opRatio_fl - myRatio_fl) / 400f));
		// P is this player's expected score and E the opponent's on the 400-point logistic curve;
		// they sum to 1. With 1200 against 1400, P is about 0.24 and E about 0.76.
		float E = 1f / (1f + Mathf.Pow (10, (myRatio_fl - opRatio_fl) / 400f));
		
		float winer, loser;
		// Only 1 gives this player an actual score of 1; otherwise this player scores 0 and the
		// opponent 1.
		if (whoIsWinner_int == 1) {
			winer = 1;
			loser = 0;
		} else {
			winer = 0;
			loser = 1;
		}
		k1 = k1Calc_func (myGameCount_fl);
		k1op = k1Calc_func (opGameCount_fl);
		//3 Расчет рейтингов для новых игроков
		if (myGameCount_fl < opGameCount_fl) {
			if (whoIsWinner_int == 1) {
				myFinRat_fl = myRatio_fl + (k1 + k) * (winer - P);
				opFinRat_fl = opRatio_fl + (k1op + k) * (loser - E);
			} else {
				myFinRat_fl = myRatio_fl + (k1 - k) * (winer - P);
				opFinRat_fl = opRatio_fl + (k1op - k) * (loser - E);
			}
			
		} else {
			if (whoIsWinner_int == 1) {
				myFinRat_fl = myRatio_fl + (k1 - k) * (winer - P);
				opFinRat_fl = opRatio_fl + (k1op - k) * (loser - E);
			} else {
				myFinRat_fl = myRatio_fl + (k1 + k) * (winer - P);
				opFinRat_fl = opRatio_fl + (k1op + k) * (loser - E);
			}
		}
		
		
		// Rounding uses decimal with AwayFromZero, so 1234.5 becomes 1235 rather than the even
		// 1234.
		myRoundRatio_dc = System.Math.Round ((decimal)myFinRat_fl, MidpointRounding.AwayFromZero);
		opRoundRatio_dc = System.Math.Round ((decimal)opFinRat_fl, MidpointRounding.AwayFromZero);
	}

		/// <summary>
		/// Only the winner can be promoted and only the loser demoted, each by one league. The
		/// comparisons are strict, so a rating exactly on a threshold keeps the league.
		/// </summary>
		public static void checkLeagueChange_func (int whoiswinner)
		{
				myNewLeague_int = global.userLeague_int;
				opNewLeague_int = ladderGame_scr.opLeague_int;
				decimal plus, maj;
				int winLeague_int, loseLeague_int;

				if (whoiswinner == 1) {
						plus = myRoundRatio_dc;
						winLeague_int = global.userLeague_int;
						maj = opRoundRatio_dc;
						loseLeague_int = ladderGame_scr.opLeague_int;
				} else {
						plus = opRoundRatio_dc;
						winLeague_int = ladderGame_scr.opLeague_int;
						maj = myRoundRatio_dc;
						loseLeague_int = global.userLeague_int;
				}

				// The last league (index Count - 1) cannot be promoted. Example: a winner in
				// league 2 whose new rating of 1235 exceeds a threshold of 1200 at index 3 moves
				// to league 3.
				if (winLeague_int < global.ratioUp_lst.Count - 1) {
						if (plus > (decimal)global.ratioUp_lst [winLeague_int + 1]) {
								if (whoiswinner == 1) {
										myNewLeague_int = global.userLeague_int + 1;
								} else {
										opNewLeague_int = ladderGame_scr.opLeague_int + 1;			
								}
						}
				}

				// League 0 cannot drop, and the loser's threshold is read at its own league index.
				if (loseLeague_int > 0) {
						if (maj < (decimal)global.ratioDown_lst [loseLeague_int]) {
								if (whoiswinner != 1) {
										myNewLeague_int = global.userLeague_int - 1;
								} else {
										opNewLeague_int = ladderGame_scr.opLeague_int - 1;			
								}
						}
				}
		}

		/// <summary>
		/// Step size by games played: 0 to 19 gives 40, 20 to 49 gives 30, 50 or more gives 20, and
		/// a negative count falls through to 0.
		/// </summary>
		public static float k1Calc_func (float numbOfGame_fl)
		{
				float k1_fl = 0;

				if (numbOfGame_fl >= 0 && numbOfGame_fl < 20) {
						k1_fl = 40;

				} else if (numbOfGame_fl >= 20 && numbOfGame_fl < 50) {
						k1_fl = 30;
				} else if (numbOfGame_fl >= 50) {
						k1_fl = 20;
				}


				return k1_fl;
		}

		private void offlineFin_func ()
		{
		}


	 	
		/// <summary>
		/// Drawn only after a win, showing priceMoney_int as "+N" beside the coin icon.
		/// </summary>
		private void drawAddCoins_func ()
		{
				GUI.DrawTexture (addCoinsPict_rect, coin_t2d);
				GUI.skin = global.nadp1_skin;
				GUI.contentColor = Color.white;
				GUI.skin.label.fontSize = (int)global.textSize7_fl;
				GUI.skin.label.alignment = TextAnchor.UpperLeft;

				GUI.Label (addCoinsText_rect, "+" + priceMoney_int);
		}

		private void drawChangeLeague_func ()
		{
				GUI.DrawTexture (changeLeague_rect, newLeague_t2d);
				GUI.DrawTexture (changeLeagueArrow_rect, chleagueArrow_t2d);
		}

		/// <summary>
		/// Sets the overlay flags and commits the new league to global.userLeague_int. myLeague_t2d
		/// shows the new league and newLeague_t2d the old one, which is one below after a win and
		/// one above after a loss, because checkLeagueChange_func only promotes winners and demotes
		/// losers.
		/// </summary>
		private void whatToDraw_func ()
		{
				
				if (whoIsWinner_int == 1) {
						isPriceMoneyDraw_bl = true;
						if (myNewLeague_int != global.userLeague_int) {
								Debug.Log (myNewLeague_int + " " + global.userLeague_int);
								myLeague_t2d = (Texture2D)Resources.Load ("pictures/leagueImage/" + myNewLeague_int);
								newLeague_t2d = (Texture2D)Resources.Load ("pictures/leagueImage/" + (myNewLeague_int - 1));
								chleagueArrow_t2d = (Texture2D)Resources.Load ("pictures/menues/finscreen/arrow1");
								isIhaveNewLeague_bl = true;
								global.userLeague_int = myNewLeague_int;		
						}

				} else {
						if (myNewLeague_int != global.userLeague_int) {
								myLeague_t2d = (Texture2D)Resources.Load ("pictures/leagueImage/" + myNewLeague_int);
								newLeague_t2d = (Texture2D)Resources.Load ("pictures/leagueImage/" + (myNewLeague_int + 1));
								chleagueArrow_t2d = (Texture2D)Resources.Load ("pictures/menues/finscreen/arrow2");
								isIhaveNewLeague_bl = true;
								global.userLeague_int = myNewLeague_int;		
						}
				}
		 
		}

		/// <summary>
		/// Picks a random quote for the loss screen with two queries on separate opens of one
		/// connection: first count the rows, then fetch the row at a random position.
		/// </summary>
		public static void takeUmnPhraze_func ()
		{
				int idMax_int = 0;
				int randomID_int = 0;
				SqlConnection sqlc = new SqlConnection (global.usersDBconn_str);
		
				SqlCommand getUmnd = new SqlCommand ("SELECT COUNT(id) FROM umnfraze_table", sqlc);
		
				try {
						sqlc.Open ();
						idMax_int = (int)getUmnd.ExecuteScalar ();
				} catch {
				} finally {
						sqlc.Close ();
				}
				// Positions run from 1 to idMax_int; the +1 makes the last row reachable when the
				// upper bound is exclusive.
				randomID_int = global.random2.Next (1, idMax_int + 1);
		
				// Column names join a fixed prefix with the language code, so each language has
				// its own author and text columns. They are bracket-quoted because identifiers
				// cannot be passed as parameters.
				string authStr_str = "author" + global.language_str;
				string textStr_str = "text" + global.language_str;
		
				// ROW_NUMBER over id maps the random position to a row even when ids have gaps;
				// the position itself goes in as a parameter.
				SqlCommand givemeUmn = new SqlCommand (
					"SELECT " + quoteColumn_func (authStr_str) + ", " + quoteColumn_func (textStr_str) + 
					" FROM (SELECT ROW_NUMBER() "
					+ "OVER (ORDER BY id ASC) AS rownumber, * FROM umnfraze_table) AS hey "
					+ "WHERE rownumber = @rownumber", sqlc);
				givemeUmn.Parameters.AddWithValue ("@rownumber", randomID_int);
		
		
		
		
				// Errors are swallowed here as in the count query, so on failure the quote and
				// author keep their previous values.
				try {
						sqlc.Open ();
						SqlDataReader givmeDr = givemeUmn.ExecuteReader ();
						givmeDr.Read ();
						unmnFraze_str = givmeDr [textStr_str].ToString ();
						umnAuthor_str = givmeDr [authStr_str].ToString ();
				} catch {
				} finally {
						sqlc.Close ();
				}
		}

		private static string quoteColumn_func (string column_str)
		{
				// Doubles every closing bracket so the name stays one bracketed identifier; for
				// example, a]b becomes [a]]b].
				return "[" + column_str.Replace ("]", "]]") + "]";
		}
}
