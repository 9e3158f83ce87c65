/*
 * Runs a timed arithmetic quiz drawn with Unity's immediate-mode GUI. startMe_func loads the
 * player's stored best streak from SQL Server, then generates a random expression with four
 * numeric answer buttons. A click locks in a choice and updates the streak, and after a 1.5-second
 * coroutine the next question is generated with difficulty equal to the streak plus one.
 * finishME_func stops any pending question and writes the best streak back when it was beaten. The
 * generator and OnGUI share result, rightAnsw, vartv_int and vydelNumb_int, so a question must be
 * generated before showQuest_bl lets drawing start.
 */
using UnityEngine;
using System.Collections;
using System.Data.SqlClient;

public class gamebeforegame : MonoBehaviour {

    /// <summary>
    /// Slot indices in the order generateEqu_func fills distractors, produced by
    /// randomQuestOrder_func.
    /// </summary>
    int[] rnummb_int = new int[4];
    int level=1;
    /// <summary>
    /// Index of the button the player clicked, or -1 while the current question is still
    /// unanswered; any value other than -1 blocks further clicks and swaps the expression for the
    /// verdict text.
    /// </summary>
    int vydelNumb_int = -1;
    /// <summary>
    /// Slot 0..3 that holds the correct value in vartv_int.
    /// </summary>
    int rightAnsw = -1;
    #region rects
    Rect mainGameFon_rect;
    Rect mainText_rect;
    Rect equetionStr_rect;
    Rect nowCountTxt_rect;
    Rect recordCountTxt_rect;
    Rect[] answBut_rect;
    Rect[] answSvechBut_rect;

    
   
    
    
    #endregion
    #region textures
    Texture2D mainGameFon_t2d;
    Texture2D but_t2d;
    Texture2D greenLight_t2d;
    Texture2D redLight_t2d;
    #endregion
    #region strings
    int[] vartv_int;
    string[] varOtv_str;
    string resPrimer_str;
    float primerTextSize_fl;
    /// <summary>
    /// Kept so finishME_func can stop the pending delay and no question appears after the session
    /// ends.
    /// </summary>
    IEnumerator nextQuestDelay_IE;
    #endregion
    string mainText_str;
    string recordsTxt_str;
    string right_str;
    string notright_str;

    int curRightAnsw_int;//верно отвеченые подряд вопросы

    bool showQuest_bl = false;
    /// <summary>
    /// Best streak reached in this session, copied into myRecord_int once it exceeds the stored
    /// record.
    /// </summary>
    int newRecord_int;
    /// <summary>
    /// Set once the stored record is beaten; finishME_func writes to the database only when it is
    /// true.
    /// </summary>
    bool writeindb;
    /// <summary>
    /// Value of the generated expression, built step by step as numbers are drawn.
    /// </summary>
    int result;
    int myRecord_int;
	
	void Awake () {
		init_func ();
	}//Awake()
	
	void Update () {
	
	}//Update()
    void init_func()
    {
        answBut_rect=new Rect[4];
        answSvechBut_rect=new Rect[4];
        varOtv_str = new string[4];
        vartv_int = new int[4];
        // Indices 1 to 4 of the shared text table supply the heading, record caption and the right
        // and wrong verdicts.
        mainText_str = language_scr.additionalTxt2_str[1];
        recordsTxt_str = language_scr.additionalTxt2_str[2];
        right_str = language_scr.additionalTxt2_str[3];
        notright_str = language_scr.additionalTxt2_str[4];

        mainGameFon_rect = global.createRect_func(-0.238f, 0.266f, 0.481f, 0.359f);
        mainText_rect = global.createRectLeft_func(0.019f,0.018f,0.444f,0.087f);
        equetionStr_rect = global.createRectLeft_func(0.019f,0.110f,0.444f,0.045f);
        nowCountTxt_rect = global.createRectLeft_func(0.194f,0.210f,0.082f,0.040f);
        recordCountTxt_rect = global.createRectLeft_func(0.019f,0.307f,0.444f,0.087f);

        for (int i = 0; i < 2;i++)
        {
            // Buttons 0 and 1 form the left column and buttons 2 and 3 the right column, with rows
            // at 0.17 and 0.248.
            answBut_rect[i] = global.createRectLeft_func(0.036f,0.17f+(0.078f*i),0.184f,0.047f);
            answBut_rect[i + 2] = global.createRectLeft_func(0.258f, 0.17f + (0.078f * i), 0.184f, 0.047f);

            // Each highlight rect is 0.006 larger on each side than its button, so the coloured
            // light shows as a frame around it.
            answSvechBut_rect[i] = global.createRectLeft_func(0.030f,0.164f + (0.078f * i),0.196f,0.0600f);
            answSvechBut_rect[i+2] = global.createRectLeft_func(0.252f,0.164f + (0.078f * i),0.196f,0.0600f);
        }
        
        mainGameFon_t2d = Resources.Load("pictures/mgames/gamebefgame/fon") as Texture2D;
        but_t2d = Resources.Load("pictures/mgames/gamebefgame/but1") as Texture2D;
        greenLight_t2d = Resources.Load("pictures/mgames/gamebefgame/svech1") as Texture2D;
        redLight_t2d = Resources.Load("pictures/mgames/gamebefgame/svech2") as Texture2D;

    }//init_func

