using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//  this script for Memory game
//In this game players got some sticks and they need to know what type got
//that stick. After the different types sticks were hided, player need to check the memory and give the right answer.
public class memorygame_cl : Photon.MonoBehaviour {
	//---------------------------------------------------------------------
	private System.Random random = new System.Random();

	//That variable tests if the game is going.
	public static bool isGameGoing_bl = false;

	//That array stores all types of the sticks.
	public int[] type_int;

	public static int stickNumber_int = 12;

	// That array stores current gamer answers.
	public static int[] myFishki_int;

	// That array stores opposite gamer answers.
	public static int[] opFishki_int;

	//That variable tests if the sticks are ready to show to the first gamer.
	public bool isReadyToStickPlay_bl = false;

	//That variable stores the current number of the sticks which has to be checked.
	public static int curNumberOfStick_int;

	// that variable allows to start showing sticks.
	public static bool isStartShowStickFinish_bl = false;

	//That variable tests if am I ready.
	public bool amIReady_bl = false;

	//That variable tests if opposite gamer is ready.
	public bool amOpReady_bl = false;

	// How many time to remember sticks in sec.
	private float timeToRememberSticks_fl = 3;

	//That variable allows to show answers. It is required for hiding sticks
	public static bool isShowAnswVar_bl;

	// That variable allows to show timers and answer buttons.
	private bool isShowTykVar_bl;

	//That variables stores my answer received by server.
	public int myAnswer_int;

	//That variables stores opposite gamer answer received by server.
	public int opAnswer_int;

	//That variable stores how much time to give an answer 
	private float timeToThink_fl;

	// That variable allows to start timer.
	private bool startTimer_bl = false;

	//That variables stores start time.
	private float startTime_fl;

	//That variables stores current time.
	private float curTime_fl;

	//That variable stores my time.
	private float myTime_fl;

	//That variable stores op time that sends my opposite gamer.
	public static float opTime_fl;

	//That variable is number to show my time, that can change depending on opTime_fl.
	private int myTimeToShow_int;
	//---------------------------------------------------------------------------------
	//That variables are for stopWatch. They have to store number of seconds spend by
	//players.
	public static float opStopWatch;
	public static float myStopWatch;
	public static bool isIRecieveTime;
	public static bool isISendTime;
	// It stores if there is a winner.
	public static bool isWinnerHave_bl = false;
	//That variable stores winner number. My number is 1.
	public static int winner_int;
	//That variable allows to show right or not answer for some time.
	private bool isShowRightOrNotAnsw_bl;
	// That variavle allows to move my pans after the same answer.
	private bool moveMyPans_bl;
	//that variable allows to regulate the speed of the movement.
	private float moveRast_fl;
	//------------------------------------------------------------------------------------
	//That variables are for correct drawing in OnGUI.
	//That variable allows to start show the sticks.
	public static bool startShowStick_bl;

	//That variable stores how much sticks to show in current Move.
	private int myFishkiToDraw_int;
	//That variable stores how much sticks to show in current Move.
	private int opFishkiToDraw_int;

	//That variable allows to press the answer buttons.
	private bool isButAvil_bl = false;

	//That variable tests if my answer is right.
	private bool isMeRight_bl;
	//That variable tests if opposite answer is right.
	private bool isOpRight_bl;

