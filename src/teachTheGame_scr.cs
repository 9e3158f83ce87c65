/*
 * Runs a scripted tutorial battle screen whose progress is held in the shared static counters
 * teach_cl.curTeachNumber_int (step) and teach_cl.curRoomNumber_int (room). Start sizes everything
 * from screen height and camera scale, builds the background, sets fixed demo stats and three
 * fixed skills, and precomputes every GUI rectangle. Update reacts to step changes: it creates the
 * warrior sprites at step 2, slides the skill panel in and out, and loads the main menu after step
 * 8. OnGUI draws an intro overlay at step 1, then the stat labels, turn prompt, round counter and
 * skill panel. Panel buttons advance the step only at particular step and room pairs, and a
 * finished tutorial may add a reward to the user database row.
 */
using UnityEngine;
using System.Data.SqlClient;

public class teachTheGame_scr : MonoBehaviour {
	/// <summary>
	/// Drawn as the number on both timer backgrounds; this class only reads it, so its value comes
	/// from whatever other code assigns it.
	/// </summary>
	public static int timeToShow_int = 10;
	private GameObject fonPicture_go;
	private GameObject questFonPict_go;
	
	private GameObject myAttackPict_go;
	private GameObject myShieldPict_go;
	private GameObject myHealthPict_go;
	
	private GameObject opAttackPict_go;
	private GameObject opShieldPict_go;
	private GameObject opHealthPict_go;
	
	private GameObject myRock_go;
	private GameObject opRock_go;
	
	private GameObject[] myWar_go;
	private GameObject[] opWar_go;
	
	private Sprite[] myWar_sprite;
	private Sprite[] opWar_sprite;
	private string myPersType_str = "ninja";
	private string opPersType_str = "knight";
	
	private GameObject myWinLosePict_GO;
	private GameObject opWinLosePict_GO;
	private GameObject drawPict_GO;
	private Sprite gameWiner_sprite;
	private Sprite gameLoser_sprite;
	private Sprite gameDraw_sprite;
	
	private Sprite fonPicture_sprite;
	private Sprite questFonPict_sprite;
	private Sprite AttackPict_sprite;
	private Sprite ShieldPict_sprite;
	private Sprite HealthPict_sprite;
	private Sprite rock_sprite;
	private int rockNumber_int = 1;
	/// <summary>
	/// Screen pixels per world unit divided by global.pixelPerUnitForSprite_fl. scaleRate_func sets
	/// it, and createFon_func and chScale_func need it set first, or their sprites get a zero or
	/// infinite scale.
	/// </summary>
	private float scaleRate_fl;
	
	private Rect myAttackText_rect;
	private Rect myShieldText_rect;
	private Rect myHealthText_rect;
	
	private Rect opAttackText_rect;
	private Rect opShieldText_rect;
	private Rect opHealthText_rect;
	
	private Rect timerFonUp_rect;
	private Rect timerFonDown_rect;
	private Texture2D timerFon_t2d;
	private float timerFontSize_fl;
	
	private Rect skillPanel_rect;
	private Rect mySkillArrow_rect;
	private Rect opSkillArrow_rect;
	
	/// <summary>
	/// Pixel top of the skill panel. It moves between startSkPanelPoint_fl (negative, above the
	/// screen) and finSkPanelPoint_fl (0), while SkArrTop_fl moves by the same amount each frame.
	/// </summary>
	private float skPanTop_fl;
	private float SkArrTop_fl;
	private float startSkArrTop_fl;
	
	private GUISkin zatemn_skin;
	
	private Rect allScreen_rect;
	
	private Rect firstTurnInitSv_rect;
	private Rect firstInitText_rect;
	private Texture2D firstTurnInitSv_t2d;
	private string firstInitSvitText_str;
	
	private float myAttack_fl;
	private float opAttack_fl;
	private float myShield_fl;
	private float opShield_fl;
	/// <summary>
	/// Both percentage labels stay at 100 because nothing in this class changes them.
	/// </summary>
	private int myPercHealthToShow_int = 100;
	private int opPersHealthToShow_int = 100;
	
	private string myShieldToShow_str;
	private string opShieldToShow_str;
	
	public static float myHealth_fl;
	public static float opHealth_fl;
	private float myHealthToShow_fl;
	private float opHealthToShow_fl;
	
	//teach init
	private teach_cl gameTeach;
	
	private float skPanelSpeed_fl;
	
	/// <summary>
	/// One-shot guards: createWar_bl keeps the warriors from being built again on later step-2
	/// frames, isTeachEnd_bl keeps the end sequence from repeating, and isPrinudZakrPan_bl makes
	/// the forced close at step 6 happen only once.
	/// </summary>
	private bool createWar_bl;
	private bool isTeachEnd_bl;
	
	private bool isPrinudZakrPan_bl;
	
	private Color skNamPar_clr;
	
	private Texture2D skillPanel_t2d;
	private Texture2D mySkillArrow_t2d;
	private Texture2D opSkillArrow_t2d;
	
	private Rect myProcHealth_rect;
	private Rect opProcHealth_rect;
	
	private Rect myProcTxt_rect;
	private Rect opProcTxt_rect;
	
	private Texture2D procHealth_t2d;
	
	private float atButTSize_fl;
	private float skNaTextSize_fl;
	private Rect nadpBAt_rect;
	private Rect nadpSub1BAt_rect;
	private Rect nadpSub2BAt_rect;
	
	private string yourMove_str;
	private string yourMoveSub_str;
	private string opMove_str;
	private string opMoveSub_str;
	
	private string attackButText_str;
	private Rect attackBut_rect;
	private Texture2D attackBut_t2d;
	private Texture2D hovFonAtBut_t2d;
	
	private Rect gameRaundFon_rect;
	private Rect gameRaundTxt_rect;
	private string raundTxt_str;
	private string raundStatTxt_str;
	
	public static Texture2D skillDiscrFon_t2d;
	
	/// <summary>
	/// Panel animation state: showMySkillPan_bl slides it down into view, hideMySkillPan_bl slides
	/// it back up, and isShowSkillPan_bl keeps it drawn until the hide animation reaches its start
	/// point.
	/// </summary>
	private bool showMySkillPan_bl;
	private bool hideMySkillPan_bl;
	private bool isShowSkillPan_bl;
	
	private bool isMySkillToShowOtOp_bl;
	private bool isShowSkillNameSv_bl;
	private float startSkPanelPoint_fl;
	private float finSkPanelPoint_fl;
	private float startArrPoint_fl;
	private float finArrPoint_fl;
	
	/// <summary>
	/// Index of the highlighted skill on the panel, or -1 when none is selected;
	/// showHidePannel_func and startSkillWork_func reset it.
	/// </summary>
	private int skS_int;
	
	private float skCentrX_fl;
	private float skCentrY_fl;
	private int[] mySkills_int;
	
	private Texture2D lightSkill_t2d;
	private Rect lightSkil_rect;
	
	private float lightSkillSize_fl;
	
	/// <summary>
	/// Twelve grid slots are laid out, but only the first mySkills_int.Length of them are drawn or
	/// clickable.
	/// </summary>
	private Rect[] skillsPos_rect;
	private int skillRectCount_int = 12;
	private bool isShowSkDiscr_bl;
	
	private Rect primSkButDraw_rect;
	private Rect primSkButDrawTxt_rect;
	private Rect skDiscrUnavailDraw_rect;
	private Rect discrScrPrimBut_rect;
	private Rect discrScrBackBut_rect;
	private Rect discrScrPrimButText_rect;
	private Rect dicrScrBackButText_rect;
	private string backSkButTxt_str;
	
