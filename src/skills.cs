/*
 * Builds skill objects whose settings are picked by a numeric skill id in the constructor, then
 * applies each skill's effects by writing static fields on ladderGame_scr and datagame_cl, partly
 * from values read from MainMenu_scr. Every effect method compares skillIndex_int against fixed
 * ids, so only the block for this skill runs and the caller decides at which point of a move each
 * kind of effect fires. Skills 130001 and 150002 keep a streak: triggEffect_func raises
 * naberSkillCount_int and marks the move, and workSkill_func resets the count unless that mark was
 * set, so the trigger must run before workSkill_func in the same move. A second class, swipe_cl,
 * turns short touch swipes into a value in the static skillPanOpenClose_int.
 */
using UnityEngine;
using System.Collections.Generic;
using Random=System.Random;

/// <summary>
/// One skill's settings and effects; a fresh object is configured entirely by the id given to the
/// constructor.
/// </summary>
public class skills {

	/// <summary>
	/// Filled from language_scr by getSkillNameAndDiscr_func; stays null for an id no block
	/// matches.
	/// </summary>
	public string showSkillName_str;
	public string discription_str;
	/// <summary>
	/// Every skill given 4 here also gets a usedInQuest_int list and is handled by questBust_func,
	/// and no other skill gets a list.
	/// </summary>
	public int skType_int;
	/// <summary>
	/// Only changed in this class by workSkill_func for 130001, which sets it false.
	/// </summary>
	public bool isSkillActive_bl;
	/// <summary>
	/// Set true only for 230001, the one id specSkillBefore_func acts on.
	/// </summary>
	public bool isUseBefore_bl;
	/// <summary>
	/// Set true only for 220002 and 340001, the ids specSkillAfter_func acts on.
	/// </summary>
	public bool isUseAfter_bl;
	public bool isSkillUsed_bl;

	/// <summary>
	/// Only some skills set this; those copy it into moveCountAct_int, the rest leave it 0.
	/// </summary>
	public int permMoveCountAct_int;
	/// <summary>
	/// Read here by workSkill_func for 130001 and 260001; 150001 derives it from the round count.
	/// </summary>
	public int moveCountAct_int;
	public int coolDownMoves_int;
	
	/// <summary>
	/// Values 0, 1 or 2 are stored per skill; skills that never assign it keep 0 in both fields.
	/// </summary>
	public skillTrigger whenItWork_st;
	public struct skillTrigger{
		public int isAttack ;
		public int isWinner;
	}
	
	/// <summary>
	/// Selects which constructor block and which effect branches apply.
	/// </summary>
	public int skillIndex_int;
	/// <summary>
	/// Null for every skill whose block does not create it.
	/// </summary>
	public List<int> usedInQuest_int;
	

