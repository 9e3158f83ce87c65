using UnityEngine;
using System.Collections;
using System;
using System.Data.SqlClient;

public class datagame_cl : Photon.MonoBehaviour
{   
	public static bool isGameGoing_bl=false; // игра идет...
	public static int engId_int;
	public static String theQuestion_str; // вопрос	
    public static int rightAnswer_int; // правильный ответ
	public static bool weHaveQuestion_bl=false;
	public static bool questionStart_bl=false;
	private System.Random random = new System.Random();	
	private int questCount_int; // количество вопросов в БД
	private int questNumb_int; // порядковый номер рандомного вопроса
	
	
    private GUISkin textSkin_sk; // скин
    public static GUISkin butSkin_sk;
	
	private Rect okButRect_rect;
	private Texture2D okBut_t2d; // картинка кнопки ОК!
	private Texture2D okButActive_t2d; // активная картинка кнопки ОК!
	
	private Rect answPlace_rect;
	private Texture2D answPlace_t2d; // картинка поля даты	
	
	private Rect[] clavDig_rect; // положение цифр клавиатуры
	private Rect delPict_rect; // положение картинки кнопки удалить	
	private Texture2D digTexture_t2d; // картинка кнопки цифры
	private Texture2D delTexture_t2d; // картинка кнопки удаления
	private Texture2D delPict_t2d; // картинка знака удаления	
	
	private Rect answPlaceInp_Rect; // позиция ответа (дата) внутри поля
	private Rect rAnswTextPl_Rect; // позиция поля текста правильного ответа	
	private Rect rAnswNumbTex_Rect; // позиция поля цифр правильного ответа
	public static float answPlTSize_fl; // размер текста ответов и ответа
	public static float timesTsz_fl; // размер текста времени
	public static float tochnTsz_fl; // размер текста точности
	
	private Rect rightAnswField_rect; // положение поля правильного ответа
	private Texture2D rAnswField_t2d; // картинка поля правильного ответа	
	
	
	
	private Rect myAnswField_rect; // положение поля ответов меня
	private Rect opAnswerField_rect; // положение поля ответов оппонента
	private Texture2D myAnswField_t2d; // картинка поля ответа
	private Texture2D opAnswField_t2d; // картинка поля ответа
	private Rect myTimePlace_rect; // положение времени меня
	private Rect opTimePlace_rect; // положение времени соперника
	private Rect myAnswPlace_rect; // положение ответов меня
	private Rect opAnswPlace_rect; // положение ответов соперника
	private Texture2D timeAnswPlace_t2d; // картинка поля ответа ++++++++++++++++++++++++++++	
	private Rect myAnswTxt_rect; // положение проницания меня
	private Rect opAnswTxt_rect; // положение проницания соперника
	private Rect myTimeTxt_rect; // положение времени меня
	private Rect opTimeTxt_rect; // положение времени соперника	
	
	private Rect myPriz_rect; // положение иконки приза меня
	private Rect opPriz_rect; // положение иконки приза соперника
	private Texture2D priz_t2d; // иконка приза	
	
	private Rect myTochnText_rect; // положение точности меня
	private Rect opTochnText_rect; // положение точности соперника
	private String myToch_str; // точность мой
	private String opToch_str; // точность соперника

	private float okButTSize_fl; // размер текста кнопки ОК!
	
	public static Color mainColor_clr; // основной цвет текста
	public static Color answerColor_clr; // цвет текста ответа
	
	private String rAnswTxt_str; // текст правильного ответа
	private String timeTxt_str; // текст слова время
	
	private String myanswer_str; // ответ относительно игрока
	private String myanswerShow_str; // ответ для показа на экране относительно игрока

	public static bool isMeAnswer_bl=false;
	public static bool isOpAnswer_bl=false;
	
	private bool isMefinishAnsw_bl=false;
	private bool isbutActive_bl=false;

	private float myAnsw_fl; // ответ игрока
	public static float opAnsw_fl; // ответ соперника