	private Rect primenSkBut_rect;
	private Rect opisSkBut_rect;
	private Rect primenSkButText_rect;
	private Rect opisSkButText_rect;
	private string primenSkButTxt_str;
	private string opisSkButTxt_str;
	
	public static skills[] mySkill_s;
	private int myCoolDawn_int;
	
	private Texture2D[] mySkills_texture;
	
	private Rect skillNameParamSv_rect;
	private Rect skillNameText_rect;
	private Texture skillNameParamSv_t2d;
	
	/// <summary>
	/// Snapshot of the clicked skill's fields. drawSkillName_func reads it, so the info box shows
	/// whatever was copied at the last click.
	/// </summary>
	private ladderGame_scr.chSkill_st chosenSkill_chs;
	
	private string cldown_str;
	private string hodDeistv_str;
	private string primSkl_str;
	
	
	private Rect cldownStr_rect;
	private Rect hodDeistvStr_rect;
	private Rect cldownNumb_rect;
	private Rect hodDeistvNumb_rect;
	
	private Rect numbCld_rect;
	private Rect numbHodDeistv_rect;
	
	public static Texture2D [] skPrimButType_t2d;
	private Texture2D [] skOpisButType_t2d;
	
	private float sk2NaTextSize_fl;
	
	private Rect skillDiscr_rect;
	private float skDiscrFontSize_fl;
	
	/// <summary>
	/// Number of frame and arrow button textures. Skill types are used 1-based, so typeofskill_int
	/// must lie in 1..4 to index these arrays.
	/// </summary>
	private int skillTypeCount_int = 4;
	
	/// <summary>
	/// The call order matters: scaleRate_func must run before createFon_func because the background
	/// scale depends on scaleRate_fl, and init_func must run before setSkillTextPict_func because
	/// it allocates the arrays that the second call fills.
	/// </summary>
	private void Start () {
		
		scaleRate_func();
		createFon_func();
		
		myWar_go = new GameObject[3];
		opWar_go = new GameObject[3];
		myWar_sprite = new Sprite[3];
		opWar_sprite = new Sprite[3];
		
		// Attaches a teach_cl instance to this object and calls global.teachInit_func; from then
		// on the static step and room counters drive every branch in Update and OnGUI.
		gameTeach = gameObject.AddComponent<teach_cl>();
		global.teachInit_func(1,-1);
		//set unit param
		myHealthToShow_fl = 150f;
		opHealthToShow_fl = 200f;
		myAttack_fl = 21f;
		opAttack_fl = 15f;
		myShieldToShow_str = "12%";
		opShieldToShow_str = "8%";
		
		//end unit param
		init_func();
		setSkillTextPict_func();
	}
	
	/// <summary>
	/// Polled every frame against the shared step counters; each block below fires only for its own
	/// step and room pair.
	/// </summary>
	private void Update () {
		// Ends the tutorial once step 8 has finished in room 1. The flag is set before anything
		// else so the reward write and the scene load are not started again on a later frame.
		if(!isTeachEnd_bl && teach_cl.curTeachNumber_int == 8 && !teach_cl.isTeachWork_bl && teach_cl.curRoomNumber_int == 1)
		{
			isTeachEnd_bl = true;
			// The reward is written only when the third character of global.proidTeach_str is not
			// '1'. The menu is loaded either way.
			if(global.proidTeach_str[2] != '1')
			{
				finalizingTeach_func();
			}
			
			finscreen_scr.wePlayAlready_bl = true;
			Application.LoadLevel("MainMenu_sc");
		}

		//close down skill panel
		if(teach_cl.curTeachNumber_int != 3 && teach_cl.curRoomNumber_int == 1)
			swipe_cl.skillPanOpenClose_int = -1;
		//creating pics
		if(teach_cl.curTeachNumber_int == 2 && !createWar_bl && teach_cl.curRoomNumber_int == 1)
		{
			// The warrior and stat sprites appear only when the tutorial reaches step 2, not at
			// Start.
			createPictGO_func();
			createWar_bl = true;
		}
		//slider skill panel up
		if(swipe_cl.skillPanOpenClose_int == 1 && teach_cl.curTeachNumber_int == 3 && teach_cl.curRoomNumber_int == 1)
		{
			showHidePannel_func(true,true);
			swipe_cl.skillPanOpenClose_int = -1;
			teach_cl.curTeachNumber_int++;
			teach_cl.starTeach_bl = true;
		}
		//slider skill panel up prinudit zakrit
		if(teach_cl.curTeachNumber_int == 6 && teach_cl.curRoomNumber_int == 1 && !isPrinudZakrPan_bl)
		{
			isPrinudZakrPan_bl = true;
			showHidePannel_func(false,false);
		}
		//slider skillpanel roll up
		if(showMySkillPan_bl)
		{
			hideMySkillPan_bl = false;
			skPanTop_fl += skPanelSpeed_fl*Time.deltaTime;
			SkArrTop_fl += skPanelSpeed_fl*Time.deltaTime;
			
			if(isMySkillToShowOtOp_bl) arrowsCoord_func(true,false,(SkArrTop_fl/Screen.height));
			else arrowsCoord_func(false,false,(SkArrTop_fl/Screen.height));
			
			// The last frame usually overshoots, so both positions snap to their end values. For
			// example, at 1000 px and a 30 ms frame the step is 60 px, and a top of -20 would
			// become 40 before being clamped to 0.
			if(skPanTop_fl >= finSkPanelPoint_fl)
			{
				skPanTop_fl = finSkPanelPoint_fl;
				SkArrTop_fl = finArrPoint_fl;
				
				if(isMySkillToShowOtOp_bl) arrowsCoord_func(true,false,finArrPoint_fl/Screen.height);
				else arrowsCoord_func(false,false,finArrPoint_fl/Screen.height);
				
				showMySkillPan_bl = false;
			}
		}
		else if(hideMySkillPan_bl)
		{
			showMySkillPan_bl = false;
			skPanTop_fl -= skPanelSpeed_fl*Time.deltaTime;
			SkArrTop_fl -= skPanelSpeed_fl*Time.deltaTime;
			
			if(isMySkillToShowOtOp_bl) arrowsCoord_func(true,false,SkArrTop_fl/Screen.height);
			else arrowsCoord_func(false,false,SkArrTop_fl/Screen.height);
			
			// When the panel is back at its start, it stops being drawn and both arrows return to
			// their edge ("stay") layout. In that layout the top is taken in pixels, so
			// startArrPoint_fl is passed unscaled.
			if(skPanTop_fl <= startSkPanelPoint_fl)
			{
				isShowSkillPan_bl = false;
				skPanTop_fl = startSkPanelPoint_fl;
				SkArrTop_fl = startArrPoint_fl;
				arrowsCoord_func(true,true,startArrPoint_fl);
				arrowsCoord_func(false,true,startArrPoint_fl);
				
				hideMySkillPan_bl = false;
			}
		}
	}
	
	/// <summary>
	/// Step 1 in room 1 shows only the intro overlay. Any later step in room 1, or any other room,
	/// draws the battle HUD. Step 0 in room 1 draws nothing.
	/// </summary>
	private void OnGUI () {
		
		if(teach_cl.curTeachNumber_int == 1 && teach_cl.curRoomNumber_int == 1)
		{
			drawInitScr_func();
		}
		if((teach_cl.curTeachNumber_int > 1 && teach_cl.curRoomNumber_int == 1)||teach_cl.curRoomNumber_int != 1)
		{
			
			drawUnitParam_func();
			
			startTurn_func();
			
			drawRaunds_func();
			
			if(isShowSkillPan_bl)
			{
				drawskillPannel_func();	
			}
		}
		
	}
	