	/// <summary>
	/// True only for 130001 at construction; triggEffect_func clears it when the streak reaches
	/// naberBefSrabCount_int.
	/// </summary>
	public bool isSkillNaber_bl;
	/// <summary>
	/// Streak counter for 130001, 150002 and 240001; for 240001 only triggEffect_func changes it
	/// after construction, so it keeps growing across moves.
	/// </summary>
	public int naberSkillCount_int;
    /// <summary>
    /// Marks that triggEffect_func ran since the last workSkill_func, so that workSkill_func keeps
    /// the streak instead of zeroing it.
    /// </summary>
    private bool isNumbWorkOnThisMove_bl;
	/// <summary>
	/// Streak length 130001 needs; set to 4 in the constructor.
	/// </summary>
	public int naberBefSrabCount_int;
	
	
	//constructor
	public skills(int skillIndexx_int){
		
		// The id checks are separate ifs rather than else-ifs, but the ids differ so at most one
		// block runs; an unknown id leaves every field at its default. The number passed to
		// getSkillNameAndDiscr_func is an index into the language tables, not the skill id.
		skillIndex_int = skillIndexx_int;

		// DOUBLE-DRAIN ****************************************************************************FIRST****
		if(skillIndex_int == 110001){
			skType_int = 2;
			getSkillNameAndDiscr_func( 1 ) ;
			
			moveCountAct_int = 3;
			coolDownMoves_int = 2;
			whenItWork_st.isAttack = 1;
			whenItWork_st.isWinner = 1;
		}
		
		
		
		// QUEST-CHANGE ****************************************************************************SECOND****
		if(skillIndex_int == 110002){
			
			getSkillNameAndDiscr_func( 3 ) ;
			
			skType_int = 4;
			usedInQuest_int = new List<int>(){1, 2};	
			coolDownMoves_int = 0;
		}
		
		


		// ADD-HEALTH ****************************************************************************THIRD****
		if(skillIndex_int == 110003){
			skType_int = 1;
			getSkillNameAndDiscr_func( 2 ) ;
			
			moveCountAct_int = 4;
			coolDownMoves_int = 4;
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 1;
		}
		
		
		// DEFENCE-BUST ****************************************************************************FORTH****
		if(skillIndex_int == 120001){
			skType_int = 1;
			getSkillNameAndDiscr_func( 9 ) ;
			
			moveCountAct_int = 5;
			coolDownMoves_int = 8;
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 0;
		}
		
		
		
		// TWO-ANSWER ****************************************************************************FIFTH****
		if(skillIndex_int == 110005){
			
			skType_int = 4;
			usedInQuest_int = new List<int>(){1};
			
			getSkillNameAndDiscr_func( 4 ) ;
			coolDownMoves_int = 2;
		}
		
		// DOUBLE-BUST ****************************************************************************SIXTH****
		if(skillIndex_int == 110004){
			skType_int = 2;
			getSkillNameAndDiscr_func( 0 ) ;
			
			moveCountAct_int = 3;
			coolDownMoves_int = 2;
	
			whenItWork_st.isAttack = 1;
			whenItWork_st.isWinner = 2;
		}
		
		// DOUBLE-BUST-ALOWAYS-WIN ****************************************************************************SEVEN****
		if(skillIndex_int == 130001){						
			
			// Streak starts empty and needs 4 triggers; see triggEffect_func and workSkill_func.
			isSkillNaber_bl =true;
			naberSkillCount_int = 0;
			naberBefSrabCount_int = 4;
			
			skType_int = 2;
			getSkillNameAndDiscr_func( 5 ) ;
			moveCountAct_int = 10;
			coolDownMoves_int = 8;
			
			whenItWork_st.isAttack = 0;//dontCare
			whenItWork_st.isWinner = 1;
		}
		
		
		// ADD-ENERGY ****************************************************************************EIGHT****
		if(skillIndex_int == 130002){
			skType_int = 1;
			getSkillNameAndDiscr_func( 8 ) ;
			moveCountAct_int = 3;			
			coolDownMoves_int = 8;
			
			whenItWork_st.isAttack = 0;//dontCare
			whenItWork_st.isWinner = 0;
		}
		
		
		
		// TWO-QUEST ****************************************************************************NINE****
		if(skillIndex_int == 140001){
			skType_int = 1;
			getSkillNameAndDiscr_func( 7 ) ;			
			moveCountAct_int = 9;
			coolDownMoves_int = 6;		
			
			whenItWork_st.isAttack = 2;
			whenItWork_st.isWinner = 0;
		}
		

		
		// CHANGE_LUZER_BUST ****************************************************************************TEN****
		if(skillIndex_int == 150001){
			
			skType_int = 2;
			getSkillNameAndDiscr_func( 6 ) ;
			
			// Taken once from global.gameRounds_int when the skill is built, e.g. 5 rounds gives
			// 10; later changes to the round count do not reach this skill.
			moveCountAct_int = global.gameRounds_int*2;
			coolDownMoves_int = 8;
			
			whenItWork_st.isAttack = 2;
			whenItWork_st.isWinner = 1;
		}
		
		// HEALTH-BUST ****************************************************************************ELEVEN****
		if(skillIndex_int == 150002){
			
			naberSkillCount_int =0;
			skType_int = 1;
			getSkillNameAndDiscr_func( 10 ) ;
			moveCountAct_int = 5;
			coolDownMoves_int = 8;
			
			whenItWork_st.isAttack = 1;
			whenItWork_st.isWinner = 1;
		}


		// ANTI-UROUN_BUST ****************************************************************************TWELVE****
		if(skillIndex_int == 160001){
			skType_int = 1;
			getSkillNameAndDiscr_func( 11 ) ;
			moveCountAct_int = 4;
			coolDownMoves_int = 8;
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 1;
		}



		// DOUBLE-QUEST ****************************************************************************THIRTEEN****
		if(skillIndex_int == 210001){
			
			skType_int = 4;
			// Same quest list values pattern as the other type-4 skills, here four entries.
			usedInQuest_int = new List<int>(){1, 
												2,
												4,
												5};	
			
			getSkillNameAndDiscr_func( 12 ) ;
			coolDownMoves_int = 0;
			coolDownMoves_int = 0;
		}
		
		// DOUBLE-BUST-NO-TURNCH ****************************************************************************FOURTEEN****
		if(skillIndex_int == 210002){
			skType_int = 1;
			getSkillNameAndDiscr_func( 13 ) ;
			
			moveCountAct_int = 4;
			coolDownMoves_int = 4;			
					
			whenItWork_st.isAttack = 1;
			whenItWork_st.isWinner = 2;
		}



		// AVERAGE-BUST-WIN ****************************************************************************FIFTEENTH****
		if(skillIndex_int == 210003){
			skType_int = 1;
			getSkillNameAndDiscr_func( 14 ) ;
			
			moveCountAct_int = 4;
			coolDownMoves_int = 4;			
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 0;
		}
		
		

		// TWO-QUESTION ****************************************************************************SIXTEENTH****
		if(skillIndex_int == 220001){
			
			skType_int = 4;
			usedInQuest_int = new List<int>(){1};
			
			getSkillNameAndDiscr_func( 15 ) ;
			coolDownMoves_int = 0;
		}
		
		

		// CHANGE_LUZER_P_BUST ****************************************************************************SEVENTEENTH****
		if(skillIndex_int == 210004){
			
			skType_int = 2;
			getSkillNameAndDiscr_func( 16 ) ;
			
			moveCountAct_int = 4;
			coolDownMoves_int = 2;
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 2;
		}
		
		// TEMPORARY-RET_P-BUST_AFTuvad-READY ****************************************************************************EIGHTEENTH****
		if(skillIndex_int == 220002){
			skType_int = 1;
			getSkillNameAndDiscr_func( 17 ) ;
			
			// Makes this skill one of the two handled by specSkillAfter_func.
			isUseAfter_bl = true;
			
			moveCountAct_int = 3;
			coolDownMoves_int = 4;			
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 0;
		}


		// RETURN_UROUN_BUST ****************************************************************************NINETEEN****
		if(skillIndex_int == 230001){		
			skType_int = 1;
			getSkillNameAndDiscr_func( 18 ) ;
			
			// Makes this skill the one handled by specSkillBefore_func.
			isUseBefore_bl = true;
			
			moveCountAct_int = 6;
			coolDownMoves_int = 8;			
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 0;
			
		}
		

		
		// ADD-UROUN_BUST ****************************************************************************TWENTY****
		if(skillIndex_int == 230002){
			skType_int = 1;
			getSkillNameAndDiscr_func( 19 ) ;
			
			moveCountAct_int = 5;
			coolDownMoves_int = 6;			
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 0;
		}
	


		// HOT-FEEL
		if(skillIndex_int == 240001){
			skType_int = 1;
			naberSkillCount_int =0;
			getSkillNameAndDiscr_func( 20 ) ;			
			moveCountAct_int = 6;
			coolDownMoves_int = 8;			
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 0;
			
		}
		
		

		
		
		
		// FRIEND-NINJA-TRY-TO-CHEAT ****************************************************************************FRIEND-LESTENER****
		if(skillIndex_int == 250001){
			skType_int = 3;
			getSkillNameAndDiscr_func( 21 ) ;

			moveCountAct_int = 0;
			coolDownMoves_int = 8;			
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 0;
		}
		
		
		
		
		
		// DEVIDER_BUST ****************************************************************************FIFTY-ONE****
		if(skillIndex_int == 260001){
			skType_int = 1;
			getSkillNameAndDiscr_func( 22 ) ;
			moveCountAct_int = 3;
			coolDownMoves_int = 8;			
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 1;
		}
		
		


		
		// HOT-FEEL-REVENGE
		if(skillIndex_int == 240002){
			skType_int = 3;
			getSkillNameAndDiscr_func( 23 ) ;
			moveCountAct_int = 1;
			coolDownMoves_int = 4;			
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 0;
		}



		// NINJA_pers_app
		if(skillIndex_int == 310001){
			skType_int = 3;			
			getSkillNameAndDiscr_func( 24 ) ;
									
			permMoveCountAct_int = 1;
			// These later skills keep the move count in permMoveCountAct_int as well and copy it
			// into the working counter.
			moveCountAct_int = permMoveCountAct_int;
			
			coolDownMoves_int = 2;	
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 0;
			
		}

		// VARIABLE_QUEST
		if(skillIndex_int == 310002){
			skType_int = 4;			
			getSkillNameAndDiscr_func( 25 ) ;
			
			usedInQuest_int = new List<int>(){2};
			
			coolDownMoves_int = 2;
		}


		//UNBANIT_SELF
		if(skillIndex_int == 310003){
			skType_int = 1;
			getSkillNameAndDiscr_func( 26 ) ;
			permMoveCountAct_int = 4;
			moveCountAct_int = permMoveCountAct_int;
			coolDownMoves_int = 4;
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 2;
		}
		


		
		//FRIEND-QUEST
		if(skillIndex_int == 320001){
			skType_int = 4;
			getSkillNameAndDiscr_func( 27 ) ;
			usedInQuest_int = new List<int>(){2};
			coolDownMoves_int = 0;
		}


		// TEACHER_pers_app
		if(skillIndex_int == 310004){
			skType_int = 2;
			getSkillNameAndDiscr_func( 28 ) ;			
			
			permMoveCountAct_int = 5;
			moveCountAct_int = permMoveCountAct_int;			
			coolDownMoves_int = 2;
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 2;
		}
		



		//USE-UNBANITOR-FOR-OTHER-ATTACK
		if(skillIndex_int == 340001){
			skType_int = 1;
			getSkillNameAndDiscr_func( 29 ) ;	
			isUseAfter_bl = true;		
			permMoveCountAct_int = 5;
			moveCountAct_int = permMoveCountAct_int;
			coolDownMoves_int = 8;			
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 2;
		}
		
		
		
		

		

		//WHO-SAU-QUESTION
		if(skillIndex_int == 330001){
			skType_int = 3;
			getSkillNameAndDiscr_func( 30 ) ;
			
			permMoveCountAct_int = 0;
			moveCountAct_int = permMoveCountAct_int;	
			
			coolDownMoves_int = 4;	
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 0;
		}


		// TEACHER-EYE
		if(skillIndex_int == 310005){
			skType_int = 3;
			getSkillNameAndDiscr_func( 31 ) ;		
			
			coolDownMoves_int = 2;
		}
		
		//SELF-BUST
		if(skillIndex_int == 330002){
			skType_int = 2;
			getSkillNameAndDiscr_func( 32 ) ;	
					
			// The largest move count of any skill here.
			permMoveCountAct_int = 100;
			moveCountAct_int = permMoveCountAct_int;	
			
			coolDownMoves_int = 4;	
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 2;
		}
		
		
		//WHO-SUITBLE
		if(skillIndex_int == 330003){
			skType_int = 3;
			getSkillNameAndDiscr_func( 33 ) ;			
			permMoveCountAct_int = 0;
			moveCountAct_int = permMoveCountAct_int;	
			
			coolDownMoves_int = 4;	
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 0;
		}
		
		// QUEST_BUST_VARIABLES_EXPIRED
		if(skillIndex_int == 360001){
			skType_int = 3;
			getSkillNameAndDiscr_func( 34 ) ;
			permMoveCountAct_int = 0;
			moveCountAct_int = permMoveCountAct_int;
			coolDownMoves_int = 2;
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 0;
		}

		//KILL-SMART-BUST
		if(skillIndex_int == 350001){
			skType_int = 1;
			getSkillNameAndDiscr_func( 35 ) ;		
			permMoveCountAct_int = 4;
			moveCountAct_int = permMoveCountAct_int;				
			coolDownMoves_int = 8;	
			
			whenItWork_st.isAttack = 0;
			whenItWork_st.isWinner = 0;
		}
		
	}//constructor

