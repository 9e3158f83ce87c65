/*
 * Simulates many matches between unit types type1 and type2 and logs each type's rounded win
 * percentage and the average rounds per match. statCollect_func repeats allGameSim_func
 * gameCount_int times; each run builds a fresh game through startPar_func, then plays rounds with
 * a random winner, alternating first player, until either health reaches zero. Win counters and
 * raundsCount keep accumulating across calls.
 */
using UnityEngine;
using System;

public class compIm
{
	public int type1;
	public int type2;
	public int gameCount_int;
	public int type1Won_int;
	public int type2Won_int;
	global.unitParam_struct p1Param;
	global.unitParam_struct p2Param;
	int[] p1SkIndexes_int;
	int[] p2SkIndexes_int;
	skills[] pl1Skills;
	skills[] pl2Skills;
	int whoFirst_int;
	int raundWinner_int;
	game_cl theGame;
	public int winner_int;
	int raundsCount;

	System.Random random = new System.Random();

	public compIm()
	{
	}




	public void statCollect_func()
	{
		 
		for (int i=0; i<gameCount_int; i++)
		{
			allGameSim_func();
		}

		float type1WinPercentage = (float)type1Won_int / (float)gameCount_int;
		type1WinPercentage = Mathf.Round (type1WinPercentage*100);
		float type2WinPercentage = (float)type2Won_int / (float)gameCount_int;
		type2WinPercentage = Mathf.Round (type2WinPercentage*100);
		// The average uses integer division and truncates, e.g. 250 rounds over 100 games logs 2.
		Debug.Log (type1WinPercentage+"% "+ type2WinPercentage+"% "+raundsCount/gameCount_int);
	}





	void allGameSim_func()
	{
		startPar_func ();

		while (theGame.myParam.health > 0f && theGame.opParam.health > 0f) {
			// The upper bound is exclusive, so the round winner is 1 or 2.
			raundWinner_int = random.Next (1, 3);

			bool firstPlUserAll_bool;

			if (whoFirst_int == 0) {
				firstPlUserAll_bool = true;
			} else {
				firstPlUserAll_bool = false;
			}
			theGame.calcRaundRes_func (raundWinner_int, firstPlUserAll_bool);
			if (whoFirst_int == 0) {
				whoFirst_int = 1;
			} else {
				whoFirst_int = 0;
			}
			raundsCount++;
		}


			// On equal health neither counter grows, and winner_int keeps its previous value.
			if (theGame.myParam.health > theGame.opParam.health) {
				winner_int = 1;
				type1Won_int++;
			} else if (theGame.myParam.health != theGame.opParam.health) {
				winner_int = 2;
				type2Won_int++;
			}
	
	}



	void startPar_func ()
	{
		whoFirst_int = global.getRandomNumber_func (0, 1);
		p1Param = global.getStartParam (type1);
		p2Param = global.getStartParam (type2);
		theGame = new game_cl (p1Param, p2Param, type1, type2);
	}
}
