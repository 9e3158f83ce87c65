using UnityEngine;
using System.Collections;
using System.Data.SqlClient;
using System;

/// <summary>
/// Four-choice question mini-game. The master client reads a question from SQL Server, shuffles its
/// answers and broadcasts it, and both players race to answer. 50/50 and "two answers" hints are
/// supported, as is a bot opponent.
/// </summary>
public class vargame_cl : Photon.MonoBehaviour {
    public static string theQuestion_str; // вопрос
    public static int rightAnswer_int; // правильный ответ = позиция в answer_str
    public static string[] answer_str = new string[4]; // ответы
    public static int engId_int; // id из бд

    private int questCount_int; // количество вопросов в бд
    private int[] rnummb_int = new int[4]; // массив с случайными номерами - чтобы рандомить ответы
    private int questNumb_int; // порядковый номер вопроса : в бд задается таблицей (ROW_NUMBER() OVER (ORDER BY id ASC) AS rownumber, * FROM quest1_eng) AS hey, соответственно тут передается порядковый номер, а не id
    private float timeToThink_fl; // время, которое будет отведено на раздумие
    private bool weSpendAllTime_bl = false; // если мы не успели ответить
    public static bool opSpendAllTime_bl = false; // если соперник не успел ответить
    private System.Random random = new System.Random();
    public static bool isGameGoing_bl = false; // стартонул ли мы игру
    public static bool isVarGameStart_bl = false; // стартонул ли мы игру
    public static bool questionStart_bl = false; // идет ли отсчет времени на вопрос

    public static bool weHaveQuestion_bl = false; // отобразить ли текст вопроса и запустить таймер
    private Rect[] answRect = new Rect[4]; // где будет отображаться текст ответов
    private Rect[] answLightRect = new Rect[4]; // где будет отображаться свечение правильного ответа
    private Rect[] answPict_rect = new Rect[4]; // где будут отображаться фоны ответов
    private Texture2D[] answers_t2d = new Texture2D[4]; // текстуры с ответами
    private Texture2D[] rightAnswLight_t2d = new Texture2D[4]; // текстуры с свечением правильного ответа
    private GUISkin textSkin_sk; // скин надписей
    private float questTextSize_fl; // размер надписей
    private Rect questText_rect; // где будет отображаться текст вопроса
    private Texture2D myAnswPict_t2d; // картинка, показывающая выбранный игроком ответ
    private Texture2D opAnswPict_t2d; // картинка, показывающая выбранный соперником ответ

    private bool isButactive = false; // активны ли кноки с ответами : при старте игры делается true
    private bool isMeAnswer_bl = false; // true, если игрок дал ответ
    public static bool isOpAnswer_bl = false; // true, если соперник дал ответ
    private bool weHaveWinner_bl = false; // есть ли победитель
    private string winner_str = string.Empty; // имя победителя
    private int whoIsWinner_int; // если есть победитель : 1 - мы, 2 - соперник, 3 - ничья 
    public static float startTime_fl; // время, когда игрок получил вопрос
    public static float finishTime_fl; // время, когда игрок ответил на вопрос
    public static float result_fl; // результат игрока
    public static float opResult_fl; // результат соперника
	private float curTime_fl; // текущее время
	private int timeToShow_int; // время, которое будет будет показано
    private int firstBlocked_int; // номер ответа, блокируемого первой подсказкой
    private int secondBlocked_int; // номер ответа, блокируемого второй подсказкой
    private bool isweuse5050_bl = false; // использована ли подсказка 50 на 50
    /// <summary>
    /// The value 5 is used as "none", since valid answer slots are 0..3. myAnswer_int uses 6 for a
    /// timeout, which also matches no slot.
    /// </summary>
    private int blockAnswer_int = 5; // позиция в массиве ответов, где лежит ответ, который = null
    private int myAnswer_int = 5; // позиция, в массиве ответов, ответа, выбренного игроком
	public static int opAnswer_int = 5; // позиция, в массиве ответов, ответа, выбранного соперником
	private string myFinRes_str; // текст, - какой ответ дал игрок :  правильный или нет
	private string opFinRes_str; // текст, - какой ответ дал соперник : правильный или нет

