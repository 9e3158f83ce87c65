/*
 * Plays the end-of-round result animation. Two answer panels slide in from opposite sides, each
 * shows its time and result once it stops, and the winner's highlight blinks before the round is
 * reported finished. drawFinPartGame_func is the entry point: it stores the round data and layout
 * in static fields and arms the flags. Update then advances the slide and blink each frame, and
 * OnGUI draws while isShow_bl is set. When the blink count reaches zero, finRaund_func copies the
 * winner to ladderGame_scr and sets its round-finished flag.
 */
using UnityEngine;
using System;

public class gamefunctions : MonoBehaviour
{

	public static Rect myFinAnswPlato_rect, opFinAnswPlato_rect, myFinAnswTimePl_rect, opFinAnswTimePl_rect, myFinAnswResPl_rect, opFinAnswResPl_rect, myTimerText_rect, opTimerText_rect,
	myResText_rect, opResText_rect;
	private Texture2D myAnswerPlat_t2d, opAnswerPlat_t2d, answPl_t2d;

	private Color answerColor_clr;
	private int timesTsz_int, resTsz_int;

	/// <summary>
	/// Index 0 is this player's panel and index 1 the opponent's, selected as whoIsWinner_int - 1.
	/// </summary>
	public static Rect[] WinLight_rect = new Rect[2];
	public static Texture2D[] WinLight_t2d = new Texture2D[2];

	private float myPlAnswerFinPos_fl, opPlAnswerFinPos_fl;
	public static float curMyPlAnswPos_fl, curOpPlAnswPos_fl;

	private float plAnimSpeed_fl;
	public static bool startMyPlAnim_bl, startOpPlAnim_bl;
	private static bool isblink_bl;
	private static int blinkNumber_int;

	/// <summary>
	/// The highlight toggles every blink_range seconds, while blinkNumber_int counts how many more
	/// times it will turn on.
	/// </summary>
	private static float blink_time;
	private static float blink_range = 0.7f;
	private static bool isShowLight_bl;

	public static string myTime_str, opTime_str, myRes_str, opRes_str;

	public static bool isShow_bl;
	public static int whoIsWinner_int;

	private string timeTxt_str;

	void Start ()
	{
		init_func ();
		startMyPlAnim_bl = true;
		startOpPlAnim_bl = true;

	}

	void Update ()
	{
		if (startMyPlAnim_bl) {
			// Panels move at twice the screen width per second and are clamped to their final x so
			// any overshoot never shows.
			curMyPlAnswPos_fl += plAnimSpeed_fl * Time.deltaTime;
			myFinAnswPlato_rect.x = curMyPlAnswPos_fl;
			if (curMyPlAnswPos_fl >= myPlAnswerFinPos_fl) {
				myFinAnswPlato_rect.x = myPlAnswerFinPos_fl;
				startMyPlAnim_bl = false;
				
			}
		}
		if (startOpPlAnim_bl) {
			curOpPlAnswPos_fl -= plAnimSpeed_fl * Time.deltaTime;
			opFinAnswPlato_rect.x = curOpPlAnswPos_fl;
			if (curOpPlAnswPos_fl <= opPlAnswerFinPos_fl) {
				opFinAnswPlato_rect.x = opPlAnswerFinPos_fl;
				startOpPlAnim_bl = false;
			}	
		}

		if (isblink_bl) {

			// The count drops only when the highlight turns on. Starting from 3, it shows at about
			// 0.7 s, 2.1 s and 3.5 s; finRaund_func runs at the third showing, and the highlight
			// then stays on.
			if (blinkNumber_int > 0) {
				blink_time += Time.deltaTime;
				if (blink_time >= blink_range) {
					blink_time = 0f;
					if (isShowLight_bl) {
						isShowLight_bl = false;
					} else {
						isShowLight_bl = true;
						blinkNumber_int -= 1;
					}
					if (blinkNumber_int == 0) {
						finRaund_func ();
					}
				}

	
			}
	
		}
	}

	void OnGUI ()
	{
		if (isShow_bl) {
			drawResults_func ();


		}
	}