	/// <summary>
	/// Caches localized strings from language_scr.gametext_str and builds every layout rectangle.
	/// Sizes come from convScrSize_func, which scales by screen height only, so proportions hold on
	/// any aspect ratio. Centered items are offset from Screen.width/2.
	/// </summary>
	private void init_func () {
		
		firstInitSvitText_str = language_scr.gametext_str[9];
		attackButText_str = language_scr.gametext_str[41];
		yourMove_str = language_scr.gametext_str[42];
		yourMoveSub_str = language_scr.gametext_str[43];
		raundStatTxt_str = language_scr.gametext_str[143];
		
		cldown_str = language_scr.gametext_str[24];
		hodDeistv_str = language_scr.gametext_str[25];
		primenSkButTxt_str = language_scr.gametext_str[26];
		opisSkButTxt_str = language_scr.gametext_str[27];
		backSkButTxt_str = language_scr.gametext_str[40];
		skNamPar_clr = new Color(39/255.0f, 32/255.0f, 22/255.0f);
		// The panel starts 0.909 screen heights above the top, with the arrows just above the
		// screen edge. Both arrows start in edge ("stay") layout.
		skPanTop_fl = convScrSize_func(-0.909f);
		SkArrTop_fl = convScrSize_func(-0.033f);
		startSkArrTop_fl = convScrSize_func(-0.033f);
		atButTSize_fl = convScrSize_func(0.0375f);
		skNaTextSize_fl = convScrSize_func(0.03f);
		arrowsCoord_func(true,true,SkArrTop_fl);
		arrowsCoord_func(false,true,SkArrTop_fl);
		
		
		// Animation endpoints: the panel travels from -0.909h to 0, and the arrows travel from
		// -0.033h to 0.877h. Both distances are about 0.91h, so panel and arrows move together at
		// the same speed.
		startSkPanelPoint_fl = convScrSize_func(-0.909f);
		finSkPanelPoint_fl = 0;
		startArrPoint_fl = convScrSize_func(-0.033f);
		finArrPoint_fl = convScrSize_func(0.877f);
		skPanelSpeed_fl = Screen.height*2;
		timerFontSize_fl = Screen.height*0.052f;
		
		lightSkillSize_fl = convScrSize_func(0.363f);
		skDiscrFontSize_fl = convScrSize_func(0.022f);
		
		// Rectangles built with global.createRect_func take fractions rather than pixels. Negative
		// first arguments are used for the player's side and positive ones for the opponent's.
		myHealthText_rect = global.createRect_func(-0.2099f,0.435f,0.05f,0.04f);
		myAttackText_rect = global.createRect_func(-0.1557f,0.435f,0.05f,0.04f);
		myShieldText_rect = global.createRect_func(-0.1050f,0.435f,0.06f,0.04f);
		
		opHealthText_rect = global.createRect_func(0.0672f,0.435f,0.05f,0.04f);
		opAttackText_rect = global.createRect_func(0.1224f,0.435f,0.05f,0.04f);
		opShieldText_rect = global.createRect_func(0.1727f,0.435f,0.06f,0.04f);
		
		timerFonUp_rect = new Rect(Screen.width/2-convScrSize_func(0.047f),convScrSize_func(0.4f),convScrSize_func(0.1f),convScrSize_func(0.07f));
		timerFonDown_rect = new Rect(Screen.width/2-convScrSize_func(0.052f),convScrSize_func(0.91f),convScrSize_func(0.1f),convScrSize_func(0.07f));
		
		
		allScreen_rect = new Rect(0,0,Screen.width,Screen.height);
		
		firstTurnInitSv_rect = global.createRect_func(-0.2531f,0.3286f,0.5057f,0.2776f);
		firstInitText_rect = global.createRect_func(-0.1484f,0.4224f,0.2974f,0.0427f);
		
		myProcHealth_rect = global.createRect_func(-0.225f,0.409f,0.0708f,0.0427f);
		myProcTxt_rect = global.createRect_func(-0.214f,0.395f,0.048f,0.05f);
		
		opProcHealth_rect = global.createRect_func(0.0573f,0.409f,0.0708f,0.0427f);
		opProcTxt_rect = global.createRect_func(0.0683f,0.395f,0.048f,0.05f);
		
		nadpBAt_rect = new Rect(Screen.width/2-convScrSize_func(0.207f),convScrSize_func(0.49f),convScrSize_func(0.414f),convScrSize_func(0.175f));
		nadpSub1BAt_rect = new Rect(Screen.width/2-convScrSize_func(0.2f),convScrSize_func(0.54f),convScrSize_func(0.4f),convScrSize_func(0.12f));
		nadpSub2BAt_rect = new Rect(Screen.width/2-convScrSize_func(0.2f),convScrSize_func(0.565f),convScrSize_func(0.4f),convScrSize_func(0.052f));
		attackBut_rect = global.createRect_func(-0.1026f,0.7016f,0.2047f,0.0563f);
		gameRaundFon_rect = global.createRect_func(-0.1531f,0,0.3f,0.0766f);
		gameRaundTxt_rect = global.createRect_func(-0.1531f,0.005f,0.3f,0.0766f);
		
		attackBut_t2d = Resources.Load("pictures/gamepict/atbut") as Texture2D;
		hovFonAtBut_t2d = Resources.Load("pictures/gamepict/svechabut") as Texture2D;
		timerFon_t2d = Resources.Load("pictures/gamepict/timerfon") as Texture2D;
		
		zatemn_skin = Resources.Load("skins/zatemn_skin") as GUISkin;
		firstTurnInitSv_t2d = Resources.Load("pictures/gamepict/vensvitfirst") as Texture2D;
		
		skillPanel_t2d = Resources.Load("pictures/gamepict/panel/skillpanel") as Texture2D;
		mySkillArrow_t2d = Resources.Load("pictures/gamepict/panel/myarrow") as Texture2D;
		opSkillArrow_t2d = Resources.Load("pictures/gamepict/panel/oparrow") as Texture2D;
		
		procHealth_t2d = Resources.Load("pictures/gamepict/hproc") as Texture2D;
		skillDiscrFon_t2d = Resources.Load("pictures/gamepict/panel/nameparamsv2") as Texture2D;
		
		lightSkill_t2d = Resources.Load("pictures/gamepict/panel/skilllight") as Texture2D;
		
		// Rich-text round label showing round 1 in a colored tag, out of global.gameRounds_int
		// rounds.
		raundTxt_str = raundStatTxt_str + "<color=#7f0f0f> 1</color>/"+ global.gameRounds_int;
		//init skill
		
		mySkills_int = new int [3];
		// Fixed tutorial skill ids. Each id is passed to the skills constructor and later used as
		// a texture file name under the player's character folder.
		mySkills_int[0] = 110001;
		mySkills_int[1] = 110003;
		mySkills_int[2] = 110004;
		
		mySkill_s = new skills[mySkills_int.Length];
		for(int i = 0; i < mySkills_int.Length ; ++i)
		{
			mySkill_s[i] = new skills(mySkills_int[i]);
		}
		// Both arrays are only allocated here; setSkillTextPict_func fills them, so it has to run
		// after this method.
		skillsPos_rect = new Rect[skillRectCount_int];
		mySkills_texture = new Texture2D[mySkills_int.Length];
		skillNameParamSv_rect = new Rect(Screen.width/2-convScrSize_func(0.229f),0,convScrSize_func(0.459f),convScrSize_func(0.185f));
		skillNameText_rect = new Rect(Screen.width/2-convScrSize_func(0.2f),convScrSize_func(0.0068f),convScrSize_func(0.4f),convScrSize_func(0.03f));
		skillNameParamSv_t2d = Resources.Load("pictures/gamepict/panel/nameparamsv") as Texture2D;
		
		discrScrPrimBut_rect = new Rect(Screen.width/2+convScrSize_func(0.036f),convScrSize_func(0.109f),convScrSize_func(0.15f),convScrSize_func(0.036f));
		discrScrPrimButText_rect = new Rect(Screen.width/2+convScrSize_func(0.0484f),convScrSize_func(0.111f),convScrSize_func(0.123f),convScrSize_func(0.029f));
		discrScrBackBut_rect = new Rect(Screen.width/2-convScrSize_func(0.1875f),convScrSize_func(0.096f),convScrSize_func(0.15f),convScrSize_func(0.063f));
		dicrScrBackButText_rect = new Rect(Screen.width/2-convScrSize_func(0.134f),convScrSize_func(0.111f),convScrSize_func(0.108f),convScrSize_func(0.029f));
		primenSkBut_rect = new Rect(Screen.width/2-convScrSize_func(0.183f),convScrSize_func(0.109f),convScrSize_func(0.15f),convScrSize_func(0.036f));
		opisSkBut_rect = new Rect(Screen.width/2+convScrSize_func(0.04f),convScrSize_func(0.095f),convScrSize_func(0.15f),convScrSize_func(0.063f));
		primenSkButText_rect = new Rect(Screen.width/2-convScrSize_func(0.170f),convScrSize_func(0.110f),convScrSize_func(0.120f),convScrSize_func(0.029f));
		opisSkButText_rect = new Rect(Screen.width/2+convScrSize_func(0.049f),convScrSize_func(0.110f),convScrSize_func(0.128f),convScrSize_func(0.029f));
		
		cldownStr_rect = new Rect(Screen.width/2-convScrSize_func(0.084f),convScrSize_func(0.0440f),convScrSize_func(0.106f),convScrSize_func(0.029f));
		hodDeistvNumb_rect = new Rect(Screen.width/2-convScrSize_func(0.168f),convScrSize_func(0.074f),convScrSize_func(0.19f),convScrSize_func(0.029f));
		
		numbCld_rect = new Rect(Screen.width/2+convScrSize_func(0.026f),convScrSize_func(0.0438f),convScrSize_func(0.07f),convScrSize_func(0.03f));
		numbHodDeistv_rect = new Rect(Screen.width/2+convScrSize_func(0.026f),convScrSize_func(0.074f),convScrSize_func(0.07f),convScrSize_func(0.03f));
		sk2NaTextSize_fl = convScrSize_func(0.022f);
		
		skillDiscr_rect = new Rect(Screen.width/2-convScrSize_func(0.183f),convScrSize_func(0.0083f),convScrSize_func(0.37f),convScrSize_func(0.087f));
		skillDiscrFon_t2d = Resources.Load("pictures/gamepict/panel/nameparamsv2") as Texture2D;
		skPrimButType_t2d = new Texture2D[skillTypeCount_int];
		skOpisButType_t2d = new Texture2D[skillTypeCount_int];
		// Loads rama0..rama3 and strela0..strela3; index i is used for skill type i+1.
		for(int i = 0 ; i < skillTypeCount_int ; i++)
		{
			skPrimButType_t2d[i] = Resources.Load("pictures/gamepict/panel/rama"+i) as Texture2D;
			skOpisButType_t2d[i] = Resources.Load("pictures/gamepict/panel/strela"+i) as Texture2D;
			
		}
	}
	