	//That variable stores my button number.
	private int myStickNumb_int;
	//That variable stores op button number.
	private int opStickNumb_int;
	//------------------------------------------------------------------------------------
// rects to know where to draw the texts.
	//---------------------------------------------------------------------------
	//That variable stores memSvitText_rect.
	private Rect memSvitText_rect;
	//That variable stores mainDesk_rect.
	private Rect mainDescRect_rect;
	//That variable stores myDesk_rect.
	private Rect myDesc_rect;
	//That variable stores desk_rect.
	private Rect opDesk_rect;
	//That variable stores chPeshkText_rect.
	private Rect chPeshkText_rect;
	// That variability storesmyTimerShow_rect.
	private Rect myTimerShow_rect;
	// That variability storesopTimerShow_rect.
	private Rect opTimerShow_rect;
	// That variability storesmyTimerText_rect.
	private Rect myTimerText_rect;
	// That variability storesopTimerText_rect.
	private Rect opTimerText_rect;
	///-----------------------------------------------------------------------------
	//That variability stores peskOnSvitWhite_rect.
	private Rect peskOnSvitWhite_rect;
	//That variability stores peskOnSvitBlack_rect.
	private Rect peskOnSvitBlack_rect;
	//That variability stores peskOnSvitRamaWhite_rect.
	private Rect peskOnSvitRamaWhite_rect;
	//That variability stores peskOnSvitRamaBlack_rect.
	private Rect peskOnSvitRamaBlack_rect;
	//----------------------------------------------------------------------------
	//That variability stores svitOtvRama_t2d.
	private Texture2D svitOtvRama_t2d;
	//That variability stores svitOtvRamaWithGreen_t2d.-------------------------------------------------------------------
	private Texture2D svitOtvRamaWithGreen_t2d;
	//That variables store rect for the sticks.
	private Rect[] mainSticks_rect;
	private Rect[] mySticks_rect;
	private Rect[] opSticks_rect;
	//----------------------------------------------------------------------
	//That variables store textures for drawing.
	private Texture2D grayPeska_t2d;
	private Texture2D desk_t2d;
	private Texture2D myDesk_t2d;
	private Texture2D opDesk_t2d;
	private Texture2D[] stick_t2d;
	private Texture2D[] stickRight_t2d;
	private Texture2D[] stickWrong_t2d;

	//That variables store textures to show timer.
	private Texture2D myTimer_t2d;
	private Texture2D opTimer_t2d;

	//--------------------------------------------------------------------------
	//That variblae stores text for showing the last instructions.
	private string memItText_str;
	//That variability stores chPeskTxt_str.
	private string chPeskTxt_str;
	//That variable stores sticknumber_str.
	private string pesh_str;
	// That variable stores PrepToNextMoveTxt_str.
	private string prepToNextMoveTxt_str;
	// That variable stores gameOverTxt_str.
	private string gameOverTxt_str;
	//That variable stores a string that is going to draw on the place of the stick's rect.
	private string whatToShowInField_str;
	//--------------------------------------------------------------------------
	//That variable is size of nadp for mem game.
	private int mainNadptSize_int;
	// That variable is size of text for timer.
	private int timerTSize_int;
	//That variable stores time of my player to show.
	private string myTimeToShow_str;
	//That variable stores time of opposite player to show.
	private string opTimeToShow_str;
	//That variable stores my results and sticks.
	private string myResults_str;
	//That variable stores opposite results and sticks.
	private string opResults_str;
	//-----------------------------------------------------------------
	//That variable allows to show additional info,
	//for example, next move text.
	private bool isShowDopInfo_bl;

	//That variable tests if the bot already works on the current stick.
	private bool botiswork_bl;
	//That variable stores bot think time.
	private float botRes_fl;
	//That variable stores bot choice.
	private int botAnsw_int;


	//That variable stores the time when showing of the sticks started.
	public static float stTimeToSh_fl;

	//That variable stores the probability of the right bot answer.
	private float botVer_fl;
	private const int typeOfSticks_int = 2;

	private float showRAnswTime_fl=2;