    private bool isblink_bl = false; // начать ли свечение (того, что он является правильным)
    private bool isShowLight_bl = false; // показывать ли свечекние
    private float blink_time = 0; // отсчет времени, как часто показывать и не показывать свечение
    private float blink_range = 0.7f; // как часто показывать и не показывать свечение, задает частоту мигания
    private int blinkNumber_int = 3; // сколько раз будет мигнуто, с одинаковой частотой

    #region botVariables

    private bool botiswork_bl = false; // закончил ли бот работу
    private float botRes_fl; // результат работы бота
    private int botAnsw_int; // ответ бота

    #endregion botVariables
	
	// Use this for initialization
	void Start () {
        // A huge cached count makes the question loader think a fresh load from the database is
        // needed.
        global.questCount_int = 1000000; // нужно, чтобы в любом случае была загрузка новых вопросов из бд, даже если она была в игре
        init_func(); // инциализация текстур, координат объектов и т.д.
	}

    public void startTheGame_func() { // вызывается при старте мини-игры
        // Every state flag is reset here. The blink counter is set back to 3, because the result
        // checks in Update wait until it reaches 0.
        timeToThink_fl = global.varGameTimeToThink_fl * ladderGame_scr.timeDevider_fl; // думаем сколько обдумываем
        isGameGoing_bl = true; // да, игру можно начинать
        firstBlocked_int = 5; secondBlocked_int = 5; // обнулить блоки
        isweuse5050_bl = false; // не используется 5 на 5
        blockAnswer_int = 5; //  выбрать, что ответ с номером 5 не является неверным
		myAnswer_int = 5; // выбрать, что ответ с номером 5 не является ответом, который дал игрок
		opAnswer_int = 5; // выбрать, что ответ с номером 5 не является ответом, который дал соперник
		weHaveQuestion_bl = false; // обнулить состояние : есть ли вопрос
		isButactive = true; // сделать кнопки активными
		questionStart_bl = false; // запретить отображать расчет вопросов
		whoIsWinner_int = 0; // обнулить состояние : у нас еще нет победителя
		weSpendAllTime_bl = false; // еще не спустили свое время
		opSpendAllTime_bl = false; // сопернк свое время не спустил
		isMeAnswer_bl = false; // мы еще не дали ответ
		isOpAnswer_bl = false;
		weHaveQuestion_bl = false;
        isblink_bl = false; // не начинать мигание
        blink_time = 0;
        isShowLight_bl = false; // не показывать свечение
        blinkNumber_int = 3; // и в перспективе выбрать на то, чтобы мигание всегда было 3 раза
        global.soundClockTurnOn_bl = false; // еще не началось отсчитывание времени
        botiswork_bl = false; // и не начиналась работа бота
        syncme_cl p = this.gameObject.AddComponent<syncme_cl>();
        p.sync("var"); // синхронизировать игру
    }

    private void init_func() { 
        textSkin_sk = Resources.Load<GUISkin>("skins/nadp2_skin");
        float screenWidthCenter = Screen.width / 2;
        for (int i = 0; i < 4; i++) {
            answers_t2d[i] = Resources.Load<Texture2D>("pictures/mgames/vargame/answ" + (i + 1) + "fon"); // загрузить настоящие ответы
            rightAnswLight_t2d[i] = Resources.Load<Texture2D>("pictures/mgames/vargame/rlight" + (i + 1));  // загрузить текстуры свечения настоящего ответа
        }

        answPict_rect[0] = new Rect(screenWidthCenter - (Screen.height * 0.2625f), Screen.height * 0.69f, Screen.height * 0.26f, Screen.height * 0.153f);
        answPict_rect[1] = new Rect(screenWidthCenter + (Screen.height * 0.0037f), Screen.height * 0.69f, Screen.height * 0.26f, Screen.height * 0.153f);
        answPict_rect[2] = new Rect(screenWidthCenter - (Screen.height * 0.2625f), Screen.height * 0.846f, Screen.height * 0.26f, Screen.height * 0.153f);
        answPict_rect[3] = new Rect(screenWidthCenter + (Screen.height * 0.0037f), Screen.height * 0.846f, Screen.height * 0.26f, Screen.height * 0.153f);

        answRect[0] = new Rect(screenWidthCenter - (Screen.height * 0.235f), Screen.height * 0.706f, Screen.height * 0.215f, Screen.height * 0.116f);
        answRect[1] = new Rect(screenWidthCenter + (Screen.height * 0.012f), Screen.height * 0.706f, Screen.height * 0.215f, Screen.height * 0.116f);
        answRect[2] = new Rect(screenWidthCenter - (Screen.height * 0.235f), Screen.height * 0.864f, Screen.height * 0.215f, Screen.height * 0.116f);
        answRect[3] = new Rect(screenWidthCenter + (Screen.height * 0.012f), Screen.height * 0.864f, Screen.height * 0.215f, Screen.height * 0.116f);

        answLightRect[0] = global.createRect_func(-0.275f, 0.684f, 0.28f, 0.164f);
        answLightRect[1] = global.createRect_func(-0.0073f, 0.684f, 0.28f, 0.164f);
        answLightRect[2] = global.createRect_func(-0.275f, 0.836f, 0.28f, 0.164f);
        answLightRect[3] = global.createRect_func(-0.0073f, 0.836f, 0.28f, 0.164f);

        myAnswPict_t2d = Resources.Load<Texture2D>("pictures/mgames/vargame/myansw");
        opAnswPict_t2d = Resources.Load<Texture2D>("pictures/mgames/vargame/opansw");

    }
	