	/// <summary>
	/// Sizes the background so its full width fills the screen. The texture width times
	/// scaleRate_fl gives its on-screen pixel width at scale 1, and the screen width divided by
	/// that is the scale. For example, a 1024 px texture with a rate of 0.5 spans 512 px, so on a
	/// 2048 px wide screen the scale is 4.
	/// </summary>
	private void createFon_func () {
		
		//create my fon
		fonPicture_go = new GameObject("myfon");
		fonPicture_sprite = Resources.Load<Sprite>("pictures/gamepict/gamefons/fon1");
		fonPicture_go.AddComponent<SpriteRenderer>();
		
		float pictWidth_fl = fonPicture_sprite.texture.width;
		float UnitsInWidth_fl = scaleRate_fl*pictWidth_fl;
		float fonScale_fl = Screen.width/(UnitsInWidth_fl);
		Vector3 scaleToMul_v3 = new Vector3(fonScale_fl,fonScale_fl,1);
		fonPicture_go.transform.localScale = scaleToMul_v3;
		
		fonPicture_go.GetComponent<SpriteRenderer>().sprite = fonPicture_sprite;
	}
	
	/// <summary>
	/// An orthographic camera shows 2 × orthographicSize world units vertically. For example, a 768
	/// px high screen with size 5 gives 76.8 px per unit; with 100 sprite pixels per unit the rate
	/// is 0.768.
	/// </summary>
	private void scaleRate_func () {
		
		float UnitsYcam_fl = Camera.main.orthographicSize;
		float PixelsYscr_fl = Screen.height;
		
		float PixelsPerUnit_fl = PixelsYscr_fl/(2*UnitsYcam_fl);
		scaleRate_fl = PixelsPerUnit_fl/global.pixelPerUnitForSprite_fl;
	}
	