	//set skill name and description
	void getSkillNameAndDiscr_func(int numb){
		// Both language tables are indexed with the same number, so name and description stay
		// paired; an index past their end throws.
		showSkillName_str = language_scr.skillsNames_str[numb];
		
		discription_str = language_scr.skillDiscr_str[numb];
	}

	
	
	
	/// <summary>
	/// Only 260001 does anything here: it sets timeDevider_fl to 0.5.
	/// </summary>
	public void tempEffect_func () {	
		if(skillIndex_int == 260001){
			Debug.Log("Temp eff");
			ladderGame_scr.timeDevider_fl =0.5f;//TIMEDEVIDER	
		}
	}
	
	/// <summary>
	/// Handles exactly the six skills configured with type 4; every other id leaves the game state
	/// untouched.
	/// </summary>
	public void questBust_func () {					
		
		//two elements for quest
		if(skillIndex_int == 110005){
			
			ladderGame_scr.twoAnsw_bl = true;
		}
		
		
		//change quest
		if(skillIndex_int == 110002){
		
			ladderGame_scr.changeQuest_bl = true;
		}
		

		//add time for answer
		if(skillIndex_int == 210001){
			// Adds rather than assigns, so two uses give 40 extra.
			ladderGame_scr.additionTime_int += 20;
			
		}

		//fifty-fifty Quest
		if(skillIndex_int == 220001){
			ladderGame_scr.fiftFift_bl = true;
		}

		if(skillIndex_int == 320001){
			// Assigns a fixed value, so repeated use does not stack.
			datagame_cl.myAnswAc_fl = 3.0f;
		}

		if(skillIndex_int == 310002){
			datagame_cl.firstCharOpenBoost_bl = true;
		}
		
	}	