	// Update is called once per frame
	void Update () {
		if (isGameGoing_bl == true) { // если мы начали игру
		    // Against a bot, our own sync flag alone starts the round. Every client shuffles
		    // locally, but only the master's shuffle is sent out in sendQuestion_RPC.
		    if ( ( syncme_cl.isOpVarSync_bl && (syncme_cl.isMeVarSync_bl )) || (ladderGame_scr.isPlayWithBot_bl && syncme_cl.isMeVarSync_bl) ) {  
                syncme_cl.isMeVarSync_bl = false; syncme_cl.isOpVarSync_bl = false;
                randomQuestOrder_func(); // сгенерировать массив ответов - этап : описание = ответ
                choiceQuest_func(); // выбрать вопрос, совершается только главным клиентом
			}
			if (questionStart_bl == true) { // если мы должны отображать вопрос
                if (ladderGame_scr.isPlayWithBot_bl == true && botiswork_bl == false) {  // если играем с ботом, делать отводить ему вопрос
                    botiswork_bl = true;
                    botWork_func();
                }
                if ((global.soundClockTurnOn_bl == false) && (global.isSoundOff_bl == false))
                {
                    global.soundClockTurnOn_bl = true;
                    ladderGame_scr.clock_as.Play();
                }
                ladderGame_scr.isMiniGameGoing_bl = true;  // запустить таймер
                curTime_fl = Time.time;  // получить текущее время
                // Extra time from ladderGame_scr.additionTime_int extends both the countdown and
                // the deadline. On timeout the result is still only timeToThink_fl.
                timeToShow_int = (int)((timeToThink_fl + ladderGame_scr.additionTime_int) - (curTime_fl - startTime_fl) );  // вычислить время которое будет отобажено
                ladderGame_scr.timeToShow_int = timeToShow_int;
                if ( ((curTime_fl - startTime_fl) > (timeToThink_fl + ladderGame_scr.additionTime_int) ) == true ) { // если игрок не успел дать ответ
                    questionStart_bl = false;
                    myAnswer_int = 6;
                    isButactive = false;
                    weSpendAllTime_bl = true;
                    result_fl = timeToThink_fl;
                    ladderGame_scr.clock_as.Stop();
                    photonView.RPC("sendWeLoseTime_RPC", PhotonTargets.Others, result_fl); // отправить на сервак, что мы потеряли все свое время
                }				
			} else {
                ladderGame_scr.isMiniGameGoing_bl = false;
            }

            // Scoring waits for blinkNumber_int to reach 0, so the correct answer has blinked
            // three times before the result screen.
            if ((weSpendAllTime_bl && isOpAnswer_bl) || (isMeAnswer_bl && opSpendAllTime_bl) ) { // если один ответил, а другой не успел, то подведем итоги
                if (blinkNumber_int == 0) { // поэтому надо подождать, пока свечение мигнет три раза
                    isOpAnswer_bl = false;
                    weSpendAllTime_bl = false;
                    isMeAnswer_bl = false;
                    opSpendAllTime_bl = false;
                    questionStart_bl = false;
                    checkWinners(); // поэтому проверить результаты
				}
			}

            if (weSpendAllTime_bl && opSpendAllTime_bl && blinkNumber_int == 0) { // если мы оба потеряли свое время, 
                weSpendAllTime_bl = false;    // то подвести итоги
                opSpendAllTime_bl = false;
                questionStart_bl = false;
                checkWinners();
            }

            if (isMeAnswer_bl && isOpAnswer_bl && blinkNumber_int == 0) { // дождался
                isMeAnswer_bl = false;
                isOpAnswer_bl = false;
				checkWinners(); // подведем итоги: просматреть ответы на кого больше правильно надо ответить, а также сравнить результаты
                questionStart_bl = false;
			}

            if (isblink_bl == true && blinkNumber_int > 0) { // если надо мигнуть
                blink_time += Time.deltaTime;  // расчитать время, которое прошло
				// A full blink is hide then show, each lasting blink_range seconds. The count
				// drops on each show, giving three flashes in about 4.2 s.
				if (blink_time >= blink_range) { // переключать свечение указанное число раз
					blink_time = 0;  // обнулить часы
					if (isShowLight_bl) { // если свечение показано
						isShowLight_bl = false; // скрыть его
					} else { // тепеферь наоборот
						isShowLight_bl = true;
                        blinkNumber_int--;
					}
				}
			}
		}
	}
	
