/*
 * Shows skill and player information during a match: a fading banner after a skill is used, a
 * panel of up to three skill icons for each side, a description popup for a clicked icon, and a
 * fading player card when a player area is clicked. Other code fills the static slot arrays and
 * counts and calls checkWorkSkill_func, deleteWorkSkill_func and funcEnter_func. Update moves the
 * timers, fades and the icon shake, and OnGUI draws whatever those flags enable. The static arrays
 * are created in init_func, so the static methods depend on Start having run first.
 */
using UnityEngine;

public class skillWorkShow : MonoBehaviour {
	
	//GUI elements
	private Rect choseSkillShowFon_rect;
	private Rect choseSkillShowTxt_rect;
	private Rect choseSkillShowPict_rect;
	
	private Rect myWarSkPanel_rect;
	private Rect opWarSkPanel_rect;
	private Rect myWarSkPanelArea_rect;
	private Rect opWarSkPanelArea_rect;
	/// <summary>
	/// One rect per skill slot, shared by drawing and the shake animation; Update rewrites each y,
	/// and the reset puts it back at predStart_fl.
	/// </summary>
	public static Rect[] mySkillGroup_rect;
	public static Rect[] opSkillGroup_rect;
	
	private Rect myPlayerInfoFon_rect;
	private Rect opPlayerInfoFon_rect;
	private Rect persName_rect;
	private Rect persLeague_rect;
	private Rect persRating_rect;
	private Rect persFlag_rect;
	private Rect persCountryName_rect;
	private Rect myPersClickArea_rect;
	private Rect opPersClickArea_rect;
	
	private Texture2D playerInfoFon_t2d;
	private Texture2D persLeague_t2d;
	private Texture2D persFlag_t2d;
	private string playerName_str;
	private string playerRating_str;
	private string playerCountry_str;
	
	private Rect workSkillOpFon_rect;
	private Rect workSkillVenz_rect;
	private Rect workSkillNameTxt_rect;
	private Rect workSkillDiscrTxt_rect;
	private Rect workSkillMoveCountTxt_rect;
	private Rect workSkillMoveCountZn_rect;
	private Rect workSkillTypeTxt_rect;
	private Rect workSkillTypeZn_rect;
	private Rect workSkillOkBut_rect;
	public static Texture2D venz_t2d;
	private Rect workSkillOkButTxt_rect;
	private string skName_str;
	private string skDiscr_str;
	private string skCount_str;
	private string skType_str;
	/// <summary>
	/// Direction of the shake: -1 moves the icons up (y shrinks), 1 moves them down.
	/// </summary>
	private int moveDir = -1;
	private Texture2D butCol_t2d;
	private Texture2D vydel_t2d;
	public static Texture2D showPrimSkill_t2d;
	
	private Texture2D warPanel_t2d;
	public static Texture2D[] mySkillGroup_t2d;
	public static Texture2D[] opSkillGroup_t2d;
	