    void OnGUI()
    {
        if (showQuest_bl)
        {
            drawTheGame_func();
        }
    }//OnGUI
    void drawTheGame_func()
    {
        // Depth 1 is set before drawing and reset to 0 afterwards.
        GUI.depth = 1;
        GUI.DrawTexture(mainGameFon_rect,mainGameFon_t2d);
        // Rects drawn inside this group are relative to the background rect, which is why the
        // button rects use small offsets.
        GUI.BeginGroup(mainGameFon_rect);
        for(int i=0;i<4;i++)
        {
            // The lit frame is drawn before the button texture so it sits behind the button: green
            // when the chosen slot is rightAnsw, red otherwise.
            if (i == vydelNumb_int)
            {
                if (vydelNumb_int == rightAnsw)
                {
                    GUI.DrawTexture(answSvechBut_rect[i],greenLight_t2d);
                }
                else
                {
                    GUI.DrawTexture(answSvechBut_rect[i],redLight_t2d);
                }
                
            }
            GUI.DrawTexture(answBut_rect[i],but_t2d);
            
            GUI.skin = global.ordbut_skin;
            GUI.color = Color.white;
            if (GUI.Button(answBut_rect[i], GUIContent.none))
            {
                // Only the first click on a question counts; later clicks are ignored until
                // startNeqQuest_func resets the selection to -1.
                if (vydelNumb_int == -1)
                {
                    vydelNumb_int = i;
                    if (vydelNumb_int == rightAnsw)
                    {
                        // A correct answer extends the streak and records it as the session best,
                        // because the streak only grows until a miss resets it to 0.
                        curRightAnsw_int += 1;
                        newRecord_int = curRightAnsw_int;
                    }
                    else
                    {
                        curRightAnsw_int = 0;
                    }
                    nextQuestDelay_IE = questDelay(1.5f);
                    StartCoroutine(nextQuestDelay_IE);
                }
            }
        }
        #region text
        GUI.skin = global.nadp4_skin;
        GUI.contentColor = global.color26_clr;
        GUI.skin.label.fontSize = (int)global.textSize10_fl;
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.Label(mainText_rect, mainText_str);
        GUI.Label(nowCountTxt_rect,curRightAnsw_int.ToString());
        GUI.Label(recordCountTxt_rect,recordsTxt_str+myRecord_int.ToString());
        if (vydelNumb_int == -1)
        {
            GUI.contentColor = Color.white;
            GUI.skin.label.fontSize = (int)primerTextSize_fl;
            GUI.Label(equetionStr_rect,resPrimer_str);
        }
        else
        {
            if (vydelNumb_int == rightAnsw)
            {
                GUI.contentColor = global.color18_clr;
                GUI.skin.label.fontSize = (int)global.textSize10_fl;
                GUI.Label(equetionStr_rect,right_str);
            }
            else
            {
                GUI.contentColor = global.color19_clr;
                GUI.skin.label.fontSize = (int)global.textSize10_fl;
                GUI.Label(equetionStr_rect, notright_str);
            }
            
        }
        // Answer numbers are drawn as labels on top of the invisible buttons, each centred in its
        // button rect.
        for (int r = 0; r < 4;r++ )
        {
            GUI.contentColor = Color.white;
            GUI.skin.label.fontSize = (int)global.textSize10_fl;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.Label(answBut_rect[r],vartv_int[r].ToString());
        }
        
        #endregion


        GUI.EndGroup();
        GUI.depth = 0;
    }//drawTheGame_func
    public void startMe_func()
    {
        global.isGamePreGameIsGoing_bl = true;
        // The stored record must be loaded before startNeqQuest_func compares against it, and
        // newRecord_int is zeroed so that comparison does not fire on the first question.
        readRecord_func();
        writeindb = false;
        newRecord_int = 0;
        curRightAnsw_int = 0;
        startNeqQuest_func(1);
        showQuest_bl = true;
    }//startMe_func
    public void finishME_func()
    {
        global.isGamePreGameIsGoing_bl = false;
        if (nextQuestDelay_IE != null)
        {
            StopCoroutine(nextQuestDelay_IE); // no next question after the session ends
        }
        if (newRecord_int > myRecord_int)
        {
            writeindb = true;
            myRecord_int = newRecord_int;
        }
        if (writeindb == true)
        {
            wrireRecord_func(myRecord_int);
        }
        showQuest_bl = false;
    }//finishMe_func
    IEnumerator questDelay(float sec)
    {
        yield return new WaitForSeconds(sec);
        // Difficulty is the streak plus one, so a miss drops back to level 1; after three correct
        // answers in a row the level is 4.
        startNeqQuest_func(curRightAnsw_int+1);
    }//questDelay
    void startNeqQuest_func(int number)
    {
        // The record is raised when the next question starts; finishME_func raises it for the final
        // answer.
        if ((newRecord_int > myRecord_int))
        {
            writeindb = true;
            myRecord_int = newRecord_int;
        }
        resPrimer_str = generateEqu_func(number);
        vydelNumb_int = -1;
    }//startNeqQuest_func
    /// <summary>
    /// level is capped at 30. With level 4, ordinary operands come from Next(1,16), giving 1..15,
    /// and multiplication operands from Next(1,4), giving 1..3.
    /// </summary>
    string generateEqu_func(int level)
    {
        string equetion = string.Empty;
        int[] nums;
        string[] signs;
        int[] skob ;
        int skobcount = 0;
        int maxCountOFNumsInEqu = 5;
        
        // Next's upper bound is exclusive, so an expression has 2 to 4 numbers.
        int countofnumbers = global.random2.Next(2,maxCountOFNumsInEqu);
        nums = new int[countofnumbers];
        signs = new string[countofnumbers-1];
        skob = new int[countofnumbers-1];
        if (level > 30)
        {
            level = 30;
        }
        
        // result is evaluated strictly left to right. For 3 + 2 * 4 it gives (3+2)*4 = 20, and the
        // brackets added below make the printed text match that order.
        for (int i = 0; i < countofnumbers; i++)
        {
            nums[i] = global.random2.Next(1, level*4);
            if (i == 0)
            {
                result = nums[i];
            }
            else
            {
                

                skob[i-1] = 0;
                signs[i - 1] = getNextSgn_func(level);

                if (signs[i - 1] == "+")
                {
                    result += nums[i];
                } 
                if (signs[i - 1] == "-")
                {
                    result -= nums[i];
                }
                if (signs[i - 1] == "*")
                {
                    // A factor is redrawn from the smaller range. When * is the first sign, the
                    // first operand is redrawn as well and result restarts as their product.
                    nums[i] = global.random2.Next(1,level); 
                    if (i == 1)
                    {
                        nums[i-1] = global.random2.Next(1,level);
                        result = nums[i-1] * nums[i];
                    }
                    else
                    {
                        result *= nums[i];
                    }
                    
                    if (i > 1)
                    {
                        // A * that follows + or - needs the earlier sum closed in brackets: skob
                        // marks where ")" goes and skobcount opening brackets are put at the
                        // front.
                        if ((signs[i - 2] == "+") || (signs[i - 2] == "-"))
                        {
                            skob[i - 1] = 1;
                            skobcount++;
                        }
                    }
                }
                
            }
        }

        for (int i = 0; i < skobcount;i++ )
        {
            equetion += "(";
            
        }

        // skob[i] == 1 puts ")" right after nums[i], just before the * sign, producing for example
        // "( 3 + 2 )* 4 =?".
        for (int i = 0; i < countofnumbers; i++)
        {
            equetion += " "+nums[i].ToString()+" ";
            if (i != (countofnumbers - 1))
            {
                if (skob[i] == 1)
                {
                    equetion += ")";
                }
                equetion += signs[i];
            }
        }
        equetion += "=?";

        // Long expressions get a smaller font. A 32-character string divides the base size by 1 +
        // 10*0.03 = 1.3.
        if (equetion.Length > 23)
        {
            primerTextSize_fl = global.textSize10_fl / (1 + ((equetion.Length-22)*0.03f));
        }
        else
        {
            primerTextSize_fl = global.textSize10_fl;
        }

        // Distractors fall within 10 + result/2 of the answer. For result 20 that is min 0 and max
        // 40; for result -30 it is max -35 and min -25, so the bounds are swapped.
        int max = result+(10+result/2);
        int min = result - (10 + result / 2);
        
        randomQuestOrder_func();
        for (int i = 0; i < 4; i++)
        {
            if (min > max)
            {
                vartv_int[rnummb_int[i]] = global.random2.Next(max,min);
            }
            else
            {
                vartv_int[rnummb_int[i]] = global.random2.Next(min,max);
            }
            if (vartv_int[rnummb_int[i]] == result)
            {
                // A distractor equal to the answer is pushed up by at least 1, so it can no longer
                // equal result.
                vartv_int[rnummb_int[i]] += global.random2.Next(1, Mathf.Max(2, Mathf.Abs(max)));
            }
        }
        // The correct slot is chosen after the distractors are written and overwrites one of them.
        rightAnsw = global.random2.Next(0, 4);
        vartv_int[rightAnsw] = result;
        return equetion;
    }//generateEqu_func