	// отображение графики
    void OnGUI() {
        if (isGameGoing_bl == true) {
            if (weHaveQuestion_bl == true) { // если можем показывать вопрос
                drawQuestion_func();
            }
        }
    }

    private void botWork_func() {  // узнает через сколько бот выберет ответ
        botAnsw_int = global.botAnswWithVer_func(rightAnswer_int, 4, ladderGame_scr.botRAnswVer_fl); // узнать ответ бота
        botRes_fl = (float)global.botThinkTime_func(global.varGameTimeToThink_fl, ladderGame_scr.botlevel_int, 2.2f);
        StartCoroutine(botDelay_ie(botRes_fl));
    }

    private IEnumerator botDelay_ie(float delay) { // задержка перед ответом
        yield return new WaitForSeconds(delay); // подождать delay секунд

        opAnswer_int = botAnsw_int;
        opResult_fl = botRes_fl; // ответ соперника = результат бота
        isOpAnswer_bl = true;
    }

    /// <summary>
    /// Only the master queries the database. The RPC sends the question to All, the master
    /// included, so every client shows it through the same handler.
    /// </summary>
    private void choiceQuest_func() { // выбрать, какой вопрос будет отображен
        if (PhotonNetwork.isMasterClient != true) { // если мы не мастерклиентом являемся
            return; // ничего не делать, нам не надо выбирать вопрос, главный клиент это делает
        }
        getQuestCount_func(); // найти, сколько вопрос в бд
        randQuestNumb_func(); // рандомить порядковый номер вопроса
        if (!getEngData_func(questNumb_int)) { // находим вопрос с указнным порядковым номером = questNumb_int
            return; // a question that could not be read is not sent
        }
        // rightanswer from the database is 1-based, so it is mapped through the shuffle with
        // rightAnswer_int - 1.
        photonView.RPC("sendQuestion_RPC", PhotonTargets.All, engId_int, rnummb_int[rightAnswer_int - 1], theQuestion_str, answer_str[0], answer_str[1], answer_str[2], answer_str[3], rnummb_int[0], rnummb_int[1], rnummb_int[2], rnummb_int[3]); // отправить все на сервак
    }

    private void getQuestCount_func() { // найти, сколько всего вопросов в бд - часть получения порядкового номера вопроса
        SqlConnection sql = new SqlConnection(global.questDBconn_str);
        SqlCommand sqlComString = new SqlCommand("SELECT COUNT(id) FROM quest1_eng", sql);
        try {
            sql.Open();
            // COUNT returns int. Any failure is swallowed, so questCount_int keeps its last value,
            // and the first value is 0.
            questCount_int = (int)sqlComString.ExecuteScalar();
            global.questCount_int = questCount_int;
        } catch { } finally { sql.Close(); }
    }