	/// <summary>
	/// Builds the stat icons, rocks and both warriors. questFonPict_go must be created and given
	/// its renderer before any chPos_func or chPos2_func call, because both read that renderer. The
	/// opponent's pieces mirror the player's by negating scale x and anchoring at three quarters of
	/// the screen width instead of one quarter.
	/// </summary>
	private void createPictGO_func () {
		
		
		questFonPict_go = new GameObject("questfon");
		myAttackPict_go = new GameObject("myattackPict");
		myShieldPict_go = new GameObject("myshieldPict");
		myHealthPict_go = new GameObject("myhealthPict");
		
		opAttackPict_go = new GameObject("opattackPict");
		opShieldPict_go = new GameObject("opshieldPict");
		opHealthPict_go = new GameObject("ophealthPict");
		
		myRock_go = new GameObject("myrock");
		opRock_go = new GameObject("oprock");
		
		myWar_go[0] = new GameObject("myskel");
		
		questFonPict_sprite = Resources.Load<Sprite>("pictures/gamepict/questfon");
		AttackPict_sprite = Resources.Load<Sprite>("pictures/gamepict/attack");
		ShieldPict_sprite = Resources.Load<Sprite>("pictures/gamepict/shield");
		HealthPict_sprite = Resources.Load<Sprite>("pictures/gamepict/health");
		
		rock_sprite = Resources.Load<Sprite>("pictures/Warrirors/rock"+rockNumber_int);
		
		gameWiner_sprite = Resources.Load<Sprite>("pictures/gamepict/endgame/winpict");
		gameLoser_sprite = Resources.Load<Sprite>("pictures/gamepict/endgame/losepict");
		gameDraw_sprite = Resources.Load<Sprite>("pictures/gamepict/endgame/drawpict");
		
		questFonPict_go.AddComponent<SpriteRenderer>();
		
		myAttackPict_go.AddComponent<SpriteRenderer>();
		myShieldPict_go.AddComponent<SpriteRenderer>();
		myHealthPict_go.AddComponent<SpriteRenderer>();
		
		opAttackPict_go.AddComponent<SpriteRenderer>();
		opShieldPict_go.AddComponent<SpriteRenderer>();
		opHealthPict_go.AddComponent<SpriteRenderer>();		
		
		myRock_go.AddComponent<SpriteRenderer>();
		opRock_go.AddComponent<SpriteRenderer>();
		
		myWar_go[0].AddComponent<SpriteRenderer>();
		
		
		questFonPict_go.GetComponent<SpriteRenderer>().sprite = questFonPict_sprite;
		questFonPict_go.transform.localScale = chScale_func(questFonPict_sprite,0.244f);
		questFonPict_go.transform.position = chPos_func(Screen.height*0.56f,0,-1);
		
		myHealthPict_go.GetComponent<SpriteRenderer>().sprite = HealthPict_sprite;
		myHealthPict_go.transform.localScale = chScale_func(HealthPict_sprite,0.05f);
		myHealthPict_go.transform.position = chPos_func(Screen.height*0.44f,-Screen.height*0.19f,-8);
		
		myAttackPict_go.GetComponent<SpriteRenderer>().sprite = AttackPict_sprite;
		myAttackPict_go.transform.localScale = chScale_func(AttackPict_sprite,0.078f);
		myAttackPict_go.transform.position = chPos_func(Screen.height*0.429f,-Screen.height*0.134f,-8);
		
		myShieldPict_go.GetComponent<SpriteRenderer>().sprite = ShieldPict_sprite;
		myShieldPict_go.transform.localScale = chScale_func(ShieldPict_sprite,0.059f);
		myShieldPict_go.transform.position = chPos_func(Screen.height*0.440f,-Screen.height*0.0924f,-8);
		
		myRock_go.GetComponent<SpriteRenderer>().sprite = rock_sprite;
		myRock_go.transform.localScale = chScale_func(rock_sprite,0.268f);
		myRock_go.transform.position = chPos2_func(Screen.height*0.47f,Screen.height*0.0057f,-1);
		
		//create my war
		for(int i = 0 ; i < myWar_go.Length ; i++)
		{
			myWar_go[i] = new GameObject("myWarPart"+i);
			// Each part's sprite path is the character folder from global.getWarPictPath, plus the
			// name from global.getWepIndex. The player's side passes 1 here and the opponent's
			// side passes 2.
			myWar_sprite[i] = Resources.Load<Sprite>(global.getWarPictPath(myPersType_str,-1)+"/"+global.getWepIndex(1,i));
			myWar_go[i].AddComponent<SpriteRenderer>();
			myWar_go[i].GetComponent<SpriteRenderer>().sprite = myWar_sprite[i];
			myWar_go[i].transform.localScale = chScale_func(myWar_sprite[i],0.39f);
			
			//sort war layers
			int layerValue_int = -(2+i);
			if(i>3) layerValue_int = -6;
			
			myWar_go[i].transform.position = chPos2_func(Screen.height*0.245f,-Screen.height*0.015f,layerValue_int);
			// Parenting to part 0 makes the parts move and scale as one figure.
			myWar_go[i].transform.parent = myWar_go[0].transform;
		}
		
		opHealthPict_go.GetComponent<SpriteRenderer>().sprite = HealthPict_sprite;
		opHealthPict_go.transform.localScale = chScale_func(HealthPict_sprite,0.05f);
		opHealthPict_go.transform.position = chPos_func(Screen.height*0.44f,Screen.height*0.092f,-8);
		
		opAttackPict_go.GetComponent<SpriteRenderer>().sprite = AttackPict_sprite;
		opAttackPict_go.transform.localScale = chScale_func(AttackPict_sprite,0.078f);
		opAttackPict_go.transform.position = chPos_func(Screen.height*0.429f,Screen.height*0.143f,-8);
		
		opShieldPict_go.GetComponent<SpriteRenderer>().sprite = ShieldPict_sprite;
		opShieldPict_go.transform.localScale = chScale_func(ShieldPict_sprite,0.059f);
		opShieldPict_go.transform.position = chPos_func(Screen.height*0.440f,Screen.height*0.185f,-8);
		
		//create op rock
		opRock_go.GetComponent<SpriteRenderer>().sprite = rock_sprite;
		opRock_go.transform.localScale = chScale_func(rock_sprite,0.268f);
		// Flipping x after scaling mirrors the rock so it faces the player's rock. Setting y and z
		// again keeps the vertical size.
		opRock_go.transform.localScale = new Vector3(-opRock_go.transform.localScale.x,opRock_go.transform.localScale.y,opRock_go.transform.localScale.z);
		opRock_go.transform.position = chPos3_func(Screen.height*0.47f,-Screen.height*0.0026f,-1);
		
		//create op war
		for(int i = 0 ; i < opWar_go.Length ; i++)
		{
			opWar_go[i] = new GameObject("opWarPart"+i);
			opWar_sprite[i] = Resources.Load<Sprite>(global.getWarPictPath(opPersType_str,-1)+"/"+global.getWepIndex(2,i));
			opWar_go[i].AddComponent<SpriteRenderer>();
			opWar_go[i].GetComponent<SpriteRenderer>().sprite = opWar_sprite[i];
			opWar_go[i].transform.localScale = chScale_func(opWar_sprite[i],0.39f);
			
			opWar_go[i].transform.localScale = new Vector3(-opWar_go[i].transform.localScale.x,opWar_go[i].transform.localScale.y,opWar_go[i].transform.localScale.z);
			//sort war layers
			int layerValue_int = -(2+i);
			if(i>3) layerValue_int = -6;
			
			opWar_go[i].transform.position = chPos3_func(Screen.height*0.245f,Screen.height*0.02f,layerValue_int);
			opWar_go[i].transform.parent = opWar_go[0].transform;
		}
	}
	
	/// <summary>
	/// Returns a uniform scale that makes the sprite's height equal pictHeightSize_fl of the screen
	/// height. For example, with 0.39 on a 1000 px screen, a 512 px texture and a rate of 1, the
	/// target is 390 px, giving a scale of about 0.762.
	/// </summary>
	private Vector3 chScale_func (Sprite pict_sp,float pictHeightSize_fl) {
		
		Vector3 scaleToMul_v3;

		
		//change scale
		float pictHeigth_fl = pict_sp.texture.height;
		float UnitsInHeight_fl = scaleRate_fl*pictHeigth_fl;
		float fonScale_fl = pictHeightSize_fl*Screen.height/(UnitsInHeight_fl);
		scaleToMul_v3 = new Vector3(fonScale_fl,fonScale_fl,1);
		return scaleToMul_v3;
	}
	
	/// <summary>
	/// Converts a point measured down from the top of the screen and sideways from the center into
	/// world space, then replaces z so the caller controls layering. Unity screen y starts at the
	/// bottom, hence Screen.height minus the shift.
	/// </summary>
	private Vector3 chPos_func (float heightRelShift_fl,float widthRlCenterShift_fl,float z) {
		
		float questFonSizeWorldY_fl =  questFonPict_go.renderer.bounds.size.y;
		
		Vector3 centrScr_v3 = new Vector3(Screen.width/2,Screen.height/2,z);
		Vector3 bottomDown_v3 = new Vector3(Screen.width/2+widthRlCenterShift_fl,Screen.height - heightRelShift_fl,0);
		Vector3 posToMove_v3 = Camera.main.ScreenToWorldPoint(bottomDown_v3);
		posToMove_v3 = new Vector3(posToMove_v3.x,posToMove_v3.y,z);
		
		return posToMove_v3;
	}
	