	private void init_func ()
	{
		answerColor_clr = new Color (0.12156863f, 0.086274512f, 0.094117652f);
		timeTxt_str = language_scr.gametext_str [47];
		
		// Text sizes and positions scale with the screen height.
		timesTsz_int = (int)Math.Floor (Screen.height * 0.025f);
		resTsz_int = (int)Math.Floor (Screen.height * 0.0313f);
		
		plAnimSpeed_fl = Screen.width * 2f;
		myPlAnswerFinPos_fl = (Screen.width / 2) - (Screen.height * 0.4151f);
		opPlAnswerFinPos_fl = (Screen.width / 2) - (Screen.height * 0.2604f);
		// This panel starts fully off the left edge, since its width is also 0.6755 of the height;
		// the opponent's panel starts at the right edge.
		curMyPlAnswPos_fl = -(Screen.height * 0.6755f);
		curOpPlAnswPos_fl = Screen.width;
		myAnswerPlat_t2d = (Texture2D)Resources.Load ("pictures/mgames/endofgame/mypl");
		opAnswerPlat_t2d = (Texture2D)Resources.Load ("pictures/mgames/endofgame/oppl");
		answPl_t2d = (Texture2D)Resources.Load ("pictures/mgames/endofgame/taplace");

		WinLight_t2d [0] = (Texture2D)Resources.Load ("pictures/mgames/endofgame/myplpodsv");
		WinLight_t2d [1] = (Texture2D)Resources.Load ("pictures/mgames/endofgame/opplpodsv");
	}

	private void drawResults_func ()
	{
		// Outcome 3 draws no highlight, while 1 and 2 pick this player's or the opponent's
		// highlight.
		if (whoIsWinner_int != 3 && isShowLight_bl) {
			GUI.DrawTexture (WinLight_rect [whoIsWinner_int - 1], WinLight_t2d [whoIsWinner_int - 1]);
		}

		GUI.DrawTexture (myFinAnswPlato_rect, myAnswerPlat_t2d);
		GUI.DrawTexture (opFinAnswPlato_rect, opAnswerPlat_t2d);

		// The time and result labels appear only after the panel has stopped.
		if (!startMyPlAnim_bl) {
			GUI.DrawTexture (myFinAnswTimePl_rect, answPl_t2d);
			GUI.DrawTexture (myFinAnswResPl_rect, answPl_t2d);
			GUI.skin = ladderGame_scr.nadp4_skin;
			GUI.skin.label.fontSize = timesTsz_int;
			GUI.skin.label.alignment = TextAnchor.UpperLeft;
			GUI.contentColor = answerColor_clr;
			// The dot from the invariant-culture formatting becomes a colon here; for example,
			// 7.456 rounds to 7.46 and shows as 7:46.
			GUI.Label (myTimerText_rect, timeTxt_str + myTime_str.Replace(".", ":"));

			GUI.skin = ladderGame_scr.nadp3_skin;
			GUI.skin.label.fontSize = resTsz_int;
			GUI.skin.label.alignment = TextAnchor.UpperCenter;
			GUI.contentColor = answerColor_clr;
			GUI.Label (myResText_rect, myRes_str);
		}

		if (!startOpPlAnim_bl) {
			GUI.DrawTexture (opFinAnswResPl_rect, answPl_t2d);
			GUI.DrawTexture (opFinAnswTimePl_rect, answPl_t2d);
			GUI.skin = ladderGame_scr.nadp4_skin;
			GUI.skin.label.fontSize = timesTsz_int;
			GUI.skin.label.alignment = TextAnchor.UpperLeft;
			GUI.contentColor = answerColor_clr;
			GUI.Label (opTimerText_rect, timeTxt_str + opTime_str.Replace(".", ":"));

			GUI.skin = ladderGame_scr.nadp3_skin;
			GUI.skin.label.fontSize = resTsz_int;
			GUI.skin.label.alignment = TextAnchor.UpperCenter;
			GUI.contentColor = answerColor_clr;
			GUI.Label (opResText_rect, opRes_str);
		}

	}