	/// <summary>
	/// Immediate effects for most type-3 skills, applied in one call without waiting for a trigger.
	/// </summary>
	public void momentBust_func () {	
		if(skillIndex_int == 250001){			
			// Adds a quarter of the missing health, e.g. max 100 and current 60 add 10 to the
			// buster; a turn change is then forced.
			ladderGame_scr.myHealthBuster_fl += (MainMenu_scr.health_fl - ladderGame_scr.myHealth_fl)*0.25f;
			ladderGame_scr.immTurnChange_bl = true;
		}
		
		//LaddDer-Destroy
		if(skillIndex_int == 240002) {
	        ladderGame_scr.isDestBust_bl = true; 
		}
		
		if(skillIndex_int == 310001) {
			// The damage is stored in opHelathDamage_fl before it is taken off, e.g. attack 20
			// stores and subtracts 10; isDamage_bl marks that damage happened.
			ladderGame_scr.opHelathDamage_fl = MainMenu_scr.attack_fl*0.5f;
			ladderGame_scr.opHealth_fl -= ladderGame_scr.opHelathDamage_fl;
			ladderGame_scr.isDamage_bl = true;
		}
		
		if(skillIndex_int == 330001) {
			// Same pattern at 1.15 times attack, e.g. attack 20 deals 23.
			ladderGame_scr.opHelathDamage_fl = MainMenu_scr.attack_fl*1.15f;
			ladderGame_scr.opHealth_fl -= ladderGame_scr.opHelathDamage_fl;
			ladderGame_scr.isDamage_bl = true;
		}
		
		if(skillIndex_int == 330003) {
			// Sets the opponent cooldown to 5 and raises a flag so other code applies the change.
			ladderGame_scr.opCoolDownCh_int = 5;
			ladderGame_scr.isCoolDownChanged = true;
		}
		
		if(skillIndex_int == 310005) {
			ladderGame_scr.isShowPrinudVybCat_bl = true;
		}

	}
	