	// Use this for initialization
	void Start () {
		// Bot accuracy is reshaped as 100*(p*(1+k) - k*p*p), where p is botRAnswVer_fl/100. For
		// example, p=0.5 gives 69.44, while p=0 stays 0 and p=1 stays 100. The curve lifts
		// mid-range values but keeps both ends fixed.
		float koefV=0.7777778f;
		botVer_fl=(ladderGame_scr.botRAnswVer_fl*(1+koefV)/100-koefV*(ladderGame_scr.botRAnswVer_fl/100)*(ladderGame_scr.botRAnswVer_fl/100))*100;

		// All per-stick arrays are sized by stickNumber_int here, in Start. Changing
		// stickNumber_int after Start leaves these arrays at their old length and makes later
		// loops index past them.
		type_int = new int[stickNumber_int];
		myFishki_int = new int[stickNumber_int];
		opFishki_int = new int[stickNumber_int];
		mainSticks_rect = new Rect[stickNumber_int];
		mySticks_rect = new Rect[stickNumber_int];
		opSticks_rect = new Rect[stickNumber_int];
		// typeOfSticks_int is 2, so answer and type values 0 and 1 index these texture arrays
		// directly. The value 3 is used as the "no answer" marker and must never reach them.
		stick_t2d = new Texture2D[typeOfSticks_int];
		stickRight_t2d = new Texture2D[typeOfSticks_int];
		stickWrong_t2d = new Texture2D[typeOfSticks_int];


		init_func ();
	}
	//--------------------------------------------------
	// Update is called once per frame
	void Update () {

		if (isGameGoing_bl) {
			//--------------------------
			//--------------------------
			if (syncme_cl.isOpSync_bl && syncme_cl.isMeSync_bl || (ladderGame_scr.isPlayWithBot_bl && syncme_cl.isMeSync_bl)) {
				syncme_cl.isMeSync_bl=false;
				syncme_cl.isOpSync_bl=false;
				getStickType_func();
			}

			if(startShowStick_bl){
				float time=Time.time;
				// The int cast truncates toward zero. For example, 3 - 1.4 = 1.6 shows as 1, and
				// the display only reaches 0 during the last second.
				ladderGame_scr.timeToShow_int=(int)(timeToRememberSticks_fl-(time-stTimeToSh_fl));
				// When the memorise window ends, the row is hidden and the first stick's answer
				// phase starts. curNumberOfStick_int is reset from stickNumber_int to 0 here.
				if(timeToRememberSticks_fl-(time-stTimeToSh_fl)<=0){
	
					isStartShowStickFinish_bl=false;
					startShowStick_bl=false;
					ladderGame_scr.isMiniGameGoing_bl=true;
					curNumberOfStick_int=0;
					isShowAnswVar_bl=true;
					isShowTykVar_bl=true;
					startTime_fl=Time.time;
					startTimer_bl=true;
				}

			}

		
			if (startTimer_bl) {
				//------------------------
				if(ladderGame_scr.isPlayWithBot_bl){
			
					// botiswork_bl keeps the bot to one decision per stick. It is cleared again in
					// nextRaund_func.
					if(!botiswork_bl){
						botiswork_bl=true;
						botWork_func();
					}

				}

				if(!global.soundClockTurnOn_bl && !global.isSoundOff_bl){
					global.soundClockTurnOn_bl=true;
					ladderGame_scr.clock_as.Play();
				}
				
				curTime_fl=Time.time;
				// The remaining time is the banked time plus the per-answer bonus, minus the time
				// elapsed on this stick.
				myTimeToShow_int=(int)(myTime_fl+ladderGame_scr.additionTime_int-(curTime_fl-startTime_fl));
				ladderGame_scr.timeToShow_int=myTimeToShow_int;
				// When time runs out, the answer becomes 3 ("no answer"), which never matches a
				// type of 0 or 1. The banked time is zeroed so that later rounds start with only
				// the bonus.
				if(curTime_fl-startTime_fl>=ladderGame_scr.additionTime_int+myTime_fl){
					startTimer_bl=false;

					isButAvil_bl=false;
					whatToShowInField_str=gameOverTxt_str;
					isShowDopInfo_bl=true;
					myTime_fl=0;
					myAnswer_int=3;
					
					iAmReady_func();
				}

			}

			// A round is scored only after both answers are in. opFishkiToDraw_int grows here, not
			// when the rival answers, so the rival's stick stays hidden until scoring.
			if (amIReady_bl && amOpReady_bl) {
				
				
				amIReady_bl = false;
				amOpReady_bl = false;
				opFishkiToDraw_int++;
				checkAnswers_func();
				
			}
		}
		
	}//------------------Update
	//------------------------------
	//---------------------------------------------
	//This function starts the game.
	public void startTheGame_func(){

		// The rival's display uses opTimeDevider_fl, but the local budget uses timeDevider_fl. The
		// two sides can therefore have different time budgets.
		opTimeToShow_str=Math.Round((decimal)(global.memGameTimeToThink_fl*ladderGame_scr.opTimeDevider_fl),2).ToString();
		timeToThink_fl=(global.memGameTimeToThink_fl*ladderGame_scr.timeDevider_fl);
		//----
		myTime_fl=timeToThink_fl;
		opTime_fl=global.memGameTimeToThink_fl*ladderGame_scr.opTimeDevider_fl;

		myTimeToShow_str=Math.Round((decimal)timeToThink_fl,2).ToString();
		isButAvil_bl=true;
		isShowDopInfo_bl = false;
		startShowStick_bl = false;
		isGameGoing_bl = true;
		isShowRightOrNotAnsw_bl = false;
		timeToRememberSticks_fl = 3;

		isReadyToStickPlay_bl = false;
		isStartShowStickFinish_bl = false;
		isShowAnswVar_bl = false;
		amIReady_bl = false;
		amOpReady_bl = false;
		winner_int = 0;
		isWinnerHave_bl = false;
		isShowTykVar_bl = false;
		isIRecieveTime = false;
		isISendTime = false;
		myFishkiToDraw_int = 0;
		opFishkiToDraw_int = 0;
		myStopWatch = 0;
		opStopWatch = 0;
		moveMyPans_bl = false;
		botiswork_bl = false;

		//that is necessary to start nessesary game.
		curNumberOfStick_int = stickNumber_int;

		// A fresh syncme_cl is added for each game. Its flags gate getStickType_func in Update.
		syncme_cl mySync = gameObject.AddComponent<syncme_cl>();
		mySync.sync ("memory");

	}//------------------------
	//-------------------------
	void OnGUI(){

		if (isGameGoing_bl) {
			
			if (isReadyToStickPlay_bl) {
			
				drawSticks_func (curNumberOfStick_int);

				
			}

			if (isShowRightOrNotAnsw_bl) {
				drawRightOrNotPesk_func(curNumberOfStick_int,isMeRight_bl,isOpRight_bl,myAnswer_int,opAnswer_int);
			}
		
		}

	}
	//---------------------
	//Init some variables------------------------------
	private void init_func(){


		memItText_str = language_scr.gametext_str [81];
		chPeskTxt_str = language_scr.gametext_str [80];
		pesh_str = language_scr.gametext_str [82];
		prepToNextMoveTxt_str = language_scr.gametext_str [146];
		gameOverTxt_str = language_scr.gametext_str [147];
		mainNadptSize_int=(int)Math.Floor(Screen.height * 0.0354f);
		timerTSize_int=(int)Math.Floor(Screen.height * 0.0260f);
		//---
		mainDescRect_rect = global.createRect_func ((float)-0.2484, (float)0.7281, (float)0.4979, (float)0.0417);
		myDesc_rect = new Rect (-((float)0.4703*Screen.height - Screen.width * 0.5f), 0.849f*Screen.height, (float)0.7193*Screen.height, (float)0.0417*Screen.height);
		opDesk_rect = global.createRect_func ((float)-0.2484, (float)0.9365, (float)0.7219, (float)0.0417);
		// Each stick index has its own hand-placed x offset. The three rows (main, mine, rival's)
		// share that x and differ only in y.
		for (int i=0; i<stickNumber_int; i++) {
			float koefX=0;

			if(i==0){
				koefX=-0.2406f;
			}
			if(i==1){
				koefX=-0.2016f;
			}
			if(i==2){
				koefX=-0.1615f;
			}
			if(i==3){
				koefX=-0.1219f;
			}
            if (i == 4)
            {
                koefX = -0.0813f;
            }
            if (i == 5)
            {
                koefX = -0.0401f;
            }
            if (i == 6)
            {
                koefX = -0.0016f;
            }
            if (i == 7)
            {
                koefX = 0.0396f;
            }
            if (i == 8)
            {
                koefX = 0.0802f;
            }
            if (i == 9)
            {
                koefX = 0.1198f;
            }
            if (i == 10)
            {
                koefX = 0.1599f;
            }
            if (i == 11)
            {
                koefX = 0.1990f;
            }

			mainSticks_rect [i] = global.createRect_func (koefX, (float)0.6958, (float)0.0417, (float)0.0630);
			mySticks_rect [i] = global.createRect_func (koefX, (float)0.8172, (float)0.0417, (float)0.063);
			opSticks_rect [i] = global.createRect_func (koefX, (float)0.9052, (float)0.0417, (float)0.0630);
		}
		chPeshkText_rect = global.createRect_func ((float)-0.2016, (float)0.4923, (float)0.4026, (float)0.0724);
		memSvitText_rect = global.createRect_func ((float)-0.2016, (float)0.5089, (float)0.4026, (float)0.1224);
		peskOnSvitBlack_rect = global.createRect_func ((float)-0.0807, (float)0.5833, (float)0.0531, (float)0.0802);
		peskOnSvitWhite_rect = global.createRect_func ((float)0.0270, (float)0.5833, (float)0.0531, (float)0.0802);

		peskOnSvitRamaBlack_rect = global.createRect_func ((float)-0.0854, (float)0.5766, (float)0.0625, (float)0.0885);
		peskOnSvitRamaWhite_rect = global.createRect_func ((float)0.0224, (float)0.5766, (float)0.0625, (float)0.0885);

		myTimerShow_rect = global.createRect_func ((float)-0.212, (float)0.613, (float)0.087, (float)0.0401);
		opTimerShow_rect = global.createRect_func ((float)0.1104, (float)0.613, (float)0.087, (float)0.0401);
		myTimerText_rect = global.createRect_func ((float)-0.202, (float)0.618, (float)0.068, (float)0.0292);
		opTimerText_rect = global.createRect_func ((float)0.1204, (float)0.618, (float)0.068, (float)0.0292);
		//----
		desk_t2d=Resources.Load<Texture2D>("pictures/mgames/memgame/board");
		myDesk_t2d=Resources.Load<Texture2D>("pictures/mgames/memgame/mydesk");
		opDesk_t2d=Resources.Load<Texture2D>("pictures/mgames/memgame/opdesk");
		//----------------
		svitOtvRama_t2d=Resources.Load<Texture2D>("pictures/mgames/memgame/rama");
		svitOtvRamaWithGreen_t2d=Resources.Load<Texture2D>("pictures/mgames/memgame/ramaact");

		//----------
		//For picture of the sticks.
		grayPeska_t2d=Resources.Load<Texture2D>("pictures/mgames/memgame/graypes");
		for (int i=0; i<typeOfSticks_int; i++) {
			stick_t2d[i] = Resources.Load<Texture2D>("pictures/mgames/memgame/stick" + i);
			stickRight_t2d[i] = Resources.Load<Texture2D>("pictures/mgames/memgame/stickright" + i);
			stickWrong_t2d[i] = Resources.Load<Texture2D>("pictures/mgames/memgame/stickwrong" + i);
		}
		//----------
		myTimer_t2d=Resources.Load<Texture2D>("pictures/mgames/memgame/mytimer");
		opTimer_t2d=Resources.Load<Texture2D>("pictures/mgames/memgame/optimer");
	}
	//-------------------------------------------------------------
	// bot choises the answer.
	private void botWork_func(){
		Debug.Log(botVer_fl);
		// The bot's answer is drawn once per stick, before its think delay runs. The delay only
		// decides whether the answer counts.
		botAnsw_int=global.botAnswWithVer_func(type_int[curNumberOfStick_int],typeOfSticks_int,botVer_fl);
		botRes_fl=(float)global.botThinkTime_func(2,ladderGame_scr.botlevel_int,0.2f);
		StartCoroutine(botDelay_ie(botRes_fl));
	}
	