	private float myTime_fl; // время игрока
	public static float opTime_fl; // время соперника
	
	private float myErr_fl; // погрешность игрока
	private float opErr_fl; // погрешность соперника
	
	private float myAnswT_fl; // процент угадывания игрока
	private float opAnswT_fl; // процент угадывания соперника

	private int  whoIsWinner_int; // кто победитель
	private String whowon_str; // победитель

	public static float startTime_fl; // точка старта вопроса
	
	private float curTime_fl; // точка текущая
	
	private int timeToShow_int;
	private String myTimeToShow_str;
	public static String opTimeToShow_str;
	
	private bool weSpendAllTime_bl=false;
	public static bool opSpendAllTime_bl=false;

	public static float myAnswAc_fl;
	public static float opAnswAc_fl;
	public static bool firstCharOpenBoost_bl=false;
	public static bool isOpShow_bl=false; // показывать ли колхудца оп


	private bool isblink_bl;
	private bool isShowLight_bl;
	private float blink_time;
	private int blinkNumber_int;
	private Rect[] WinLight_rect=new Rect[2];
	private Texture2D[] WinLight_t2d=new Texture2D[2];
	private float blink_range=0.7f;
	private float timeToThink_fl;
    public static bool isShowRightAnswer_bl = false;
	
	private bool botiswork_bl=false;
	private float botRes_fl;
	private float botAnsw_fl;
	private int timeToThink=12;
 
	
	// Use this for initialization
	void Start () 
	{
        init_func();
	}
    void Update()
    {                
        if (isGameGoing_bl)
        {            
            ladderGame_scr.isMiniGameGoing_bl = true;
			// A new question is drawn only once both sides report the sync, or once only our side
			// does when the opponent is a bot. The flags are cleared first so that the question is
			// drawn only once.
			if((syncme_cl.isMeDateSync_bl && syncme_cl.isOpDateSync_bl) ||
			ladderGame_scr.isPlayWithBot_bl && syncme_cl.isMeDateSync_bl){
				syncme_cl.isMeDateSync_bl=false;
				syncme_cl.isOpDateSync_bl=false;
				choiceQuest_func();
			}
			
			if(questionStart_bl){
				
				// The bot is started once per round. botiswork_bl is reset only in
				// startTheGame_func.
				if(ladderGame_scr.isPlayWithBot_bl && botiswork_bl==false){botiswork_bl=true;botWork_func();}
                                
                
                
					if(global.soundClockTurnOn_bl==false && global.isSoundOff_bl==false){ladderGame_scr.clock_as.Play();global.soundClockTurnOn_bl=true;}
                curTime_fl = Time.time; // текущее время
                // The countdown is the base think time plus the bonus seconds, minus the time
                // since the question started. The cast to int truncates toward zero.
                timeToShow_int = (int)(timeToThink_fl + ladderGame_scr.additionTime_int - (curTime_fl - startTime_fl)); // показываемое время
				ladderGame_scr.timeToShow_int = timeToShow_int;
                // When time runs out the answer is sent automatically. questionStart_bl is cleared
                // first so that this branch and the countdown do not run again.
                if (curTime_fl - startTime_fl > timeToThink_fl + ladderGame_scr.additionTime_int)
                {
                    // отправить ответ
					questionStart_bl=false;
					weSpendAllTime_bl=true;
					sendMyAnswer_func();
                }
				
			}else{
				ladderGame_scr.isMiniGameGoing_bl = false;
			}
			
			
			
			// Results are computed once both answers are in, whether from the network, the bot
			// coroutine or ourselves. Both flags are then cleared so calcRes_func runs only once.
			if(isMeAnswer_bl==true && isOpAnswer_bl==true){
					calcRes_func(); // подсчет результатов
					isMeAnswer_bl=false;
					isOpAnswer_bl=false;					
			}
			if (firstCharOpenBoost_bl)
            {
                firstCharOpenBoost_bl = false;
                openFirstChar(); 
            }
        } // if (isGameGoing_bl)
        
    }
    private void init_func()
    {
        // задаем размер массиву +
        clavDig_rect = new Rect[11];
		
		// текст из языкового пакета
		rAnswTxt_str = language_scr.gametext_str[46];
		timeTxt_str = language_scr.gametext_str[47];

		// скины
        textSkin_sk = Resources.Load<GUISkin>("skins/nadp2_skin");
        butSkin_sk = Resources.Load<GUISkin>("skins/skillbut_skin");
		
        // размеры текста
		okButTSize_fl = Screen.height * 0.04f;
		answPlTSize_fl = Screen.height * 0.029f;
		timesTsz_fl = Screen.height * 0.023f;
		tochnTsz_fl = Screen.height * 0.018f;
		
		
		// цвета
		mainColor_clr=new Color32(39,32,22,255); // основной цвет текста
		answerColor_clr=new Color32(31,22,24,255); // цвет текста ответа
		
		// вычисление координат
		float halfOfScreen_fl=Screen.width/2;
		
		// кнопка ок!
		okButRect_rect=global.createRect_func(0.156f/2,0.719f,0.143f,0.069f);
		// поле ответов
		answPlace_rect=global.createRect_func(-0.224f,0.719f,0.286f,0.069f);
		// картинка удалить
		delPict_rect=global.createRect_func(0.105f,0.836f,0.0896f,0.0313f);
		// поле ответа внутри
		answPlaceInp_Rect=global.createRect_func(-0.140f,0.733f,0.185f,0.0448f);
		
		
		// поле правильного ответа
		rightAnswField_rect=global.createRect_func(-0.167f,0.69f,0.3354f,0.103f);
		// поле текста правильного ответа
		rAnswTextPl_Rect=global.createRect_func(-0.158f,0.705f,0.316f,0.035f);
		// поле цифр правильного ответа
		rAnswNumbTex_Rect=global.createRect_func(-0.158f,0.740f,0.316f,0.035f);
		
		
		// поля ответов боковые
		myAnswField_rect=new Rect(- Screen.height * 0.034f,Screen.height * 0.786f,
		Screen.height * 0.576f,Screen.height * 0.121f);
		opAnswerField_rect=new Rect(Screen.width - Screen.height * 0.542f,Screen.height * 0.880f,
		Screen.height * 0.576f,Screen.height * 0.121f);		
		// поля ответов и времени
		myAnswPlace_rect=new Rect(Screen.height * 0.193f,Screen.height * 0.818f,
		Screen.height * 0.175f,Screen.height * 0.045f);
		opAnswPlace_rect=new Rect(Screen.width - Screen.height*0.369f,Screen.height * 0.910f,
		Screen.height * 0.175f,Screen.height * 0.045f);	
		myTimePlace_rect=new Rect(-Screen.height * 0.0078f,Screen.height * 0.818f,
		Screen.height * 0.175f,Screen.height * 0.045f);
		opTimePlace_rect=new Rect(Screen.width - Screen.height * 0.167f,Screen.height * 0.910f,
		Screen.height * 0.175f,Screen.height * 0.045f);	
		// поля ответов и времени надписей
		myAnswTxt_rect=new Rect(Screen.height*0.216f,Screen.height*0.822f,
		Screen.height*0.135f,Screen.height*0.036f);
		opAnswTxt_rect=new Rect(Screen.width - Screen.height * 0.347f,Screen.height * 0.916f,
		Screen.height * 0.135f,Screen.height * 0.036f);		
		myTimeTxt_rect=new Rect(Screen.height * 0.0125f,Screen.height*0.826f,
		Screen.height*0.14f,Screen.height*0.028f);
		opTimeTxt_rect=new Rect(Screen.width - Screen.height * 0.152f,Screen.height * 0.920f,
		Screen.height * 0.14f,Screen.height * 0.028f);
		// поля иконок победителя
		myPriz_rect=new Rect(Screen.height*0.4969f,Screen.height*0.8198f,
		Screen.height*0.0214f,Screen.height*0.0214f);
		opPriz_rect=new Rect(Screen.width - Screen.height * 0.5146f,Screen.height * 0.9130f,
		Screen.height * 0.0214f,Screen.height * 0.0214f);
		
		
		// позиции мерцающих подложек
		WinLight_rect[0]=new Rect(0.0f,Screen.height*0.7698f,Screen.height*0.5625f, Screen.height*0.1453f);
		WinLight_rect[1]=new Rect(Screen.width - Screen.height*0.5625f,Screen.height*0.8625f,Screen.height*0.5708f, Screen.height*0.1452f);
		
		// позиции надписей фактора точности
		myTochnText_rect=new Rect(Screen.height*0.4266f,Screen.height*0.8203f,Screen.height*0.065f,Screen.height*0.0266f);
		opTochnText_rect=new Rect(Screen.width-Screen.height*0.4896f,Screen.height*0.9135f,Screen.height*0.065f,Screen.height*0.0266f);
		
        // позиции цифровых кнопок
		int shagX_int=0;
		int shagY_int=0;
        // There are eleven keys in a 4-key top row, with the delete key at index 4 placed
        // separately. After it the column resets to 0 and the row moves down one.
        for (int i = 0; i < 11; i++)
        {
			 // если рисуем кнопку с удалением - 1_й клак.
			 if(i==4){
				  clavDig_rect[i]=global.createRect_func(0.079f,0.818f,0.143f,0.068f);
				  shagY_int=1;shagX_int=-1;
			 }else{
				  clavDig_rect[i]=global.createRect_func(-0.224f+0.076f*shagX_int,0.818f+0.076f*shagY_int,0.068f,0.068f);
			 }
			 shagX_int++; 
        }			
		
        // картинки
		okBut_t2d=Resources.Load<Texture2D>("pictures/mgames/datagame/okbut");
		okButActive_t2d=Resources.Load<Texture2D>("pictures/mgames/datagame/okbutact");
        answPlace_t2d=Resources.Load<Texture2D>("pictures/mgames/datagame/answplace");
        digTexture_t2d=Resources.Load<Texture2D>("pictures/mgames/datagame/digbut");
        delTexture_t2d=Resources.Load<Texture2D>("pictures/mgames/datagame/delbut");
        delPict_t2d=Resources.Load<Texture2D>("pictures/mgames/datagame/delpict");
		rAnswField_t2d=Resources.Load<Texture2D>("pictures/mgames/datagame/ranswfield");
		timeAnswPlace_t2d=Resources.Load<Texture2D>("pictures/mgames/datagame/taplace");
		priz_t2d=Resources.Load<Texture2D>("pictures/mgames/datagame/priz");
        
        
    }
	