	/// <summary>
	/// place1_fl and place2_fl shift each side's rows vertically by a fraction of the screen
	/// height. Times are rounded to two decimals with the invariant culture, so the separator is a
	/// dot for the later replacement.
	/// </summary>
	public static void drawFinPartGame_func (float place1_fl, float place2_fl, float myT, float opT, int whoIsWinner, string myRes, string opRes)
	{
		isShowLight_bl = false;
		myTime_str = (Math.Round ((decimal)myT, 2)).ToString (System.Globalization.CultureInfo.InvariantCulture);
		opTime_str = (Math.Round ((decimal)opT, 2)).ToString (System.Globalization.CultureInfo.InvariantCulture);
		myRes_str = myRes;
		opRes_str = opRes;
		whoIsWinner_int = whoIsWinner;


		// The panels are built at the current slide positions, but Update rewrites their x from
		// curMyPlAnswPos_fl and curOpPlAnswPos_fl, which are reset below, so each call restarts
		// the slide from off screen.
		myFinAnswPlato_rect = new Rect (curMyPlAnswPos_fl, Screen.height * (0.7219f + place1_fl), Screen.height * 0.6755f, Screen.height * 0.1146f);
		opFinAnswPlato_rect = new Rect (curOpPlAnswPos_fl, Screen.height * (0.8297f + place2_fl), Screen.height * 0.6708f, Screen.height * 0.1146f);
		myFinAnswTimePl_rect = global.createRect_func (-0.289f, 0.7531f + place1_fl, 0.175f, 0.0453f);
		opFinAnswTimePl_rect = global.createRect_func (0.1161f, 0.8651f + place2_fl, 0.175f, 0.0453f);
		myFinAnswResPl_rect = global.createRect_func (-0.088f, 0.7531f + place1_fl, 0.175f, 0.0453f);
		opFinAnswResPl_rect = global.createRect_func (-0.088f, 0.8651f + place2_fl, 0.175f, 0.0453f);
		myTimerText_rect = global.createRect_func (-0.2688f, 0.7609f + place1_fl, 0.16f, 0.0281f);
		opTimerText_rect = global.createRect_func (0.1292f, 0.8729f + place2_fl, 0.16f, 0.0281f);
		myResText_rect = global.createRect_func (-0.08f, 0.7555f + place1_fl, 0.167f, 0.0359f);
		opResText_rect = global.createRect_func (-0.08f, 0.87f + place2_fl, 0.167f, 0.0359f);

		WinLight_rect [0] = new Rect (Screen.width / 2 - (Screen.height * 0.3995f), Screen.height * (0.7042f + place1_fl), Screen.height * 0.6823f, Screen.height * 0.1453f);
		WinLight_rect [1] = new Rect (Screen.width / 2 - (Screen.height * 0.2807f), Screen.height * (0.8172f + place2_fl), Screen.height * 0.6823f, Screen.height * 0.1453f);
		curMyPlAnswPos_fl = -(Screen.height * 0.6755f);
		curOpPlAnswPos_fl = Screen.width;

		// Outcome values other than 1 to 3 leave the previous round summary text in place.
		ladderGame_scr.isShowRaundFinDiscr_bl = true;
		if (whoIsWinner == 1) {
			ladderGame_scr.winnersDiscrARaund_str = language_scr.gametext_str [148];	
		}
		if (whoIsWinner == 2) {
			ladderGame_scr.winnersDiscrARaund_str = language_scr.gametext_str [149];	
		}
		if (whoIsWinner == 3) {
			ladderGame_scr.winnersDiscrARaund_str = language_scr.gametext_str [150];	
		}
		// Arming these flags last starts the slide and the three-step blink on the next Update.
		isShow_bl = true;
		startMyPlAnim_bl = true;
		startOpPlAnim_bl = true;
		blinkNumber_int = 3;
		isblink_bl = true;
	}

	private void blinkRAnsw_func ()
	{
		if (whoIsWinner_int != 3 && isShowLight_bl) {
			GUI.DrawTexture (WinLight_rect [whoIsWinner_int - 1], WinLight_t2d [whoIsWinner_int - 1]);
		}

	}

	/// <summary>
	/// Called from Update when the blink count reaches zero.
	/// </summary>
	private void finRaund_func ()
	{
		ladderGame_scr.whoIsWinner_int = whoIsWinner_int;
		ladderGame_scr.raundIsFinish_bl = true;

	}

	public static void clearScreen_func ()
	{
		datagame_cl.isShowRightAnswer_bl = false;
	}
}