	private IEnumerator botDelay_ie(float delay)
	{
		yield return new WaitForSeconds(delay);
		// The bot spends its think time from opTime_fl. If the budget goes below zero, the bot's
		// answer becomes 3 ("no answer") regardless of what it chose.
		opTime_fl-=botRes_fl;
		if(opTime_fl<0){
			opTime_fl=0;
			opAnswer_int=3;
		}else{
			opAnswer_int=botAnsw_int;

		}
		opFishki_int[curNumberOfStick_int]=opAnswer_int;
		amOpReady_bl=true;
	}
	//--------------------------------------------------
	//--------------------------------------------
//taht function get random types of the sticks and send to 
//opposite gamer.
	private void getStickType_func(){

		// Only the master client generates the row. Other clients receive the types through
		// sendStickData_RPC.
		if (!PhotonNetwork.isMasterClient) {
			return;
		}
		
		for (int i=0; i<stickNumber_int; i++) {
			type_int[i]=random.Next(0,typeOfSticks_int);
			// If three sticks in a row come out the same colour, one of the last three (chosen by
			// an offset of 0 to 2) is flipped to break the run.
			if(i>1){
				if(type_int[i]==type_int[i-1] && type_int[i]==type_int[i-2]){
					int numb=random.Next(0,3);
					if(type_int[i-numb]==0){
					type_int[i-numb]=1;
					}else{
					type_int[i-numb]=0;
					}
				}
			}
			photonView.RPC("sendStickData_RPC", PhotonTargets.Others, type_int[i],i);
			if (i==stickNumber_int-1) {
				isReadyToStickPlay_bl=true;
				stTimeToSh_fl=Time.time;
				startShowStick_bl=true;
				isStartShowStickFinish_bl=true;
			}
		}
		for (int i=0; i<stickNumber_int; i++) {
			photonView.RPC("sendStickData_RPC", PhotonTargets.Others, type_int[i],i);
		}

	}
	//---------------------------------
	//--------------------------
	private void drawSticks_func(int numbToDraw_int){
		GUI.DrawTexture (mainDescRect_rect, desk_t2d);
		// While memorising, numbToDraw_int is the full row, so all sticks are drawn. During
		// answering it is the current index, so only sticks already passed stay visible.
		for (int i=0; i<numbToDraw_int; i++) {
			GUI.DrawTexture(mainSticks_rect [i], stick_t2d [type_int [i]]);
		}
		
		if (isShowAnswVar_bl) {
			GUI.DrawTexture (myDesc_rect, myDesk_t2d);
			GUI.DrawTexture (opDesk_rect, opDesk_t2d);
		}
		drawSticksMyAndOp_func (myFishkiToDraw_int, opFishkiToDraw_int);

		if (isStartShowStickFinish_bl) {
			GUI.skin=ladderGame_scr.nadp2_skin;
			GUI.skin.label.fontSize=mainNadptSize_int;
			GUI.skin.label.alignment=TextAnchor.UpperCenter;
			GUI.contentColor=datagame_cl.answerColor_clr;
			GUI.Label (memSvitText_rect, memItText_str);
		}
		//--------------------------
		if (isShowDopInfo_bl) {
			GUI.skin=ladderGame_scr.nadp2_skin;
			GUI.skin.label.fontSize=mainNadptSize_int;
			GUI.skin.label.alignment=TextAnchor.UpperCenter;
			GUI.contentColor=datagame_cl.answerColor_clr;
			GUI.Label (memSvitText_rect, whatToShowInField_str);
		}
		//-----------------------
		//For timer.


		if (isShowTykVar_bl) {
			GUI.DrawTexture (myTimerShow_rect, myTimer_t2d);
			GUI.DrawTexture (opTimerShow_rect, opTimer_t2d);
			GUI.skin=ladderGame_scr.nadp5_skin;
			GUI.skin.label.fontSize=timerTSize_int;
			GUI.skin.label.alignment=TextAnchor.UpperLeft;
			GUI.contentColor=datagame_cl.answerColor_clr;
			GUI.Label (myTimerText_rect, myTimeToShow_str.Replace(".",":"));
			GUI.Label (opTimerText_rect, opTimeToShow_str.Replace(".",":"));
		//----

			if (isButAvil_bl) {
				GUI.skin=ladderGame_scr.nadp2_skin;
				GUI.skin.label.fontSize= (int)Math.Floor(datagame_cl.answPlTSize_fl);
				GUI.skin.label.alignment=TextAnchor.UpperCenter;
				GUI.contentColor=datagame_cl.answerColor_clr;
				GUI.Label (chPeshkText_rect, chPeskTxt_str);
				GUI.skin = datagame_cl.butSkin_sk;
				GUI.skin.button.normal.background = svitOtvRama_t2d ;
				GUI.skin.button.active.background = svitOtvRamaWithGreen_t2d ;
				GUI.contentColor=Color.white;
				// The button counts only while the timer runs. This blocks double answers and
				// answers after a timeout.
				if (GUI.Button (peskOnSvitRamaBlack_rect, GUIContent.none)&&startTimer_bl) {
					startTimer_bl=false;

					curTime_fl=Time.time;
					// Time spent on this stick is taken out of the banked time. myTimeToShow_str
					// then shows what remains, with the bonus included.
					myTime_fl-=(curTime_fl-startTime_fl);
					myTimeToShow_str=Math.Round((decimal)(myTime_fl+ladderGame_scr.additionTime_int),2).ToString();
					// The black button records type 1 and the white button records type 0. These
					// match stick_t2d[1] and stick_t2d[0], which are drawn beneath the buttons.
					myAnswer_int=1;
					myFishki_int[numbToDraw_int]=1;
					myFishkiToDraw_int++;
					isButAvil_bl=false;
					whatToShowInField_str=prepToNextMoveTxt_str;
					isShowDopInfo_bl=true;
					iAmReady_func ();
				}
				if (GUI.Button (peskOnSvitRamaWhite_rect, GUIContent.none) && startTimer_bl) {
					startTimer_bl = false;
					
					curTime_fl = Time.time;
					myTime_fl -= (curTime_fl - startTime_fl);
					myTimeToShow_str=Math.Round((decimal)(myTime_fl+ladderGame_scr.additionTime_int),2).ToString();
					myAnswer_int = 0;
					myFishki_int [numbToDraw_int] = 0;
					myFishkiToDraw_int++;
					isButAvil_bl=false;
					whatToShowInField_str=prepToNextMoveTxt_str;
					isShowDopInfo_bl=true;
					
					iAmReady_func ();
				}
				//--------
				GUI.DrawTexture (peskOnSvitBlack_rect, stick_t2d [1]);
				GUI.DrawTexture (peskOnSvitWhite_rect, stick_t2d [0]);

			}
		

			// Once the rival has answered, a grey placeholder is drawn in the rival's slot, so the
			// answer itself stays hidden until scoring.
			if (amOpReady_bl) {
				GUI.DrawTexture(opSticks_rect[numbToDraw_int],grayPeska_t2d);
			}
			GUI.DrawTexture(mainSticks_rect[numbToDraw_int],grayPeska_t2d);
		}
		//---------------------------
	}//-----------------
	//--------------------
	private void drawSticksMyAndOp_func(int mynumber, int opnumber){
		for (int i=0; i<mynumber; i++) {
			// Entries of 3 mean a timeout and are skipped, because they have no texture.
			if(myFishki_int[i]!=3){
			GUI.DrawTexture(mySticks_rect[i],stick_t2d[myFishki_int[i]]);
			}
		}
		for (int i=0; i<opnumber; i++) {
			if(opFishki_int[i]!=3){
			GUI.DrawTexture(opSticks_rect[i],stick_t2d[opFishki_int[i]]);	
			}
		}

		
	}//------------------------
	//------------------------
	//This function is to send data about answer to opposite gamer.
	private void iAmReady_func(){
		global.soundClockTurnOn_bl=false;

		ladderGame_scr.clock_as.Stop();
		amIReady_bl = true;
		// The time sent includes the bonus. This matches how checkAnswers_func measures time used.
		photonView.RPC ("sendStickChoice_RPC", PhotonTargets.Others, myAnswer_int,curNumberOfStick_int,myTime_fl+ladderGame_scr.additionTime_int);
	}
	//---------------------------
	//It is to check if there is a winner and if it is to break the game.
	private void checkAnswers_func(){

	// Winner codes are 1 for me, 2 for the rival, 3 for a draw, and 0 to keep playing. If both are
	// right, play continues unless this is the last stick. On the last stick, whoever used less
	// time wins, and equal time is a draw.
	if(myAnswer_int==type_int[curNumberOfStick_int]&&opAnswer_int==type_int[curNumberOfStick_int]){
		isMeRight_bl=true;
		isOpRight_bl=true;
			if(curNumberOfStick_int==stickNumber_int-1){
			myStickNumb_int=stickNumber_int;
			opStickNumb_int=stickNumber_int;
			// Time used is the starting budget minus what is left. For example, a budget of 10
			// with 4 left plus a bonus of 2 means 4 was used.
			if(timeToThink_fl-(myTime_fl+ladderGame_scr.additionTime_int)< global.memGameTimeToThink_fl*ladderGame_scr.opTimeDevider_fl-opTime_fl){
				winner_int=1;
			}else if(global.memGameTimeToThink_fl*ladderGame_scr.opTimeDevider_fl-opTime_fl<timeToThink_fl-(myTime_fl+ladderGame_scr.additionTime_int)){
				winner_int=2;
			}else{
				winner_int=3;
			}
		}
	}else if(myAnswer_int!=type_int[curNumberOfStick_int]&&opAnswer_int!=type_int[curNumberOfStick_int]){
			myStickNumb_int=curNumberOfStick_int;
			opStickNumb_int=curNumberOfStick_int;

			isMeRight_bl=false;
			isOpRight_bl=false;
			winner_int=3;
	}else{
		// If only one player is right, that player wins immediately. Their score counts this stick
		// as well (index+1).
		if(myAnswer_int==type_int[curNumberOfStick_int]&&opAnswer_int!=type_int[curNumberOfStick_int]){
			myStickNumb_int=curNumberOfStick_int+1;
			opStickNumb_int=curNumberOfStick_int;

				isMeRight_bl=true;
				isOpRight_bl=false;

				winner_int=1;
		} 
		if(myAnswer_int!=type_int[curNumberOfStick_int]&&opAnswer_int==type_int[curNumberOfStick_int]){
			myStickNumb_int=curNumberOfStick_int;
			opStickNumb_int=curNumberOfStick_int+1;

			isMeRight_bl=false;
			isOpRight_bl=true;

				winner_int=2;
		}
	}
		nextRaund_func ();
}//------------------------
	//---------------------------------
	//It is to go to next raund.
	private void nextRaund_func(){
		botiswork_bl=false;
		// The rival's display is refreshed only here, after scoring, so the rival's remaining time
		// is not shown while answering.
		opTimeToShow_str=Math.Round((decimal)opTime_fl,2).ToString();
		isShowRightOrNotAnsw_bl = true;
		
		// Right and wrong results stay on screen for showRAnswTime_fl seconds. After that,
		// answDelay either ends the game or moves to the next stick.
		StartCoroutine(answDelay(showRAnswTime_fl));

		if (winner_int!=0) {
			whatToShowInField_str=gameOverTxt_str;
			ladderGame_scr.isMiniGameGoing_bl=false;
			
		}
		
	}//----------------------------
	//--------------------------------------------
	//Thos coroutine for drawing right and wrong 
	//pesk.
	private IEnumerator answDelay(float delay)
	{
		yield return new WaitForSeconds(delay);
		
		// With winner_int set, the results are handed off. Otherwise the index advances and the
		// timer restarts for the next stick.
		if(winner_int!=0){
			isGameGoing_bl=false;
			myResults_str=pesh_str+myStickNumb_int;
			opResults_str=pesh_str+opStickNumb_int;
			gamefunctions.drawFinPartGame_func(0, 0, timeToThink_fl-(myTime_fl+ladderGame_scr.additionTime_int),  global.memGameTimeToThink_fl*ladderGame_scr.opTimeDevider_fl-opTime_fl,winner_int, myResults_str, opResults_str);
			
		}else{
			isShowDopInfo_bl = false;
			isShowRightOrNotAnsw_bl=false;
			
			curNumberOfStick_int++;
			isButAvil_bl=true;
			startTime_fl=Time.time;
			startTimer_bl=true;
		}

	}//----------------------------------
	//------------------------------
	//It is to draw right or wrong pesk.
	private void drawRightOrNotPesk_func(int numb_int, bool isMeRight_bl, bool isOpRight_bl, int myAnsw_int,int opAnsw_int){
		GUI.DrawTexture(mainSticks_rect[numb_int],stickRight_t2d[type_int[numb_int]]);
		// This tests the fields myAnswer_int and opAnswer_int, not the parameters. A value of 3
		// ("no answer") is not drawn, because it would index past the texture arrays.
		if(myAnswer_int!=3){
			if(isMeRight_bl){
				GUI.DrawTexture(mySticks_rect[numb_int],stickRight_t2d[myAnsw_int]);
			}else{
				GUI.DrawTexture(mySticks_rect[numb_int],stickWrong_t2d[myAnsw_int]);
			}
		}
		if(opAnswer_int!=3){
			if(isOpRight_bl){
				GUI.DrawTexture(opSticks_rect[numb_int],stickRight_t2d[opAnsw_int]);
			}else{
				GUI.DrawTexture(opSticks_rect[numb_int],stickWrong_t2d[opAnsw_int]);
			}
		}
	}//------------------------






}