	private void botWork_func(){
		float errorWideBot_fl;
		if(rightAnswer_int>1){
			// The bot's error is a random part of the right answer, divided by its digit count
			// plus 2.2 times the bot level. A stronger bot therefore lands closer. For right=1000,
			// a draw of 600 and level 1, the error is 400/6.2, about 64.5.
			errorWideBot_fl = 
			(rightAnswer_int-global.random2.Next(1,rightAnswer_int))/(rightAnswer_int.ToString().Length + 2.2f*ladderGame_scr.botlevel_int);
		}else{
			errorWideBot_fl=0f;
		}
		
		int shag_int=global.random2.Next(0,2);
		// Four-digit answers are never overshot, so the bot only goes below them. The result is
		// truncated to an int.
		if(shag_int==0 && rightAnswer_int.ToString().Length!=4){
			botAnsw_fl=(int)(rightAnswer_int+errorWideBot_fl);
		}else{
			botAnsw_fl=(int)(rightAnswer_int-errorWideBot_fl);
		}
		// The bot's delay is also used as its reported answer time in the tie-break.
		botRes_fl=(float)global.botThinkTime_func(global.datGameTimeToThink_fl,ladderGame_scr.botlevel_int,2);
		
		StartCoroutine(botDelay_ie(botRes_fl));
	}
	/// <summary>
	/// After the delay the bot's answer is placed in the same static fields that a network
	/// opponent's answer fills.
	/// </summary>
	IEnumerator botDelay_ie(float delay){
		yield return new WaitForSeconds(delay);
		opAnsw_fl=botAnsw_fl;
		opTime_fl=botRes_fl;
		isOpAnswer_bl=true;
	}
    public void startTheGame_func()
    {
		// The think time is the shared base multiplied by the ladder's divider, and the bonus
		// seconds are added on top elsewhere.
		timeToThink_fl=global.datGameTimeToThink_fl*ladderGame_scr.timeDevider_fl;
		isShowRightAnswer_bl = false;
        isGameGoing_bl = true;
		firstCharOpenBoost_bl=false; // открытие первого же символа
		myAnswAc_fl=1;
		opAnswAc_fl=1;
		weHaveQuestion_bl=false;		
		questionStart_bl=false;
		myanswer_str=String.Empty; // отвеь в коде
		myanswerShow_str=String.Empty; // ответ для показа на экране
		isMeAnswer_bl=false;
		isOpAnswer_bl=false;
		weSpendAllTime_bl=false;
		opSpendAllTime_bl=false;
		isMefinishAnsw_bl=false;
		isOpShow_bl=false;
		isbutActive_bl=true;
		isblink_bl=false;
		blink_time=0;
		isShowLight_bl=false;
		blinkNumber_int=3;
		botiswork_bl=false;
		global.soundClockTurnOn_bl=false;
		
		// вызвать синхронизацию на вопрос
		syncme_cl synchme_cs=gameObject.AddComponent<syncme_cl>();
		synchme_cs.sync("date");
    }
    void OnGUI()
    {
        // The question and keypad are drawn only after the question RPC has arrived.
        if (isGameGoing_bl && weHaveQuestion_bl){
            drawQuest_func();
        }
        if (isShowRightAnswer_bl)
        {
            drawResults_func();
        }
    }
	