	/// <summary>
	/// Per-move upkeep; for the streak skills it must run after triggEffect_func in the same move
	/// or the streak is lost.
	/// </summary>
	public void workSkill_func () {		
		
		if(skillIndex_int == 130001) {
			
			// No trigger since the last call means the streak broke, so the count restarts;
			// otherwise the mark is consumed for the next move.
			if(!isNumbWorkOnThisMove_bl){
				naberSkillCount_int = 0;
			}else{
				isNumbWorkOnThisMove_bl = false;
			}			
			
			
			// 130001 shuts off when remaining moves plus streak cannot reach the threshold, e.g.
			// moveCountAct_int 2 and count 1 give 3 < 4, so the skill is deactivated and its moves
			// zeroed.
			if((moveCountAct_int + naberSkillCount_int) < naberBefSrabCount_int){	
			 	isSkillActive_bl = false;
			 	moveCountAct_int = 0;
			}
		}

		
		if(skillIndex_int == 150002) {
			
			// Same streak reset as 130001, without any deactivation rule.
			if(!isNumbWorkOnThisMove_bl){
				naberSkillCount_int = 0;
			}else{
				isNumbWorkOnThisMove_bl = false;
			}			
			
			
		}
		
						
		if(skillIndex_int == 260001) {
			// The divider flag is raised only while moves remain.
			if(moveCountAct_int>0){
				ladderGame_scr.isDeviderWork_bl = true;

			}
		}

		
		
		
	}