    private void randQuestNumb_func() { // рандомить - часть получения порядкового номера вопроса
        // Row numbers from ROW_NUMBER start at 1, so the range is 1..count. This gives an evenly
        // chosen row even when ids have gaps.
        questNumb_int = random.Next(1, questCount_int + 1);
    }

    private bool getEngData_func(int number_int) { // требует - по порядковому номеру (rownumber) узнать остальные данные вопроса
        SqlConnection sql = new SqlConnection(global.questDBconn_str);
        SqlCommand sqlCom = new SqlCommand("SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY id ASC) AS rownumber, * FROM quest1_eng) AS hey WHERE rownumber = @rownumber", sql);
        sqlCom.Parameters.AddWithValue("@rownumber", number_int);
        try {
            sql.Open();
            SqlDataReader reader = sqlCom.ExecuteReader();
            reader.Read();
            engId_int = (int)reader["id"];
            theQuestion_str = reader["question"].ToString();

            for (int i = 0; i < 4; i++) {
                string r1name = "answer" + (i + 1);
                // Answer columns answer1..answer4 are placed into the shuffled slots
                // rnummb_int[i], which must be a permutation of 0..3.
                answer_str[rnummb_int[i]] = reader[r1name].ToString();
            }

            // This still holds the raw 1-based column number. The mapped slot only arrives through
            // the RPC.
            rightAnswer_int = (int)reader["rightanswer"];
            return true;
        } catch { return false; } finally { sql.Close(); }
    }

    private void drawQuestion_func() {
		//отображение графики: вопрос, ответы
		//отобразить свечение ответов
        if (myAnswer_int != 5 && opAnswer_int != 5) {  // если какой-то результат есть
            isblink_bl = true; // то начать свечение
            
            if (isShowLight_bl == true) {
                GUI.DrawTexture(answLightRect[rightAnswer_int], rightAnswLight_t2d[rightAnswer_int]);
            }
        }
        //отнять перую половинку ответов
        if (ladderGame_scr.fiftFift_bl && !isweuse5050_bl) {  // если игрок использовал подсказку, то
            isweuse5050_bl = true;
            firstBlocked_int = fifiCalc_func(random.Next(0, 4));
            secondBlocked_int = fifiCalc_func(random.Next(0, 3));
        }
        GUI.skin = textSkin_sk;
        GUI.skin.label.fontSize = (int)(Math.Floor(ladderGame_scr.mgMainQuestTSize_fl) );
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.contentColor = Color.black;
        GUI.Label(ladderGame_scr.mgMainQuest_Rect, theQuestion_str); // нарисовать вопрос
        //нарисовать кнопочки ответов
        for (int i = 0; i < 4; i++) {
            if (ladderGame_scr.fiftFift_bl == true) {
                if ( (i == firstBlocked_int) || (i == secondBlocked_int)) {
                    GUI.enabled = false;
                }
            }
            if ( (i == blockAnswer_int)) {
                GUI.enabled = false;
            }

            GUI.skin = ladderGame_scr.ordbut_skin;
            GUI.contentColor = Color.white;
            if ( (GUI.Button(answPict_rect[i], answers_t2d[i])) && (isButactive == true) ) {  // отображать ответы как кнопки с текстом
                // With the two-answers hint, a first wrong tap only disables that answer and does
                // not end the turn. The hint is spent after that one use.
                if ( (ladderGame_scr.twoAnsw_bl == true) && (i != rightAnswer_int) ) { // если можно заблокировать неправильный ответ и сделать правильный на нажатие
                    ladderGame_scr.twoAnsw_bl = false;
                    blockAnswer_int = i; // то задать, какой ответ = null
                } else { // иначе, дать полный результат
                    finishTime_fl = Time.time; // засечь время
                    // Extra time is subtracted so it does not count against the player's speed.
                    result_fl = finishTime_fl - (startTime_fl + ladderGame_scr.additionTime_int); // и результат вычислить
                    myAnswer_int = i; // позиция, в массиве ответов, ответом игрока
                    isButactive = false; // сделать кнопки не активными
                    isMeAnswer_bl = true; // игрок дал нам результат
                    questionStart_bl = false; // закончить подсчет вопроса
                    ladderGame_scr.clock_as.Stop();
                    sendMyAnswer_func(myAnswer_int, result_fl); // отослать результаты на сервак
				}
			}
			// GUI.enabled is global IMGUI state and must be restored each iteration, or every
			// later button would stay disabled.
			GUI.enabled = true; // только восстанавливает активность кнопок
            if (i == myAnswer_int) {
                GUI.DrawTexture(answPict_rect[i], myAnswPict_t2d); // просто отображает, что мы ответили именно этим ответом
			}
			// The opponent's pick is shown only after our buttons are locked, so it cannot be
			// copied.
			if (i == opAnswer_int && isButactive == false) {
                GUI.DrawTexture(answPict_rect[i], opAnswPict_t2d); // тоже, только для соперника
			}
		}
		//отобразить ответы
        GUI.skin = textSkin_sk;
        GUI.skin.label.fontSize = (int)(Math.Floor(ladderGame_scr.mgMainQuestTSize_fl) );
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.contentColor = Color.black;
        for (int i = 0; i < 4; i++) {
            GUI.Label(answRect[i], answer_str[i]); // отобразить ответы
        }
	}