	/// <summary>
	/// Same conversion as chPos_func, but measured from one quarter of the screen width, which is
	/// the player's half.
	/// </summary>
	private Vector3 chPos2_func (float heightRelShift_fl,float widthRlCenterShift_fl,float z) {
		
		float questFonSizeWorldY_fl =  questFonPict_go.renderer.bounds.size.y;
		
		Vector3 centrScr_v3 = new Vector3(Screen.width/2,Screen.height/2,z);
		Vector3 bottomDown_v3 = new Vector3(Screen.width/4+widthRlCenterShift_fl,Screen.height - heightRelShift_fl,0);
		Vector3 posToMove_v3 = Camera.main.ScreenToWorldPoint(bottomDown_v3);
		posToMove_v3 = new Vector3(posToMove_v3.x,posToMove_v3.y,z);
		
		return posToMove_v3;
	}
	
	/// <summary>
	/// Same conversion again, measured from three quarters of the screen width, which is the
	/// opponent's half. It does not read questFonPict_go, so it has no ordering requirement.
	/// </summary>
	private Vector3 chPos3_func (float heightRelShift_fl,float widthRlCenterShift_fl,float z) {
		
		Vector3 bottomDown_v3 = new Vector3(Screen.width*0.75f+widthRlCenterShift_fl,Screen.height - heightRelShift_fl,0);
		Vector3 posToMove_v3 = Camera.main.ScreenToWorldPoint(bottomDown_v3);
		posToMove_v3 = new Vector3(posToMove_v3.x,posToMove_v3.y,z);
		
		return posToMove_v3;
	}
	
	/// <summary>
	/// Converts a fraction of screen height to pixels. It is also used for widths and x offsets, so
	/// elements keep their shape on any aspect ratio. For example, 0.137 on a 720 px screen gives
	/// 98.64 px.
	/// </summary>
	public static float convScrSize_func (float po) {
		return Screen.height*po;
	}
	
	/// <summary>
	/// In stay mode the arrow sits against the screen edge, in pixels. The player's arrow is at x =
	/// -0.002h; the opponent's is at Screen.width - 0.0063h - 0.185h, so its right side reaches
	/// about 0.003h past the edge. Otherwise the rectangle comes from global.createRect_func with a
	/// fractional top.
	/// </summary>
	private void arrowsCoord_func (bool ismy_bl, bool isStay_bl, float top_fl) {
		if(ismy_bl)
		{
			if(isStay_bl)
			{
				mySkillArrow_rect = new Rect(convScrSize_func(-0.002f),top_fl,convScrSize_func(0.188f),convScrSize_func(0.125f));
			}
			else 
		    {
				mySkillArrow_rect = global.createRect_func(-0.2469f,top_fl,0.188f,0.125f);
			}
		}
		else
		{
			if(isStay_bl)
			{
				opSkillArrow_rect = new Rect(Screen.width+convScrSize_func(-0.0063f)-convScrSize_func(0.185f),top_fl,convScrSize_func(0.188f),convScrSize_func(0.125f));
			}
			else 
		    {
				opSkillArrow_rect = global.createRect_func(0.053f,top_fl,0.188f,0.125f);
			}
		}
	}
	
	/// <summary>
	/// Every label call first resets the font size and alignment, because the skins are shared
	/// global objects. A style left over from another method would otherwise carry into these
	/// labels.
	/// </summary>
	private void drawUnitParam_func () {
		GUI.skin = global.nadp6_skin;
		//get my param
		GUI.contentColor = Color.white;
		GUI.skin.label.fontSize = global.textSize2_int;
		GUI.skin.label.alignment = TextAnchor.UpperCenter;
		// System.Math.Round with no mode rounds halves to even, so 150.5 shows as 150 and 151.5 as
		// 152.
		GUI.Label(myHealthText_rect,(System.Math.Round(myHealthToShow_fl,0)).ToString());
		GUI.Label(myAttackText_rect,(System.Math.Round(myAttack_fl,0)).ToString());
		GUI.contentColor = Color.black;
		GUI.Label(myShieldText_rect,myShieldToShow_str);
		
		//get op param
		GUI.contentColor = Color.white;
		GUI.Label(opHealthText_rect,(System.Math.Round(opHealthToShow_fl,0)).ToString());
		GUI.Label(opAttackText_rect,(System.Math.Round(opAttack_fl,0)).ToString());
		GUI.contentColor = Color.black;
		GUI.Label(opShieldText_rect,opShieldToShow_str);
		
		//get timer for swipe
		GUI.skin = global.nadp3_skin;
		GUI.contentColor = skNamPar_clr;
		GUI.skin.label.fontSize = (int)timerFontSize_fl;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.DrawTexture(timerFonUp_rect,timerFon_t2d);
		GUI.Label(timerFonUp_rect,timeToShow_int.ToString());
		GUI.DrawTexture(mySkillArrow_rect,mySkillArrow_t2d);
		GUI.DrawTexture(opSkillArrow_rect,opSkillArrow_t2d);
		
		GUI.DrawTexture(myProcHealth_rect,procHealth_t2d);
		GUI.DrawTexture(opProcHealth_rect,procHealth_t2d);
		
		GUI.skin = global.nadp3_skin;
		GUI.contentColor = Color.white;
		GUI.skin.label.fontSize = (int)global.textSize26_fl;
		GUI.skin.label.alignment = TextAnchor.UpperCenter;
		GUI.Label(myProcTxt_rect,myPercHealthToShow_int.ToString()+"%");
		GUI.Label(opProcTxt_rect,opPersHealthToShow_int.ToString()+"%");
	}
	