	public void specSkillBefore_func () {		

		// 230001 freezes skills and this player's buster before the move is resolved.
		if(skillIndex_int == 230001){
			ladderGame_scr.skillsIsFrozen_bl = true;
			ladderGame_scr.myBusterFrozen_bl = true;

		}
	
	
	}


	public void specSkillAfter_func () {		
		
		if(skillIndex_int == 220002){
			// Health at or below zero gets enough after-buster to end at 1, e.g. health -7 adds 8
			// and health 0 adds 1; positive health adds nothing.
			if(ladderGame_scr.myHealth_fl <= 0){
				ladderGame_scr.myAfterHealthBuster_fl += 
							Mathf.Abs (ladderGame_scr.myHealth_fl) + 1f;//+health befor zero
			}
		}

	 	if(skillIndex_int == 340001){		
			// Lowers the opponent after-buster by 30 percent of raundUroun_fl, e.g. 50 lowers it
			// by 15.
			ladderGame_scr.myOpAfterHealtheBust_fl -= ladderGame_scr.raundUroun_fl*0.3f;
		}
		
		
		
	
	
	}

	
	/// <summary>
	/// Effects applied when the skill's trigger conditions are met; only the branch for this id
	/// runs.
	/// </summary>
	public void triggEffect_func() {
		
		if(skillIndex_int == 110004){
			// Zeroing, not reducing, so any opponent attack bonus built up earlier is dropped.
			ladderGame_scr.myOpAttackBuster_fl = 0f; 
		}
			
		if(skillIndex_int == 110001){
			ladderGame_scr.myAttackBuster_fl +=0.4f; 
		}
		
		
		if(skillIndex_int == 110003){
			ladderGame_scr.myOpShieldBuster_fl = 0f; 
		}

		
		// Each trigger extends the streak and marks the move so workSkill_func keeps it.
		if(skillIndex_int == 130001){	
			naberSkillCount_int++;	
			isNumbWorkOnThisMove_bl = true;
		
			
			// Equality means the reward fires once, on the fourth trigger; the attack buster is
			// assigned 4.0, replacing any earlier additions.
			if(naberSkillCount_int == naberBefSrabCount_int){
				isSkillNaber_bl = false;
		 		ladderGame_scr.myCAwizz_fl = 1f;
				ladderGame_scr.myNinDouble_fl = 1f;
				ladderGame_scr.myAttackBuster_fl = 4.0f;	

			}
		}
		
		
			
		if(skillIndex_int == 140001){
			// Takes 3 percent of the opponent's initial health, e.g. 200 gives -6 on the buster.
			ladderGame_scr.myOpHealtheBuster_fl += -ladderGame_scr.opInitHealth_fl*0.03f; 
		}

	

		
		if(skillIndex_int == 150001) {		
			ladderGame_scr.myAttackBuster_fl +=2.0f;			
			ladderGame_scr.myCAwizz_fl = 1f;
		}
		
		if(skillIndex_int == 130002){
			ladderGame_scr.isMyTurnChange_bl = false;
			
			// Next(0, 2) returns 0 or 1, so the opponent attack bonus is cleared on about half the
			// triggers.
			int rand2 = global.random2.Next(0, 2);//0, 1
			if(rand2 == 0){
				ladderGame_scr.myOpAttackBuster_fl = 0f;		
			}
		}	
		
	

		if(skillIndex_int == 120001) {
			ladderGame_scr.myShieldBuster_fl = 0f;
			// Own shield buster is dropped and three times the base shield goes to attack, e.g.
			// shield 5 adds 15.
			ladderGame_scr.myAttackBuster_fl += (MainMenu_scr.shield_fl*3 );
		}
		

		if(skillIndex_int == 150002) {	
			naberSkillCount_int++;
			isNumbWorkOnThisMove_bl = true;
			
			// Bonus grows with the streak: the first trigger adds 0, the second 0.2, the third
			// 0.4.
			ladderGame_scr.myAttackBuster_fl += 0.2f * (naberSkillCount_int -1);
			ladderGame_scr.isMyTurnChange_bl = false;
		}
		

		if(skillIndex_int == 160001) {
			ladderGame_scr.myUronBuster_fl += 0.5f;
		}


		if(skillIndex_int == 210002) {
			ladderGame_scr.isMyTurnChange_bl = false;
		}

		
		
		if(skillIndex_int == 210003) {		
			ladderGame_scr.myAttackBuster_fl += 0.15f;
			ladderGame_scr.myShieldBuster_fl += 0.3f;		

		}


		if(skillIndex_int == 210004) {		
			ladderGame_scr.myCoolDawn_int -= 4;
		}


 		if(skillIndex_int == 230002) {		
			ladderGame_scr.myAttackBuster_fl -= 0.2f;
			ladderGame_scr.myShieldBuster_fl += 1.1f;
		}


		
		// Counts 1 to 4 clear the opponent's busters and counts from 5 on clear this player's; the
		// turn is kept at counts 1 to 3 and 5, and not kept by this code at 4 or from 6 on.
		if(skillIndex_int == 240001) {	

			naberSkillCount_int++;	


			if(naberSkillCount_int <= 4){
				ladderGame_scr.myOpAttackBuster_fl = 0f;
				ladderGame_scr.myOpShieldBuster_fl = 0f;

			}else{
				ladderGame_scr.myAttackBuster_fl = 0f;	
				ladderGame_scr.myShieldBuster_fl = 0f;
				
				if(naberSkillCount_int<6){
					ladderGame_scr.isMyTurnChange_bl = false;
				}
			}

			if(naberSkillCount_int < 4){
				ladderGame_scr.isMyTurnChange_bl = false;
			}
		}

		if(skillIndex_int == 260001) {
			
			// 1 against a ninja opponent when it is not this player's turn, 3 otherwise.
			if(ladderGame_scr.opPersType_str == "ninja" && !ladderGame_scr.isMyTurn_bl){
				ladderGame_scr.myAttackBuster_fl += 1;
			}else{
				ladderGame_scr.myAttackBuster_fl += 3f;
			}
		}

		if(skillIndex_int == 310003) {		
			ladderGame_scr.myOpAttackBuster_fl -= 0.25f;
		}
		
		if(skillIndex_int == 310004) {		
			ladderGame_scr.myAttackBuster_fl = 0f;
			ladderGame_scr.myOpAttackBuster_fl = 0f;
			ladderGame_scr.isMyTurnChange_bl = false;
			
			// Steps the move number back and flags the round as changed so other code reacts.
			ladderGame_scr.moveNumber_int--;
			ladderGame_scr.isRaundChanged_bl = true;
		}

		if(skillIndex_int == 330002) {			
			ladderGame_scr.myOpAttackBuster_fl = 0f;
		}
		
		// Keeps the turn and clears the opponent attack bonus.
		if(skillIndex_int == 350001){
			ladderGame_scr.isMyTurnChange_bl = false;
			ladderGame_scr.myOpAttackBuster_fl = 0f;
		}
		
	}//ActionSkill