    void choiceQuest_func()
    {
        // Only the master client picks the question, and the RPC sends it to everyone, itself
        // included, so both players see the same row.
        if (!PhotonNetwork.isMasterClient)
        {
            return;
        }        
        getQuestCount_func();
        randQuestNumb_func();
        if (!getEngData_func(questNumb_int))
        {
            return; // a question that could not be read is not sent
        }
        photonView.RPC("sendDataQuestion_RPC", PhotonTargets.All, engId_int,rightAnswer_int,theQuestion_str);       
    }
    void getQuestCount_func()
    {
        // сколько всего вопросов в БД
        SqlConnection dbConnection = new SqlConnection(global.questDBconn_str);
        SqlCommand dbcmd = new SqlCommand("SELECT COUNT(id) FROM quest2_eng", dbConnection);
        try
        {
            dbConnection.Open();
            // Any database error is swallowed, which leaves the earlier count in place.
            questCount_int = (int)dbcmd.ExecuteScalar();
        }
        catch
        {            
            
        }
        finally
        {
            dbConnection.Close();
        }        
    }
    void randQuestNumb_func()
    {
        // избираемый вопрос (1-й столбец в бд)
        questNumb_int = random.Next(1, questCount_int+1);
    }
    bool getEngData_func(int number_int)
    {
        SqlConnection dbConnection = new SqlConnection(global.questDBconn_str);
        // The question is picked by its row position ordered by id, not by the id itself, so gaps
        // in the ids do not matter.
        SqlCommand dbcmd = new SqlCommand("SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY id ASC) "+
                                          "AS rownumber, * FROM quest2_eng) AS hey WHERE rownumber = @rownumber", dbConnection);
        dbcmd.Parameters.AddWithValue("@rownumber", number_int);
        try
        {
            dbConnection.Open();
            SqlDataReader reader = dbcmd.ExecuteReader();
            reader.Read();
            engId_int = (int)reader["id"];            
            theQuestion_str = reader["question"].ToString();
            rightAnswer_int = (int)reader["rightanswer"];          
			return true;
        }
        catch
        {            
            return false;
        }
        finally
        {
            dbConnection.Close();
        }

    }
    void openFirstChar()
    {
        // This boost puts the first digit of the right answer into the input and restarts the
        // timer. It discards anything already typed.
        myanswer_str = rightAnswer_int.ToString().Substring(0,1);
        myanswerShow_str = myanswer_str;
		startTime_fl = Time.time;
		timeToShow_int=(int)timeToThink_fl;
    }
    void drawQuest_func()
    {
        // Вопрос
        GUI.skin = textSkin_sk;
        GUI.skin.label.fontSize = (int)System.Math.Floor(ladderGame_scr.mgMainQuestTSize_fl);
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.contentColor = Color.black;        
        GUI.Label(ladderGame_scr.mgMainQuest_Rect, theQuestion_str);
        // если мы леще не дали ответ клавиатура, ОК!
        if (isMefinishAnsw_bl == false)
        {
            // кнопка ок!
			GUI.skin = butSkin_sk;
			GUI.skin.button.normal.background = okBut_t2d;
			GUI.skin.button.active.background = okButActive_t2d;
			GUI.contentColor=Color.white;
			// isbutActive_bl blocks a second send from repeated clicks. It is reset only when a
			// new game starts.
			if(GUI.Button(okButRect_rect,GUIContent.none) && isbutActive_bl){				
				isbutActive_bl=false;
				sendMyAnswer_func();
			}
			GUI.skin=ladderGame_scr.nadp1_skin;
			GUI.skin.label.fontSize=(int)System.Math.Floor(okButTSize_fl);
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.contentColor=mainColor_clr;
			GUI.Label(okButRect_rect,"OK");
			
			
            GUI.DrawTexture(answPlace_rect, answPlace_t2d);
			// отображаемый текст ответа
			GUI.skin=ladderGame_scr.nadp1_skin;
			GUI.skin.label.fontSize=(int)System.Math.Floor(okButTSize_fl);
			GUI.skin.label.alignment = TextAnchor.MiddleRight;
			GUI.contentColor=mainColor_clr;
			GUI.Label(answPlaceInp_Rect,myanswerShow_str);
            // кнопки цифр и кнопка удалить
            int numb_int = 1;
            // The digit keys are labelled 1..9 and then 0, in key order, skipping the delete slot
            // at index 4.
            for (int i = 0; i < 11; i++)
            {
                // кнопка на 5м месте со крестиком удалить
                if (i == 4)
                {
                    GUI.skin =ladderGame_scr.ordbut_skin;
					GUI.contentColor=Color.white;
                    if (GUI.Button(clavDig_rect[i], delTexture_t2d))
                    {                        
                        // Checking the display string works here because it is empty only when
                        // myanswer_str is empty.
                        if (myanswerShow_str.Length > 0)
                        {
                            myanswer_str = myanswer_str.Substring(0, (myanswer_str.Length - 1));
                            myanswerShow_str=myShowString_func(myanswer_str);
                        }
                    }
                    GUI.DrawTexture(delPict_rect, delPict_t2d);
                }
                else
                {
                    GUI.skin = ladderGame_scr.ordbut_skin;
					GUI.contentColor=Color.white;
                    if (GUI.Button(clavDig_rect[i], digTexture_t2d))
                    {                        
                        // The display length includes the group spaces, so the input stops at 7
                        // digits. For example, "1 234 567" is 9 characters long, one past the
                        // limit.
                        if (myanswerShow_str.Length <= 8)
                        {
                            myanswer_str += numb_int;
                            myanswerShow_str=myShowString_func(myanswer_str);
                        }                        
                    }
					GUI.skin=ladderGame_scr.nadp1_skin;
					GUI.skin.label.fontSize=(int)System.Math.Floor(okButTSize_fl);
					GUI.skin.label.alignment = TextAnchor.MiddleCenter;
					GUI.contentColor=mainColor_clr;
                    GUI.Label(clavDig_rect[i], numb_int.ToString());
                    numb_int++;
                    if (numb_int == 10)
                    {
                        numb_int = 0;
                    }
                }
            }
        }
        

    }
    // разбиваем число пробелами на группы по три цифры
    string myShowString_func(String answ)
    {
        // Splits the digit string into groups of three from the right, e.g. "1234567" gives
        // hundNumb 2, head "1", then "234" and "567", so the result is "1 234 567". An empty
        // string gives "", and a length that divides by three leaves an empty head, so the result
        // begins with a space.
        String OutStr=String.Empty;
        int hundNumb_int = (int)System.Math.Floor(answ.Length / 3.00);
        String firstAnsw = answ.Substring(0,answ.Length-3*hundNumb_int);
        String[] hundAnsw = new string[hundNumb_int];
        OutStr=firstAnsw;
        for (int i = 0;i < hundNumb_int; i++)
        {
            hundAnsw[i] = answ.Substring(answ.Length-3*(i+1), 3);
        }
        for (int i = hundNumb_int-1; i > -1; i--)
        {
            OutStr = OutStr + " " + hundAnsw[i];
        }        
        return OutStr;
    }
    void sendMyAnswer_func(){
		
		ladderGame_scr.clock_as.Stop();
		isMeAnswer_bl=true; // я ответиль
		questionStart_bl=false;
		// Elapsed time with the bonus seconds taken off, capped at the base think time. It can be
		// negative when the player answers during the bonus window.
		myTime_fl=Time.time - (startTime_fl + ladderGame_scr.additionTime_int); // время моего ответа
		if(myTime_fl>timeToThink_fl){myTime_fl=timeToThink_fl;}
		myTimeToShow_str=Math.Round((decimal)myTime_fl,2).ToString();
		// An empty input is sent as -1, which error_func and answDelay treat as "no answer".
		if(myanswer_str!=String.Empty){
			myAnsw_fl=(float)Convert.ToDouble(myanswer_str); // ответ переведенный в число
		}else{
			myAnsw_fl=-1.0f;
		}
		isMefinishAnsw_bl=true; // убираем клаву нарисуем ответ
		isShowRightAnswer_bl=true; // показываем правильный ответ
		// подсчет коэффициента погрешности для меня 
		myErr_fl=error_func(myAnsw_fl,rightAnswer_int,1); // погрешность ответа
		if(myErr_fl!=-1){myErr_fl=myErr_fl/myAnswAc_fl;} // -1 "no answer" is not scaled
		// подсчет процента точности						
		myAnswT_fl=error_func(myAnsw_fl,rightAnswer_int,2); // 0-100% точности, 0 ответ не дан
		// Exactly 1 is still shown as "100.00%" here. The "100%" branch is reached only when the
		// value equals 100.
		if(myAnswT_fl!=100){
			myToch_str=Math.Round((decimal)(myAnswT_fl*100),2).ToString()+"%";
		}else{
			myToch_str="100%";
		}
					
		// отправить ответ оппоненту
		photonView.RPC("sendDataAnswer_RPC",PhotonTargets.Others,myAnsw_fl,myTime_fl,myAnswAc_fl);
    }