	private void drawInitScr_func () {
		
		// The full-screen darkening box is drawn first so the dialog texture and its text sit on
		// top of it.
		GUI.skin = zatemn_skin;
		GUI.Box(allScreen_rect,GUIContent.none);
		
		GUI.skin = global.nadp1_skin;
		GUI.skin.label.fontSize = (int)global.textSize3_fl;
		GUI.skin.label.alignment = TextAnchor.UpperCenter;
		GUI.contentColor = Color.black;
		GUI.DrawTexture(firstTurnInitSv_rect,firstTurnInitSv_t2d);
		GUI.Label(firstInitText_rect,firstInitSvitText_str);
	}
	
	
	/// <summary>
	/// Each button is drawn in three layers: its texture, a transparent ordbut_skin button over the
	/// same rectangle to catch clicks, and then the caption label on top.
	/// </summary>
	private void startTurn_func () {
		
		GUI.skin = global.nadp5_skin;
		GUI.skin.label.fontSize = (int)System.Math.Floor(atButTSize_fl);
		GUI.skin.label.alignment = TextAnchor.UpperCenter;
		GUI.contentColor = Color.black;
		GUI.Label(nadpBAt_rect,yourMove_str);
		
		GUI.skin = global.nadp2_skin;
		GUI.skin.label.fontSize = (int)(System.Math.Floor(skNaTextSize_fl));
		GUI.skin.label.alignment = TextAnchor.LowerCenter;
		GUI.contentColor = Color.black;
		GUI.Label(nadpSub1BAt_rect,yourMoveSub_str);
		
		GUI.skin = global.ordbut_skin;
		GUI.contentColor = Color.white;
		GUI.DrawTexture(attackBut_rect,attackBut_t2d);
		
		if(GUI.Button(attackBut_rect,GUIContent.none))
		{
			
		}
		
		GUI.skin = global.nadp1_skin;
		GUI.skin.label.fontSize = (int)System.Math.Floor(atButTSize_fl);
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.contentColor = Color.black;
		GUI.Label(attackBut_rect,attackButText_str);
	}
	
	
	private void drawRaunds_func () {
		
		// The round counter reuses the skill-description background texture loaded in init_func.
		GUI.DrawTexture(gameRaundFon_rect,skillDiscrFon_t2d);
		GUI.skin = global.nadp3_skin;
		GUI.contentColor = Color.black;
		GUI.skin.label.fontSize = (int)global.textSize9_fl;
		GUI.skin.label.alignment = TextAnchor.UpperCenter;
		GUI.Label(gameRaundTxt_rect,raundTxt_str);
	}
	
	
	/// <summary>
	/// The panel rectangle is rebuilt on every GUI event from skPanTop_fl so it follows the
	/// animation. Skills and the lower timer are drawn only while the panel is not moving.
	/// </summary>
	private void drawskillPannel_func () {
		
		skillPanel_rect = new Rect(Screen.width/2-convScrSize_func(0.28f),skPanTop_fl,convScrSize_func(0.556f),convScrSize_func(1f));
		GUI.DrawTexture(skillPanel_rect, skillPanel_t2d);
		
		//create skills
		if(!showMySkillPan_bl && !hideMySkillPan_bl)
		{
			drawSkillsOnPanel_func();
			GUI.DrawTexture(timerFonDown_rect,timerFon_t2d);
			GUI.skin = global.nadp3_skin;
			
			GUI.contentColor = skNamPar_clr;
			GUI.skin.label.fontSize = (int)timerFontSize_fl;
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.Label(timerFonDown_rect,timeToShow_int.ToString());
			
			if(isShowSkillNameSv_bl)
			{
				drawSkillName_func();
			}
		}
	}
	
	
	/// <summary>
	/// Showing resets the panel and arrows to their start positions and begins sliding down, and
	/// ismy_bl picks which arrow tracks the panel. Hiding only sets the flag, so it animates from
	/// wherever the panel currently is. Both paths clear the selection and close the info box.
	/// </summary>
	private void showHidePannel_func (bool ismy_bl,bool isShow_bl) {
		if(isShow_bl)
		{
			arrowsCoord_func(true,true,startArrPoint_fl);
			arrowsCoord_func(false,true,startArrPoint_fl);
			skPanTop_fl = startSkPanelPoint_fl;
			SkArrTop_fl = startArrPoint_fl;
			isMySkillToShowOtOp_bl = ismy_bl;
			isShowSkillPan_bl = true;
			showMySkillPan_bl = true;
		}
		else
		{
			hideMySkillPan_bl = true;
		}
		
		skS_int = -1;	
		isShowSkillNameSv_bl = false;
	}
	
	
	/// <summary>
	/// The highlight is drawn before the icon so it appears behind it. A click only counts at step
	/// 0 in room 9: it centers a lightSkillSize_fl square on the icon, copies that skill into
	/// chosenSkill_chs and advances the step. For example, an icon at (100,200,98,98) with a size
	/// of 261 gives a highlight at (18.5,118.5).
	/// </summary>
	private void drawSkillsOnPanel_func () {
		
		for(int i = 0 ; i < mySkills_int.Length ; i++)
		{
			if(i == skS_int)
			{
				GUI.DrawTexture(lightSkil_rect,lightSkill_t2d);
			}
			GUI.DrawTexture(skillsPos_rect[i],mySkills_texture[i]);
		    GUI.skin = global.ordbut_skin;
			GUI.contentColor = Color.white;
			if(GUI.Button(skillsPos_rect[i],GUIContent.none))
			{
				if(teach_cl.curTeachNumber_int == 0 && teach_cl.curRoomNumber_int == 9)
				{
					skCentrX_fl = skillsPos_rect[i].x + skillsPos_rect[i].width*0.5f;
					skCentrY_fl = skillsPos_rect[i].y + skillsPos_rect[i].height*0.5f;
					lightSkil_rect = new Rect(skCentrX_fl-lightSkillSize_fl*0.5f,skCentrY_fl-lightSkillSize_fl*0.5f,lightSkillSize_fl,lightSkillSize_fl);
					skS_int = i;
					// The apply button's position depends on which info layout is open; the
					// description layout uses its own rectangle.
					if(isShowSkDiscr_bl)
					{
						primSkButDraw_rect = discrScrPrimBut_rect;
						primSkButDrawTxt_rect = discrScrPrimButText_rect;
					}
					else
					{
						primSkButDraw_rect = primenSkBut_rect;
						primSkButDrawTxt_rect = primenSkButText_rect;	
					}
					isShowSkillNameSv_bl = true;
					chosenSkill_chs.name_str = mySkill_s[i].showSkillName_str;
					chosenSkill_chs.cooldown_int = mySkill_s[i].coolDownMoves_int;
					chosenSkill_chs.active_int = mySkill_s[i].moveCountAct_int;
					chosenSkill_chs.typeofskill_int = mySkill_s[i].skType_int;
					chosenSkill_chs.discr_str = mySkill_s[i].discription_str;
					chosenSkill_chs.skNumber_int = i;
					chosenSkill_chs.isSkillUsed_bl = mySkill_s[i].isSkillUsed_bl;
					chosenSkill_chs.isSkillMy_bl = true;
					chosenSkill_chs.comCoolDown_int = myCoolDawn_int;
					
					teach_cl.curTeachNumber_int++;
					teach_cl.starTeach_bl = true;
				}
			}
		}
		
	}
	
	/// <summary>
	/// Lays out twelve slots, three per row, offset from the screen center in units of screen
	/// height. The columns use left offsets of 0.227, 0.068 and -0.091, and the rows start at tops
	/// of 0.167, 0.332, 0.497 and 0.662. A row ends when i equals 2, 5, 8 or 11. For example, slot
	/// 4 is in row 1, column 1: left 0.068, top 0.332.
	/// </summary>
	private void setSkillTextPict_func () {
		
		int cuLe_int = 0;
		int cuLi_int = 0;
		int skOnLine_int = 3;
		for(int i = 0 ; i < mySkills_int.Length ; i++)
		{
			// Icons load from the player's character folder, named by skill id.
			mySkills_texture[i] = Resources.Load("pictures/skills/"+myPersType_str+"/"+mySkills_int[i].ToString()) as Texture2D;
		}
		for(int i = 0 ; i < skillRectCount_int ; ++i)
		{
			float left_fl = 0.227f - cuLe_int*0.159f;
			float top_fl = 0.167f + cuLi_int*0.165f;
			skillsPos_rect[i] = new Rect(Screen.width/2-convScrSize_func(left_fl),convScrSize_func(top_fl),convScrSize_func(0.137f),convScrSize_func(0.137f));
			cuLe_int++;
			if(i == (cuLi_int*skOnLine_int + (skOnLine_int-1)))
			{
				cuLi_int++;
				cuLe_int = 0;
			}
		}
	}
	