	/// <summary>
	/// Only 110003 restores myShieldKillPerm_fl to 1 here.
	/// </summary>
	public void clearPermEff_func () {

		if(skillIndex_int == 110003){
			ladderGame_scr.myShieldKillPerm_fl = 1;			
		}
	}
	
	
	
}

/// <summary>
/// Reads touches every frame and turns quick swipes into a panel state in skillPanOpenClose_int;
/// all touches share one set of start fields, so the latest Began sets the start for any Ended.
/// </summary>
public class swipe_cl : MonoBehaviour {
    /// <summary>
    /// Starts at -1; an upward swipe sets 3, a downward one sets 1 or 2 by start area; nothing here
    /// puts it back.
    /// </summary>
    public static int skillPanOpenClose_int = -1; 
	
	private float fingerStartTime;    
    
    private Vector2 fingerStartPos = Vector2.zero;    
    private Vector2 fingPos_v2;
	
    private bool isSwipe;   
    /// <summary>
    /// Left and right top quarters in GUI coordinates, where y grows downward; sizes come from the
    /// screen size when the component is created.
    /// </summary>
    private Rect rectMySkill_rect = new Rect(0, 0,                                    Screen.width/2, Screen.height/2);
    private Rect rectOpSkill_rect = new Rect(Screen.width/2, 0,                                    Screen.width/2, Screen.height/2);