	void calcRes_func(){ // подсчет результатов
		
		// подсчет коэффициента погрешности для соперника
		opErr_fl=error_func(opAnsw_fl,rightAnswer_int,1); // погрешность ответа
		if(opErr_fl!=-1){opErr_fl=opErr_fl/opAnswAc_fl;}
		// подсчет процента точности		
		
		opAnswT_fl=error_func(opAnsw_fl,rightAnswer_int,2); // 0-100% точности, 0 ответ не дан
		if(opAnswT_fl!=100){
			opToch_str=Math.Round((decimal)(opAnswT_fl*100),2).ToString()+"%";
		}else{
			opToch_str="100%";
		}
		
		// вычисляем победителя
		if(myErr_fl==-1 && opErr_fl==-1){ // если оба не ответили
			whoIsWinner_int=3; // ничья      
		}
		else if(myErr_fl==-1 && opErr_fl!=-1){ // если я не ответил
			whoIsWinner_int=2; // ты победил
		}
		else if(myErr_fl!=-1 && opErr_fl==-1){ // если противник не ответил
			whoIsWinner_int=1; // я победил
		}		
		else if(myErr_fl<opErr_fl){ // если оба дали ответы, но мои ближе
			whoIsWinner_int=1; // я победил
		}
		else if(myErr_fl>opErr_fl){ // если оба дали ответы, но мои дальше
			whoIsWinner_int=2; // ты победил
		}
		else if(myTime_fl<opTime_fl){ // если ответы одинаково генивны (типо оба ошиблись на 12 или угадали ответ) - врем 
				whoIsWinner_int=1; // я победил
		   
		}else if(myTime_fl>opTime_fl){ // если ответы одинаково генивны (типо оба ошиблись на 12 или угадали ответ) - врем 
				whoIsWinner_int=2; 
		}else{
			whoIsWinner_int=3; // ничья			
		}		
		// The one-second wait keeps the right-answer panel on screen before the final screen takes
		// over.
		StartCoroutine(answDelay(1.0f));
	}	
	