	private Color color1_clr = new Color(1f,1f,1f,1f);
	private Color primenElementsColor;
	private Color warPanel_col;
	private Color skillDiscrPanel_col;
	//------------------		
    void Start () {
		init_func();
	}
	void init_func(){
		skillUsed_str = language_scr.additionalTxt_str[21];
		
		mySkillCount_int = 0;
		opSkillCount_int = 0;
		mySelSkill_int = -1;
		opSelSkill_int = -1;
		
		mySkillGroup_rect = new Rect[3];
		opSkillGroup_rect = new Rect[3];
		mySkillGroup_t2d = new Texture2D[3];
		opSkillGroup_t2d = new Texture2D[3];
		// Skill numbers per slot; -1 marks a slot with no skill, so it matches no real skill
		// number in checkWorkSkill_func.
		mySkNumbers_int = new int[3];
		opSkNumbers_int = new int[3];
		myWorkSkill_bl = new bool[3];
		opWorkSkill_bl = new bool[3];
		
		for(int i=0; i<3; i++){
			mySkNumbers_int[i] = -1;
			opSkNumbers_int[i] = -1;
		}
		
		// Shake bounds and rest position are fractions of screen height: the icons swing between 0
		// and 0.02, then rest at 0.0562, the same y they get in the loop below.
		predUp_fl = 0f;
		predDown_fl = 0.02f;
		predStart_fl = 0.0562f;
		shakeSkPos_fl = 0.02f;
		primSkillColAlfa_fl = 1f;
		primenElementsColor = new Color(1f,1f,1f, 1f);
		warPanel_col = new Color(1f,1f,1f, 0.52f);
		skillDiscrPanel_col = new Color(1f,1f,1f, 0.8f);
		
		//GUI elements
		choseSkillShowFon_rect = global.createRect_func(-0.0917f, 0f, 0.1813f, 0.186f);
		choseSkillShowTxt_rect = global.createRect_func(-0.0917f, 0f, 0.1813f, 0.09f);
		choseSkillShowPict_rect = global.createRect_func(-0.0646f, 0.0297f, 0.1219f, 0.1219f);
		
		myWarSkPanel_rect = global.createRect2_func(-0.13f, 0.2849f, 0.2677f, 0.1031f);
		opWarSkPanel_rect = global.createRect3_func(-0.13f, 0.2849f, 0.2677f, 0.1031f);
		myWarSkPanelArea_rect = global.createRect2_func(-0.13f, 0.239f, 0.2677f, 0.1489f);
		opWarSkPanelArea_rect = global.createRect3_func(-0.13f, 0.239f, 0.2677f, 0.1489f);
		
		workSkillOpFon_rect = global.createRect_func(-0.2859f, 0f, 0.5724f, 0.1859f);
		workSkillVenz_rect = global.createRectLeft_func(0.1057f, 0.026f, 0.3599f, 0.0219f);
		workSkillNameTxt_rect = global.createRectLeft_func(0f, -0.005f, 0.5724f, 0.05f);
		workSkillDiscrTxt_rect = global.createRectLeft_func(0.0276f, 0.0547f, 0.2906f, 0.1016f);
		workSkillMoveCountTxt_rect = global.createRectLeft_func(0.339f, 0.0547f, 0.2906f, 0.0313f);
		workSkillTypeTxt_rect = global.createRectLeft_func(0.339f, 0.085f, 0.8f, 0.0313f);
		workSkillOkBut_rect = global.createRectLeft_func(0.362f, 0.12f, 0.15f, 0.0359f);
		
		myPlayerInfoFon_rect = global.createRect2_func(-0.12f, 0.14f, 0.234f, 0.145f);
		opPlayerInfoFon_rect = global.createRect3_func(-0.12f, 0.14f, 0.234f, 0.145f);
		persName_rect = global.createRectLeft_func(0f, 0.009f, 0.234f, 0.2f);
		persLeague_rect = global.createRectLeft_func(0.054f, 0.053f, 0.036f, 0.036f);
		persFlag_rect = global.createRectLeft_func(0.054f, 0.095f, 0.036f, 0.036f);
		persRating_rect = global.createRectLeft_func(0.101f, 0.052f, 0.113f, 0.033f);
		persCountryName_rect = global.createRectLeft_func(0.101f, 0.095f, 0.113f, 0.033f);
		myPersClickArea_rect = global.createRect2_func(-0.12f, 0.095f, 0.234f, 0.19f);
		opPersClickArea_rect = global.createRect3_func(-0.12f, 0.095f, 0.234f, 0.19f);
		
		venz_t2d = (Texture2D)Resources.Load("pictures/menues/shop/venz", typeof(Texture2D));
		vydel_t2d = (Texture2D)Resources.Load("pictures/gamepict/panel/vyd", typeof(Texture2D));
		playerInfoFon_t2d = (Texture2D)Resources.Load("pictures/gamepict/namesvit", typeof(Texture2D));
		
		for(int i=0; i<3; i++){
			// Slots sit 0.0756 apart, so slot 0 is at 0.027, slot 1 at 0.1026 and slot 2 at
			// 0.1782. Both sides use identical rects because each side draws inside its own group.
			mySkillGroup_rect[i] = global.createRectLeft_func(0.027f+i*0.0756f, 0.0562f, 0.0615f, 0.0615f);
			opSkillGroup_rect[i] = global.createRectLeft_func(0.027f+i*0.0756f, 0.0562f, 0.0615f, 0.0615f);
		}
		showPrimSkill_t2d = (Texture2D)Resources.Load("pictures/skills/knight/210002", typeof(Texture2D));
		warPanel_t2d = (Texture2D)Resources.Load("pictures/gamepict/panel/pl2", typeof(Texture2D));
		skillDiscrFon_t2d = (Texture2D)Resources.Load("pictures/gamepict/panel/nameparamsv2", typeof(Texture2D));
	}
	//-------------------------------------------------------------
	public static float primSkillTime_fl;
	public static bool isteach_bl;
	/// <summary>
	/// Restarts the used-skill banner at full opacity and zero time. It does not set
	/// isPrimenSkillWork_bl, so the banner shows only once that flag is true.
	/// </summary>
	public static void funcEnter_func(bool isteach){
		isteach_bl = isteach;
		
		primSkillColAlfa_fl = 1f;
		primSkillTime_fl = 0f;
	}
	//-------------------------------------------------------------		
	void Update () {
		// The used-skill banner stays fully opaque for 2.5 s, then fades at half alpha per second,
		// so it disappears about 4.5 s after funcEnter_func resets primSkillTime_fl and the alpha.
		if(isPrimenSkillWork_bl){
			primSkillTime_fl += Time.deltaTime;
			if(primSkillTime_fl>2.5f)
				primSkillColAlfa_fl -= Time.deltaTime/2;
			
			// The fade is applied through primenElementsColor, which drawUsedSkill_func sets as
			// the GUI tint.
			primenElementsColor.a = primSkillColAlfa_fl;
			
			if(primSkillColAlfa_fl<=0f){
				isPrimenSkillWork_bl = false;
			}
		}
		
		if(weHaveWorkSkill_bl){
			// At 0.03 screen heights per second, each 0.02 leg takes about 0.67 s. Starting at
			// 0.02 and moving up, the count rises at every bound it reaches.
			shakeSkPos_fl += moveDir*Time.deltaTime*0.03f;
			if(moveDir == -1 && shakeSkPos_fl <= predUp_fl){
				moveDir = 1;
				countToShake_int++;
			}
			if(moveDir == 1 && shakeSkPos_fl >= predDown_fl){
				moveDir = -1;
				countToShake_int++;
			}
			
			// Only flagged slots move. The y is relative to the side's group, because the rects
			// are drawn inside BeginGroup.
			for(int i=0; i<3; i++){
				if(myWorkSkill_bl[i])
					mySkillGroup_rect[i].y = shakeSkPos_fl*Screen.height;
				if(opWorkSkill_bl[i])
					opSkillGroup_rect[i].y = shakeSkPos_fl*Screen.height;
			}
			
			// Six direction changes are three up-and-down cycles, about 4 s. The reset puts every
			// slot of both sides back at rest and clears their flags, so the next shake starts
			// from 0.02 again.
			if(countToShake_int == 6){
				weHaveWorkSkill_bl = false;
				moveDir = -1;
				countToShake_int = 0;
				shakeSkPos_fl = 0.02f;
				for(int i=0; i<3; i++){
					mySkillGroup_rect[i].y = predStart_fl*Screen.height;
					opSkillGroup_rect[i].y = predStart_fl*Screen.height;
					myWorkSkill_bl[i] = false;
					opWorkSkill_bl[i] = false;
				}
			}
		}
		
		// showInfo_func sets 1.8 s of hold at alpha 0.6. Fading at 0.5 per second then takes
		// another 1.2 s, so the card lasts about 3 s.
		if(isPersInfoShow_bl){
			timeToStay_fl -= Time.deltaTime;
			if(timeToStay_fl <= 0)
				color1_clr.a -= 0.5f*Time.deltaTime;
			
			if(color1_clr.a <= 0f)
				isPersInfoShow_bl = false;
		}
		
		checkHeroClick_func();
	}
	//-------------------------------------------------------------	
	void OnGUI () {
		// Draw order sets stacking: the banner, then the panels, then the popup, then the player
		// card on top.
		if(isPrimenSkillWork_bl){
			drawUsedSkill_func();
		}
		
		drawWarSkillPan_func();
		if(isSkDiscrShow_bl)
			drawWorkSkillDiscr_func();
		
		if(isPersInfoShow_bl)
			showPlayerInfo_func();
	}
	//-------------------------------------------------------------	
	public static float primSkillColAlfa_fl;
	public static bool isPrimenSkillWork_bl;
	private void drawUsedSkill_func(){
		// The tint carries the banner's fading alpha. It is reset to white at the end so later
		// OnGUI drawing is not faded.
		GUI.color = primenElementsColor;
		
		GUI.DrawTexture(choseSkillShowFon_rect, skillDiscrFon_t2d);
		GUI.DrawTexture(choseSkillShowPict_rect, showPrimSkill_t2d);
        GUI.skin = global.nadp4_skin;
        GUI.contentColor = Color.black;
		
		// Font size and alignment are set on the shared skin object, so they stay on that skin
		// until something else changes them.
		GUI.skin.label.fontSize = (int)global.textSize13_fl;
		GUI.skin.label.alignment = TextAnchor.UpperCenter;
		GUI.Label(choseSkillShowTxt_rect, skillUsed_str);
		
		GUI.color = Color.white;
	}
	//-------------------------------------------------------------
	private void drawWarSkillPan_func(){
		GUI.color = warPanel_col;
		
		// The loop is bounded by the count, not by 3. After deleteWorkSkill_func shifts slots, the
		// leftover last slot is simply not drawn.
		if(mySkillCount_int>0){
			GUI.DrawTexture(myWarSkPanel_rect, warPanel_t2d);
			GUI.BeginGroup(myWarSkPanelArea_rect);
				for(int i=0; i<mySkillCount_int; i++){
					GUI.DrawTexture(mySkillGroup_rect[i], mySkillGroup_t2d[i]);
					
					GUI.skin = global.ordbut_skin;
		            GUI.contentColor = Color.white;
					// GUI.Button runs before the isteach_bl test. A click on one's own icon in
					// teaching mode is still taken by the button but opens nothing. Selecting here
					// clears the other side's selection, so only one icon is highlighted.
					if(GUI.Button(mySkillGroup_rect[i], GUIContent.none) && !isteach_bl){
						getDiscrStrings_func(true, i);
						
						mySelSkill_int = i;
						opSelSkill_int = -1;
						isSkDiscrShow_bl = true;
					}
					// The highlight overlay is drawn untinted, then the panel tint is restored for
					// the next icon.
					if(mySelSkill_int==i){
						GUI.color = Color.white;
						GUI.DrawTexture(mySkillGroup_rect[i], vydel_t2d);
						GUI.color = warPanel_col;
					}
					
					
					// Remaining charges are naberBefSrabCount_int minus naberSkillCount_int; for
					// example, 3 and 1 shows 2. For one's own side the number is shown even when
					// it is 0. The isteach_bl test comes first, so in teaching mode the skill
					// array is not read.
					if(!isteach_bl && ladderGame_scr.mySkill_s[mySkNumbers_int[i]].isSkillNaber_bl){
						int chargesLeft_int = ladderGame_scr.mySkill_s[mySkNumbers_int[i]].naberBefSrabCount_int - ladderGame_scr.mySkill_s[mySkNumbers_int[i]].naberSkillCount_int;
						
						GUI.color = Color.white;
						GUI.skin = global.nadp3_skin;
			            GUI.contentColor = global.color23_clr;
						GUI.skin.label.fontSize = (int)(Screen.height*0.05f);
						GUI.skin.label.alignment = TextAnchor.MiddleCenter;
						GUI.Label(mySkillGroup_rect[i], chargesLeft_int.ToString());
						GUI.color = warPanel_col;
					}
				}
			GUI.EndGroup();
		}
		
		if(opSkillCount_int>0){
			GUI.DrawTexture(opWarSkPanel_rect, warPanel_t2d);
			GUI.BeginGroup(opWarSkPanelArea_rect);
				for(int i=0; i<opSkillCount_int; i++){
					GUI.DrawTexture(opSkillGroup_rect[i], opSkillGroup_t2d[i]);
					
					GUI.skin = global.ordbut_skin;
		            GUI.contentColor = Color.white;
					if(GUI.Button(opSkillGroup_rect[i], GUIContent.none)){
						getDiscrStrings_func(false, i);
						opSelSkill_int = i;
						mySelSkill_int = -1;
						isSkDiscrShow_bl = true;
					}
					if(opSelSkill_int==i){
						GUI.color = Color.white;
						GUI.DrawTexture(opSkillGroup_rect[i], vydel_t2d);
						GUI.color = warPanel_col;
					}
					
					// The opponent's side has no teaching-mode check, and the number is drawn only
					// while more than 0 charges remain.
					if(ladderGame_scr.opSkills_s[opSkNumbers_int[i]].isSkillNaber_bl){
						int chargesLeft_int = ladderGame_scr.opSkills_s[opSkNumbers_int[i]].naberBefSrabCount_int - ladderGame_scr.opSkills_s[opSkNumbers_int[i]].naberSkillCount_int;
						
						if(chargesLeft_int>0){
							GUI.color = Color.white;
							GUI.skin = global.nadp3_skin;
				            GUI.contentColor = global.color23_clr;
							GUI.skin.label.fontSize = (int)(Screen.height*0.05f);
							GUI.skin.label.alignment = TextAnchor.MiddleCenter;
							GUI.Label(opSkillGroup_rect[i], chargesLeft_int.ToString());
							GUI.color = warPanel_col;
						}
					}
				}
			GUI.EndGroup();
		}
		
		
		
		GUI.color = Color.white;
	}
	//-------------------------------------------------------------
	private void drawWorkSkillDiscr_func(){
		// The ladder game's arrows are switched off on every frame that the popup is open. Nothing
		// here switches them back on.
		ladderGame_scr.isArrowsShow_bl = false;
		
		GUI.color = skillDiscrPanel_col;
		GUI.DrawTexture(workSkillOpFon_rect, ladderGame_scr.skillDiscrFon_t2d);
		GUI.color = Color.white;
		
		GUI.BeginGroup(workSkillOpFon_rect);
			GUI.color = Color.black;
			GUI.DrawTexture(workSkillVenz_rect, venz_t2d);
			GUI.color = Color.white;
			
			GUI.skin = global.nadp1_skin;
	        GUI.contentColor = Color.black;
			GUI.skin.label.fontSize = global.textSize19_int;
			GUI.skin.label.alignment = TextAnchor.UpperCenter;
			GUI.Label(workSkillNameTxt_rect, skName_str);
			
			GUI.skin.label.fontSize = (int)global.textSize14_fl;
			GUI.contentColor = global.color21_clr;
			GUI.Label(workSkillDiscrTxt_rect, skDiscr_str);
			
			GUI.contentColor = Color.black;
			GUI.skin.label.alignment = TextAnchor.UpperLeft;
			GUI.Label(workSkillMoveCountTxt_rect, skCount_str);
			GUI.Label(workSkillTypeTxt_rect, skType_str);
			// butCol_t2d is filled by getDiscrStrings_func. The popup opens only from a button
			// click that calls that method first.
			GUI.DrawTexture(workSkillOkBut_rect, butCol_t2d);
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.Label(workSkillOkBut_rect, "OK");
			GUI.skin = global.ordbut_skin;
            GUI.contentColor = Color.white;
				// OK closes the popup and clears both selections, so no highlight is left behind.
				if(GUI.Button(workSkillOkBut_rect, GUIContent.none)){
					isSkDiscrShow_bl = false;
					mySelSkill_int = -1;
					opSelSkill_int = -1;
				}
		GUI.EndGroup();
	}
	//-------------------------------------------------------------
	private int mySelSkill_int;
	private int opSelSkill_int;
	public static int[] mySkNumbers_int;
	public static int[] opSkNumbers_int;
	public static bool[] myWorkSkill_bl;
	public static bool[] opWorkSkill_bl;
	public static int mySkillCount_int;
	public static int opSkillCount_int;
	
