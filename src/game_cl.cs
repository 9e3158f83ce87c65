/*
 * Resolves one combat round between two units by lowering health in the two stored parameter sets.
 * calcRaundRes_func first recomputes four damage values from the current attack and shield. It
 * then applies the value chosen by whose turn it is and who won the round, and class 2 gets a
 * random extra hit.
 */
using UnityEngine;


public class game_cl
{
    public global.unitParam_struct myParam;
    public global.unitParam_struct opParam;

    int myPersType_int;
    int opPersType_int;

    float myCAttackForce_fl;
    float opCAttackForce_fl;

    float myAttackForce_fl;
    float opAttackForce_fl;

    public game_cl(global.unitParam_struct myParam, global.unitParam_struct opParam, int myCl_int, int opCl_int)
    {
        this.myParam = myParam;
        this.opParam = opParam;
        myPersType_int = myCl_int;
        opPersType_int = opCl_int;
    }

    /// <summary>
    /// Damage is attack times (1 - opposing shield). Normal hits are scaled 1.5 for a class 0
    /// attacker. Counter hits (C) are scaled by the target's class: 1.5 for class 0, 0.5 for class
    /// 1, and 1 for class 2. Example: attack 10 against shield 0.2 gives 8, 12 or 4. Classes
    /// outside 0 to 2 keep the previous value.
    /// </summary>
    void calcRaudUron_func()
    {
        float a_mp = myParam.attack;
        float a_op = opParam.attack;

        float s_mp = myParam.shield;
        float s_op = opParam.shield;

        float critUMult_fl = 1.5f;

        if (myPersType_int == 0)
        {
            myAttackForce_fl = critUMult_fl * a_mp * (1 - s_op);
        }


        if (myPersType_int == 1 || myPersType_int == 2)
        {
            myAttackForce_fl = a_mp * (1 - s_op);

        }

        if (opPersType_int == 0)
        {
            opAttackForce_fl = critUMult_fl * a_op * (1 - s_mp);

        }

        if (opPersType_int == 1 || opPersType_int == 2)
        {

            opAttackForce_fl = a_op * (1 - s_mp);
        }

        if (opPersType_int == 2)
        {
            myCAttackForce_fl = a_mp * (1 - s_op);
        }

        if (opPersType_int == 0)
        {
            myCAttackForce_fl = a_mp * (1 - s_op) * critUMult_fl;
        }

        if (opPersType_int == 1)
        {
            myCAttackForce_fl = a_mp * (1 - s_op) * 0.5f;
        }

        if (myPersType_int == 2)
        {
            opCAttackForce_fl = a_op * (1 - s_mp);
        }

        if (myPersType_int == 0)
        {
            opCAttackForce_fl = a_op * (1 - s_mp) * critUMult_fl;
        }

        if (myPersType_int == 1)
        {
            opCAttackForce_fl = a_op * (1 - s_mp) * 0.5f;
        }

    }


    public void calcRaundRes_func(int whoIsWinner_int, bool isMyTurn_bl)
    {
        // Drawn on every call, so the class 2 extra hit fires when it is 0, about half the time.
        int rand1_int = global.random2.Next(0, 2);

        calcRaudUron_func();

        // Winner 3 changes nothing. On my turn, winner 1 lands my hit and winner 2 lets the
        // opponent counter; on the opponent's turn the roles are reversed.
        if (whoIsWinner_int == 3)
        {
        }

        else if (isMyTurn_bl == true && whoIsWinner_int == 1)
        {  
           opParam.health -= myAttackForce_fl;
        }

        else if (isMyTurn_bl == true && whoIsWinner_int == 2)
        {
            myParam.health -= opCAttackForce_fl;

            if (myPersType_int == 2 && rand1_int == 0)
            {
                // Extra hit worth 1.65 times my plain damage, for example 13.2 for attack 10
                // against shield 0.2.
                opParam.health -= 1.65f * (myParam.attack * (1 - opParam.shield));
            }
        }

        else if (isMyTurn_bl == false && whoIsWinner_int == 2)
        {
             myParam.health -= opAttackForce_fl;
        }

        else if (isMyTurn_bl == false && whoIsWinner_int == 1)
         {
            opParam.health -= myCAttackForce_fl;

            if (opPersType_int == 2 && rand1_int == 0)
            {
                myParam.health -= 1.65f * (opParam.attack * (1 - myParam.shield));
            }
        }
    }


}