	/// <summary>
	/// Draws one of two layouts. The summary shows the name, cooldown, active-move count and two
	/// type-colored buttons; the description shows the skill text with back and apply buttons.
	/// Button textures are indexed by typeofskill_int - 1, so a type outside 1..4 would throw.
	/// </summary>
	private void drawSkillName_func () {
		
		if(!isShowSkDiscr_bl)
		{
			GUI.DrawTexture(skillNameParamSv_rect,skillNameParamSv_t2d);
			GUI.skin = global.nadp1_skin;
			GUI.skin.label.fontSize = (int)System.Math.Floor(skNaTextSize_fl);
			GUI.skin.label.alignment = TextAnchor.LowerCenter;
			GUI.contentColor = skNamPar_clr;
			GUI.Label(skillNameText_rect,chosenSkill_chs.name_str);
			
			GUI.skin = global.nadp2_skin;
			GUI.skin.label.fontSize = (int)System.Math.Floor(sk2NaTextSize_fl);
			GUI.skin.label.alignment = TextAnchor.UpperRight;
			GUI.contentColor = skNamPar_clr;
			GUI.Label(cldownStr_rect,cldown_str);
			GUI.Label(hodDeistvNumb_rect,hodDeistv_str);
			GUI.skin = global.nadp3_skin;
			GUI.skin.label.fontSize = (int)System.Math.Floor(sk2NaTextSize_fl);
			GUI.skin.label.alignment = TextAnchor.UpperLeft;
			GUI.Label(numbCld_rect,chosenSkill_chs.cooldown_int.ToString());
			GUI.Label(numbHodDeistv_rect,chosenSkill_chs.active_int.ToString());
			
			GUI.DrawTexture(opisSkBut_rect,skOpisButType_t2d[chosenSkill_chs.typeofskill_int - 1]);
			GUI.skin = global.ordbut_skin;
			GUI.contentColor = Color.white;
			if(GUI.Button(opisSkBut_rect,GUIContent.none))
			{
			}
						
			GUI.DrawTexture(primSkButDraw_rect,skPrimButType_t2d[chosenSkill_chs.typeofskill_int - 1]);
			if(GUI.Button(primSkButDraw_rect,GUIContent.none))
			{
				// From the summary, applying a skill counts only at step 3 in room 9, where it
				// starts the skill and advances the step.
				if(teach_cl.curTeachNumber_int == 3 && teach_cl.curRoomNumber_int == 9)
				{
					startSkillWork_func(chosenSkill_chs.skNumber_int);
					teach_cl.curTeachNumber_int++;
					teach_cl.starTeach_bl = true;
				}
			}
			GUI.skin = global.nadp1_skin;
			GUI.skin.label.fontSize = (int)System.Math.Floor(sk2NaTextSize_fl);
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		    GUI.contentColor = skNamPar_clr;
			GUI.Label(primSkButDrawTxt_rect,primenSkButTxt_str);
			
			GUI.skin = global.nadp1_skin;
			GUI.skin.label.fontSize = (int)System.Math.Floor(sk2NaTextSize_fl);
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
			GUI.contentColor = skNamPar_clr;
			GUI.Label(opisSkButText_rect,opisSkButTxt_str);
			
		}
		else
		{
			//discrden
			GUI.DrawTexture(skillNameParamSv_rect,skillDiscrFon_t2d);
			GUI.skin = global.nadp1_skin;
			GUI.skin.label.fontSize = (int)System.Math.Floor(skDiscrFontSize_fl);
			GUI.skin.label.alignment = TextAnchor.UpperCenter;
			GUI.contentColor = skNamPar_clr;
			GUI.Label(skillDiscr_rect,chosenSkill_chs.discr_str);	
			
			GUI.skin = global.ordbut_skin;
			GUI.contentColor = Color.white;
			// The GUI matrix is rotated 180° around the back button's center so the arrow texture
			// points the other way. A second identical rotation after the button brings the total
			// to 360°, so later drawing is upright again.
			GUIUtility.RotateAroundPivot( 180, new Vector2(discrScrBackBut_rect.x+discrScrBackBut_rect.width/2, discrScrBackBut_rect.y+discrScrBackBut_rect.height/2));
			GUI.DrawTexture(discrScrBackBut_rect, skOpisButType_t2d[chosenSkill_chs.typeofskill_int - 1]);
			if(GUI.Button(discrScrBackBut_rect,GUIContent.none))
			{
				// Returning to the summary moves the apply button back to its summary position.
				primSkButDraw_rect = primenSkBut_rect;
				primSkButDrawTxt_rect = primenSkButText_rect;
				isShowSkDiscr_bl = false;
			}
			GUIUtility.RotateAroundPivot( 180, new Vector2(discrScrBackBut_rect.x+discrScrBackBut_rect.width/2, discrScrBackBut_rect.y+discrScrBackBut_rect.height/2));
			
			GUI.DrawTexture(primSkButDraw_rect,skPrimButType_t2d[chosenSkill_chs.typeofskill_int - 1]);
			if(GUI.Button(primSkButDraw_rect,GUIContent.none))
			{
				// In the description layout, apply starts the skill at any step and does not
				// advance the step.
				startSkillWork_func(chosenSkill_chs.skNumber_int);
				
			}
			
			GUI.skin = global.nadp1_skin;
			GUI.skin.label.fontSize = (int)System.Math.Floor(sk2NaTextSize_fl);
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		    GUI.contentColor = skNamPar_clr;
			GUI.Label(primSkButDrawTxt_rect,primenSkButTxt_str);
			
			GUI.skin = global.nadp1_skin;
			GUI.skin.label.fontSize = (int)System.Math.Floor(sk2NaTextSize_fl);
			GUI.contentColor = skNamPar_clr;
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
			GUI.Label(dicrScrBackButText_rect,backSkButTxt_str);
		}
	}
	
	
	/// <summary>
	/// Marks the skill active, starts hiding the panel, clears the selection and passes the skill's
	/// icon to skillWorkShow for display.
	/// </summary>
	private void startSkillWork_func (int number) {
		
		mySkill_s[number].isSkillActive_bl = true;
		hideMySkillPan_bl = true;
		skS_int = -1;
		isShowSkillNameSv_bl = false;
		
		//create active skill pict
		skillWorkShow.funcEnter_func(true);
		skillWorkShow.showPrimSkill_t2d = mySkills_texture[number];
		skillWorkShow.isPrimenSkillWork_bl = true;
		//push texture to myskill list to afterDraw
		if(mySkill_s[number].skType_int == 1 || mySkill_s[number].skType_int == 2)
		{
			skillWorkShow.mySkillGroup_t2d[skillWorkShow.mySkillCount_int] = mySkills_texture[number];
			skillWorkShow.mySkNumbers_int[skillWorkShow.mySkillCount_int] = number; 
			skillWorkShow.mySkillCount_int++;
		}
	}
	
	/// <summary>
	/// Adds 30 to the dragcoins column of the user's row. The increment happens inside the SQL
	/// statement, and the id is bound as a parameter rather than pasted into the text.
	/// </summary>
	private void finalizingTeach_func () {
		
		SqlConnection conn = new SqlConnection(global.usersDBconn_str);
		SqlCommand th = new SqlCommand("UPDATE users_table SET dragcoins = dragcoins + 30"+ " WHERE id = @id",conn);
		th.Parameters.AddWithValue("@id", global.userId_int);
		
		// If Open or ExecuteNonQuery throws, control skips past changeTeachProid_func, and finally
		// closes the connection either way. The argument 2 matches the index Update checks in
		// global.proidTeach_str.
		try{
			conn.Open();
			th.ExecuteNonQuery();
			global.changeTeachProid_func(2); // marked done only once the reward is written
		}catch{
		}finally{
			conn.Close();
		}
		
		
	}
}