	//-------------------------------------------------------------
	public static bool isSkDiscrShow_bl;
	//-------------------------------------------------------------
	private float predUp_fl;
	private float predDown_fl;
	private float predStart_fl;
	public static bool weHaveWorkSkill_bl;
	private float shakeSkPos_fl;
	private int countToShake_int;
	/// <summary>
	/// Flags every slot on the chosen side that holds wSkill. The shake starts only if something
	/// matched. If a shake is already running, new slots join it without restarting the count.
	/// </summary>
	public static void checkWorkSkill_func(bool ismy, int wSkill){
		if(ismy){
			for(int i=0; i<3; i++){
				if(mySkNumbers_int[i] == wSkill){
					myWorkSkill_bl[i] = true;
					weHaveWorkSkill_bl = true;
				}
			}
		}
		else{
			for(int i=0; i<3; i++){
				if(opSkNumbers_int[i] == wSkill){
					opWorkSkill_bl[i] = true;
					weHaveWorkSkill_bl = true;
				}
			}
		}
	}

	//-------------------------------------------------------------
	public static void deleteWorkSkill_func(bool ismy, int number_int){ ///удаляем скилл
		
		if(ismy){
			// skIndex stays 0 when nothing matches, so slot 0 is removed. With duplicates, the
			// last matching slot wins.
			int skIndex = 0;
			for(int i=0; i<3; i++){
				if(mySkNumbers_int[i] == number_int)
					skIndex = i;
			}
			
			// Shifts the later slots left. For example, numbers [4,7,9] with 7 removed become
			// [4,9,9] and the count goes from 3 to 2. The textures shift too, but the shake flags
			// in myWorkSkill_bl do not.
			for(int i=skIndex; i<2; i++){
				mySkNumbers_int[i] = mySkNumbers_int[i+1];
				mySkillGroup_t2d[i] = mySkillGroup_t2d[i+1];
			}
			
			mySkillCount_int--;
		}
		else{
			int skIndex = 0;
			for(int i=0; i<3; i++){
				if(opSkNumbers_int[i] == number_int)
					skIndex = i;
			}
			for(int i=skIndex; i<2; i++){
				opSkNumbers_int[i] = opSkNumbers_int[i+1];
				opSkillGroup_t2d[i] = opSkillGroup_t2d[i+1];
			}
			opSkillCount_int--;
			
		}
		
	}
	//-------------------------------------------------------------
	private Texture2D skillDiscrFon_t2d;
	private void getDiscrStrings_func(bool ismy, int numb){ ///получим значения переменных из скила
		string skType = string.Empty;
		if(ismy){
			// skType_int starts at 1, so type 1 uses button texture 0.
			butCol_t2d = ladderGame_scr.skPrimButType_t2d[ladderGame_scr.mySkill_s[mySkNumbers_int[numb]].skType_int-1];
			
			skName_str = ladderGame_scr.mySkill_s[mySkNumbers_int[numb]].showSkillName_str;
			skDiscr_str = ladderGame_scr.mySkill_s[mySkNumbers_int[numb]].discription_str;
			// The move count is wrapped in a rich-text color tag inside the label.
			skCount_str = language_scr.gametext2_str[0]+" - <color=#652626>"+ladderGame_scr.mySkill_s[mySkNumbers_int[numb]].moveCountAct_int+"</color>";
            // Types other than 1 and 2 leave skType empty, so only the label prefix and the empty
            // colored part are shown.
            if(ladderGame_scr.mySkill_s[mySkNumbers_int[numb]].skType_int == 1){
				skType = language_scr.gametext2_str[2];
			}
			if(ladderGame_scr.mySkill_s[mySkNumbers_int[numb]].skType_int == 2){
				skType = language_scr.gametext2_str[3];
			}
			skType_str = language_scr.gametext2_str[1]+" - <color=#652626>"+skType+"</color>";
		}
		else{
			butCol_t2d = ladderGame_scr.skPrimButType_t2d[ladderGame_scr.opSkills_s[opSkNumbers_int[numb]].skType_int-1];
			
			skName_str = ladderGame_scr.opSkills_s[opSkNumbers_int[numb]].showSkillName_str;
			skDiscr_str = ladderGame_scr.opSkills_s[opSkNumbers_int[numb]].discription_str;
			skCount_str = language_scr.gametext2_str[0]+" - <color=#652626>"+ladderGame_scr.opSkills_s[opSkNumbers_int[numb]].moveCountAct_int+"</color>";
            if(ladderGame_scr.opSkills_s[opSkNumbers_int[numb]].skType_int == 1){
				skType = language_scr.gametext2_str[2];
			}
			if(ladderGame_scr.opSkills_s[opSkNumbers_int[numb]].skType_int == 2){
				skType = language_scr.gametext2_str[3];
			}
			skType_str = language_scr.gametext2_str[1]+" - <color=#652626>"+skType+"</color>";
		}
	}
	//-------------------------------------------------------------
	private Rect curPlayerInfo_rect;
	private float tSize_fl;
	private bool isPersInfoShow_bl;
	private float timeToStay_fl;
	private void showPlayerInfo_func(){
		// The card's fade comes from color1_clr's alpha, which Update lowers.
		GUI.color = color1_clr;
		
		GUI.DrawTexture(curPlayerInfo_rect, playerInfoFon_t2d);
		
		GUI.BeginGroup(curPlayerInfo_rect);
			GUI.skin = global.nadp7_skin;
	        GUI.contentColor = Color.black;
			GUI.skin.label.fontSize = (int)tSize_fl;
			GUI.skin.label.alignment = TextAnchor.UpperCenter;
			GUI.Label(persName_rect, playerName_str);
			
			GUI.DrawTexture(persLeague_rect, persLeague_t2d);
			GUI.DrawTexture(persFlag_rect, persFlag_t2d);
			
			GUI.skin = global.nadp3_skin;
	        GUI.contentColor = Color.black;
			GUI.skin.label.fontSize = (int)global.textSize13_fl;
			GUI.skin.label.alignment = TextAnchor.UpperLeft;
			GUI.Label(persRating_rect, playerRating_str);
			GUI.skin.label.fontSize = (int)global.textSize13_fl;
			GUI.Label(persCountryName_rect, playerCountry_str);
		GUI.EndGroup();
		
		GUI.color = Color.white;
	}
	private string skillUsed_str;
	private void showInfo_func(bool ismy_bl){
		playerName_str = string.Empty;
		if(ismy_bl){
			playerName_str = ladderGame_scr.myName_str;
			playerRating_str = ladderGame_scr.myRatio_int.ToString();
			persLeague_t2d = (Texture2D)Resources.Load("pictures/leagueImage/"+global.userLeague_int, typeof(Texture2D));
			persFlag_t2d = (Texture2D)Resources.Load("pictures/more/countriesflags/"+global.userCountry_str, typeof(Texture2D));
			playerCountry_str = global.userCountry_str;
			
			curPlayerInfo_rect = myPlayerInfoFon_rect;
		}
		else{
			playerName_str = ladderGame_scr.opName_str;
			playerRating_str = ladderGame_scr.opRatio_int.ToString();
			persLeague_t2d = (Texture2D)Resources.Load("pictures/leagueImage/"+ladderGame_scr.opLeague_int, typeof(Texture2D));
			persFlag_t2d = (Texture2D)Resources.Load("pictures/more/countriesflags/"+ladderGame_scr.opCountry_str, typeof(Texture2D));
			playerCountry_str = ladderGame_scr.opCountry_str;
			
			curPlayerInfo_rect = opPlayerInfoFon_rect;
		}
		
		// The base font is 3% of screen height. Names over 8 characters shrink by
		// 1/(1+(length-8)*0.117). For a 12-character name at 1080 px height, 32.4 * 0.681 ≈ 22.1,
		// which becomes 22 once OnGUI casts it.
		tSize_fl = Screen.height*0.03f;
		if(playerName_str != null && playerName_str.Length > 8){
			float s1 = 1/(1f+(playerName_str.Length-8)*0.117f);
			tSize_fl = tSize_fl*s1;
		}
		
		// Every click resets the hold time and alpha, so clicking again restarts the card's full
		// display time.
		timeToStay_fl = 1.8f;
		color1_clr.a = 0.6f;
		isPersInfoShow_bl = true;
	}
	//-------------------------------------------------------------
	private void checkHeroClick_func(){
		Vector3 curPos_v3 = Input.mousePosition;
		Vector2 sysMousePos_v2 = Camera.main.ScreenToWorldPoint(curPos_v3);
		// Input.mousePosition counts y from the bottom of the screen and GUI rects count from the
		// top. For example, y = 100 on a 1080 px screen becomes 980 before the rect test.
		Vector2 mousePos_v2 = new Vector2(Input.mousePosition.x, Screen.height-Input.mousePosition.y);
		
		// Clicks are ignored while the description popup or the ladder game's skill panel is open.
		// One's own area is tested first, so where the two areas overlap, one's own card wins.
		if(Input.GetMouseButtonDown(0) && !isSkDiscrShow_bl && !ladderGame_scr.isShowSkillPan_bl){
			if(myPersClickArea_rect.Contains(mousePos_v2)){
				showInfo_func(true);
			}
			else if(opPersClickArea_rect.Contains(mousePos_v2)){
				showInfo_func(false);
			}
		}
	}
}