    string getNextSgn_func(int level)
    {
        string mathSgn = string.Empty;
        // About 60% of draws give + or - with equal chance, and the other 40% give *.
        float chance = global.random2.Next(0, 100);
        float direct = global.random2.Next(0, 2);
        if (chance < 60)
        {
            if (direct == 0)
            {
                mathSgn = "+";
            }
            if (direct == 1)
            {
                mathSgn = "-";
            }
            
        }
        else
        {
            mathSgn = "*";
        }
        return mathSgn;
    }
    int randVar_func(int k, int diap1, int diap2)
    {
        int rn;
        if (diap2 > diap1)
        {
            rn = global.random2.Next(diap1, diap2);
        }
        else
        {
            rn = global.random2.Next(diap2, diap1);
        }
        if (rn == result)
        {
            rn = randVar_func(k, diap1, diap2);
        }
        else
        {
            for (int i = 0; i < k; i++)
            {
                if (rn == vartv_int[i])
                {
                    rn = randVar_func(k, diap1, diap2);
                    break;
                }
            }
        }
        return rn;
    }//RandVar_func

    void randomQuestOrder_func()
    {
        for (int i = 0; i < 4; i++)
        {
            // k is drawn from a range that shrinks by one each step. Any k matching an index
            // already taken is moved to a higher one; for example, after 2 and then 0, a draw of 0
            // becomes 2 and then 3.
            int k = global.random2.Next(0, 4 - i);
            for (int j = 0; j < i; j++)
            {
                for (int j1 = i - 1; j1 >= 0; j1--)
                {
                    if (k == rnummb_int[j1])
                    {
                        k = 3 - (i - (j + 1));
                        break;
                    }
                }
            }
            rnummb_int[i] = k;
        }
    }//randomQuestOrder_func
    void readRecord_func()
    {
        SqlConnection SQLconn = new SqlConnection(global.usersDBconn_str);
		SqlCommand SQLcommand = new SqlCommand("SELECT pregamerec FROM users_table WHERE id = @id", SQLconn);
		// The user id is passed as text.
		SQLcommand.Parameters.AddWithValue("@id", global.userId_int.ToString());
		try {
		SQLconn.Open();
		// The scalar is cast to int. If opening, querying or casting throws, the empty catch
		// leaves myRecord_int at its previous value.
		myRecord_int = (int)SQLcommand.ExecuteScalar();
        } catch {
		} finally {
		SQLconn.Close();
    }
    }
    /// <summary>
    /// Opens its own connection, and closes it whether the execute succeeds or not.
    /// </summary>
    void wrireRecord_func(int numb)
    {
        SqlConnection SQLconn = new SqlConnection(global.usersDBconn_str);
        SqlCommand SQLcommand = new SqlCommand("UPDATE users_table SET pregamerec = @rec WHERE id = @id", SQLconn);
        SQLcommand.Parameters.AddWithValue("@rec", numb);
        SQLcommand.Parameters.AddWithValue("@id", global.userId_int.ToString());
       
       
        try {
        SQLconn.Open();
        // Any exception from the update is swallowed, so the in-memory record stays raised even if
        // the write did not happen.
        SQLcommand.ExecuteNonQuery();
        } catch {
        } finally {
        SQLconn.Close();
        }

    }//wrireRecord_func

}//class gamebeforegame