	void Start(){		
	}

	
    /// <summary>
    /// Integer division happens first, e.g. a height of 1090 gives 54 pixels.
    /// </summary>
    private float minSwipeDist    = Screen.height/20;
    private float maxSwipeTime    = 0.5f;
    private string swipeDir       = string.Empty;

	void OnGUI(){		
	}	

    void Update() {
        if(Input.touchCount > 0){
            foreach(Touch touch in Input.touches){
                switch(touch.phase){
                case TouchPhase.Began :
                    isSwipe        = true;
                    fingerStartTime = Time.time;
                    fingerStartPos  = touch.position;                    
                    // Touch y counts from the bottom, so it is flipped to match the GUI-space
                    // rectangles.
                    fingPos_v2 = new Vector2(fingerStartPos.x, Screen.height - fingerStartPos.y);
                    break;

                case TouchPhase.Canceled :
                    isSwipe = false;
                    break;
                
                case TouchPhase.Ended :
            
                    float gestureTime = Time.time - fingerStartTime;
                    float gestureDist = (touch.position - fingerStartPos).magnitude;                    
            
                    // A swipe needs a start that was not cancelled, under 0.5 s and longer than
                    // the minimum distance.
                    if(isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist){
                        Vector2 direction = touch.position - fingerStartPos;
                        Vector2 swipeType = Vector2.zero;
                        
                        // The larger axis wins; equal lengths count as vertical.
                        if(Mathf.Abs(direction.x) > Mathf.Abs(direction.y)){
                            swipeType = Vector2.right * Mathf.Sign(direction.x);
                        }else{
                            swipeType = Vector2.up * Mathf.Sign(direction.y);
                        }
                        
                        if(swipeType.x != 0.0f){
                            if(swipeType.x > 0.0f){
                                swipeDir = "Right";
                            }else{
                                swipeDir = "Left";
                            }
                        }

                        if(swipeType.y != 0.0f){
                            if(swipeType.y > 0.0f){
                                swipeDir = "Up";
								skillPanOpenClose_int = 3;//full
                            }else{
                                swipeDir = "Down";
								// A downward swipe from the lower half of the screen matches
								// neither rectangle and leaves the value unchanged.
								if(rectMySkill_rect.Contains(fingPos_v2)){
									skillPanOpenClose_int = 1;
								}							
								
								if(rectOpSkill_rect.Contains(fingPos_v2)){
									skillPanOpenClose_int = 2;
								}
							}
                        }
                    }
                    break;
                }
            }
        }
    }
}