    /// <summary>
    /// Moves t off the first blocked slot and off the correct slot, stepping or wrapping within
    /// 0..3.
    /// </summary>
    private int fifiCalc_func(int t) {
		// вычислить, какие ответы блокировать
		if (t == firstBlocked_int) {
            t++;
        }
        if ( (t == rightAnswer_int) && (t < 3) ) {
            t++;
            if (t == firstBlocked_int) {
                t -= 2;
                if (t < 0) {
                    t = 3;
                }
            }
        } else if ( (t == rightAnswer_int) && (t > 0) ) {
                t--;
                if (t == firstBlocked_int) {
                    t += 2;
                    if (t > 3) {
                        t = 0;
                    }
                }
            }
        return t;
    }

    private void sendMyAnswer_func(int answNumb, float time) { // отправить ответ
        photonView.RPC("sendAnswer_RPC", PhotonTargets.Others, answNumb, time);
    }

    /// <summary>
    /// Same winner codes as the picture game: 1 us, 2 opponent, 3 draw. When both are right, the
    /// lower time wins.
    /// </summary>
    private void checkWinners() { // подвести результат, расчитать, кто победил
        if (myAnswer_int == opAnswer_int && myAnswer_int == rightAnswer_int ) {
            if (result_fl != opResult_fl) {
                if ( (result_fl - opResult_fl) > 0) {
                    whoIsWinner_int = 2;
                } else {
                    whoIsWinner_int = 1;
                }
            } else {
                whoIsWinner_int = 3;
            }
        } else if (myAnswer_int == rightAnswer_int) {
            whoIsWinner_int = 1;
        } else if (opAnswer_int == rightAnswer_int) {
            whoIsWinner_int = 2;
        }
        else {
            whoIsWinner_int = 3;
        }

        if (myAnswer_int == rightAnswer_int) { // набор логики только для того, чтобы сказать, какой ответ правильный
			myFinRes_str = reactiongame_cl.rightTxt_str; }
		else { myFinRes_str = reactiongame_cl.notRightTxt_str; }
		if (opAnswer_int == rightAnswer_int) {
			opFinRes_str = reactiongame_cl.rightTxt_str; }
		else { opFinRes_str = reactiongame_cl.notRightTxt_str; }
        isGameGoing_bl = false;
        gamefunctions.drawFinPartGame_func(0, 0, result_fl, opResult_fl, whoIsWinner_int, myFinRes_str, opFinRes_str); // вывести загрузочное окно
    }

    /// <summary>
    /// Builds the answer order used to shuffle the answers into slots, using the same collision
    /// replacement as the picture game.
    /// </summary>
    private void randomQuestOrder_func() { // рандомный массив, для того, чтобы рандомно перемешать ответы
        for (int i = 0; i < 4; i++) {
            int z;
            z = random.Next(0, 4 - i);
            for (int j = 0; j < i; j++) {
                for (int k = i - 1; k >= 0; k--) {
                    if (z == rnummb_int[k]) {
                        z = 3 - (i - (j + 1));
                        break;
                    }
                }
            }
            rnummb_int[i] = z;
        }
    }
    public void clearAll_func() { // вызывается при окончании мини-игры
        weHaveQuestion_bl = false;
        weHaveWinner_bl = false;
        ladderGame_scr.isMiniGameGoing_bl = false;
    }
}