	// алгоритм вычисления ошибки
	float error_func(float answ_fl, float res_fl, int op){
		
		float myErr_fl=0;
		// алгорить подсчета ошибки
		if(op==1){
			if(answ_fl==-1){ myErr_fl=-1;}
			else{
				myErr_fl=Math.Abs(answ_fl-res_fl);
			}
		}
		
		// алгоритм подсчета процента точности, 0 - ответ не дан
		if(op==2){
			if(answ_fl==-1){ myErr_fl=0;}
			else{
				// Accuracy is 1/exp(((right-answer)/(0.6*right))^2). It is 1 for an exact guess
				// and falls off with the error measured relative to the right answer. For
				// right=1000 and answer=700 it is exp(-0.25), about 0.78, shown as "77.88%". A
				// right answer of zero divides by zero here.
				myErr_fl=(float)Math.Exp(Math.Pow((((res_fl-answ_fl)/(0.6f * res_fl))),2));
				myErr_fl=(float)Math.Pow(myErr_fl,-1);				
			}			
		}		  
		return myErr_fl;		
	}
	IEnumerator answDelay(float delay){
		yield return new WaitForSeconds(delay);
		isGameGoing_bl=false;
		String myAnswer_str=String.Empty;
		// A missing answer (-1) is shown as an empty string on the final screen.
		if(myAnsw_fl!=-1){myAnswer_str=myAnsw_fl.ToString();}
		String opAswer_str=String.Empty;
		if(opAnsw_fl!=-1){opAswer_str=opAnsw_fl.ToString();}
		
		gamefunctions.drawFinPartGame_func(0.065f,0.06f,myTime_fl,opTime_fl,whoIsWinner_int,myAnswer_str,opAswer_str);

	}
	
	void drawResults_func(){
		// правильный ответ
		GUI.DrawTexture(rightAnswField_rect, rAnswField_t2d);
		GUI.skin = ladderGame_scr.nadp1_skin;
		GUI.skin.label.fontSize = (int)System.Math.Floor(answPlTSize_fl);
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.contentColor = answerColor_clr;
		// признак правильного ответа
		GUI.Label(rAnswTextPl_Rect, rAnswTxt_str);
		GUI.skin = ladderGame_scr.nadp3_skin;
		GUI.skin.label.fontSize = (int)System.Math.Floor(answPlTSize_fl);
		GUI.skin.label.alignment = TextAnchor.UpperCenter;
		GUI.contentColor = answerColor_clr;
		// сам ответ
		GUI.Label(rAnswNumbTex_Rect, myShowString_func(rightAnswer_int.ToString()));
	}
}
