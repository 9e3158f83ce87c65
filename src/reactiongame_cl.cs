#pragma warning disable 0168
#pragma warning disable 0219
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Picture race mini-game: six images are shown, both players tap the one named in the prompt, and
/// the winner is whoever is right, then whoever is faster. Game state is kept in static fields so
/// the sync component and RPC handlers can set it.
/// </summary>
public class reactiongame_cl : Photon.MonoBehaviour
{
	
    private int numberInCollection_int; 
    private Texture2D[] chPictures_texture; // масив из картинок
    public static bool isGameGoing_bl = false; // была ли начата игра
    public static int typeOfPictures_int = 0; // номер колекции из которой будут выбраны картинки
    private int type_int; // выбранный тип картинок
    public static int rightAnswer_int; // позиция правильного ответа
    private bool isPicturesReady_bl = false; // готовы ли картинки к показу
    private int[] rnummb_int; // массив случайных номеров
    public static int myAnswer_int; // позиция то, что ответил игрок
	public static int opAnswer_int; // позиция того, что ответил соперник
	public static bool isMeRight_bl; // правильно ли ответил игрок
	public static bool isOprRight_bl; // правильно ли ответил соперник
	
	private bool questionstart_bl = false; // можно ли давать ответ
	
	private float startTime_fl; // время начала вопроса
	private float finishtime_fl; // время окончания вопроса
	private float result_fl; // результат вопроса
	
	private float curTime_fl; // время отображения таймера 
	private float timeToThink_fl; // отведенное время на раздумие
	private int timeToShow_int; // время которое отображается таймером
	public static float opResult_fl; // результат соперника
	public static bool isWeHaveMyResult_bl = false; // есть ли наш результат
	public static bool isWeHaveOpResult_bl = false; // есть ли результат соперника
	
	
	private int whoWinner_int = 0; // кто победил : 1 - игрок, 2 - соперник, 3 - ничья 
	private string myFinRes_str; // текст : ответил ли игрок правильно
	private string opFinRes_str; // текст : ответил ли соперник правильно
	
	public static string rightTxt_str;
	public static string notRightTxt_str;
	
	private bool isWeHaveAWinner = false;
	
	private int prnumb_int; // порядковый номер правильного ответа в массиве rnummb_int
	
	
	
	private Rect questString_rect; // где будет написан вопро
	private Rect mainQuestText_rect; // где рисовать текст вопроса
	private Rect[] pictures_rect; // где будут картинки
	
	private Texture2D fon_t2d;
	private Texture2D rightAnsw_t2d;
	private Texture2D wrongAnsw_t2d;
	
	private string guestText_str; // текст "Найдите"
	private string findText_str; // текст название объекта который надо найти тапом
	
	private Color textCol_cl;
	
	
	private float mainQuestSz_fl; // размер текста
	
	
	
	#region botVariables
	
	private bool botiswork_bl = false; // закончил ли бот работу
    private float botRes_fl; // результат работы бота
    private int botAnsw_int; // ответ бота
	
	#endregion botVariables
	
	#region look at my answers
	
	private int myAnswNumber = 0; // номер ответа, который дал игрок : -1 если игрок не успел ответить
	
	#endregion
	
	private int numberOfStuffs_int = 6; // число картинок
	private int numberOfTypes_int = 3; // число колекций
	
	private System.Random random = new System.Random(); // генератор случайных чисел
	
    /// <summary>
    /// The arrays are sized from numberOfStuffs_int before init_func runs, because init_func fills
    /// pictures_rect by index.
    /// </summary>
    void Start() {
        chPictures_texture = new  Texture2D[ numberOfStuffs_int ];
        rnummb_int = new int[ numberOfStuffs_int ];
        pictures_rect = new Rect[ numberOfStuffs_int ];
        init_func();
    }
	
	/// <summary>
	/// Resets every per-round flag before syncing. A leftover isWeHaveOpResult_bl or whoWinner_int
	/// from the last round would otherwise end the new round at once.
	/// </summary>
	public void startTheGame_func() {  // начать игру
        timeToThink_fl = global.reactionGameTimeToThink_fl * ladderGame_scr.timeDevider_fl;
		isGameGoing_bl = true; // которую начали
		typeOfPictures_int = 0; // обнулить тип картинок
		isPicturesReady_bl = false; // обнулить состояние : готовы ли картинки
		isWeHaveMyResult_bl = false; // ответил ли мы 
		isWeHaveOpResult_bl = false; // ответил ли соперник
		questionstart_bl = false; // и нельзя отвечать
		whoWinner_int = 0; // обнулить победителя
		isWeHaveAWinner = false; // и нет победителя
		botiswork_bl = false;
		// A new syncme_cl component is added on every start. The round only begins once it has set
		// both react-sync flags, which Update then reads.
		syncme_cl p = this.gameObject.AddComponent<syncme_cl>();
		p.sync("reaction"); 
	}
	
	// Update is called once per frame
	void Update () {
		
		if (isGameGoing_bl) { // если игра была нами начата
		    // Against a bot there is no second client, so only our own sync flag is needed. Both
		    // flags are cleared first so choiceType_func runs once per sync.
		    if (syncme_cl.isOpReactSync_bl && syncme_cl.isMeReactSync_bl || (ladderGame_scr.isPlayWithBot_bl && syncme_cl.isMeReactSync_bl)) {
                syncme_cl.isMeReactSync_bl = false;
                syncme_cl.isOpReactSync_bl = false;
				choiceType_func(); // значит обеим клиетам пришел ответ, можно играть
			}
			// A nonzero type is set either by choiceType_func on the master or by the type RPC on
			// the other client. It is cleared after use so the pictures are chosen only once.
			if (typeOfPictures_int != 0) { // если назначен тип картинок
				randomPicrOrder_func(); // выбрать картинки, все нужно
				type_int = typeOfPictures_int;
				typeOfPictures_int = 0; 
			}
			if (questionstart_bl) { // мы начали, если уже можно играть
                // The bot is started once per round, at the moment the question opens, so its
                // delay is measured from the same start as ours.
                if (ladderGame_scr.isPlayWithBot_bl == true && botiswork_bl == false) {  // если играем с ботом, делать отводить ему вопрос
                    botiswork_bl = true;
                    botWork_func();
                }
                if ( (global.soundClockTurnOn_bl == false) && (global.isSoundOff_bl == false) ) {
                    global.soundClockTurnOn_bl = true;
                    ladderGame_scr.clock_as.Play();
                }
                curTime_fl = Time.time;  // получить текущее время
                // Seconds left, truncated toward zero. With 10 s to think and 3.4 s gone, it shows
                // 6.
                timeToShow_int = (int)(timeToThink_fl - (curTime_fl - startTime_fl) );  // вычислить время которое будет отобажено
                ladderGame_scr.timeToShow_int = timeToShow_int;
                // On timeout the result is the whole think time and counts as wrong. myAnswNumber
                // = -1 tells drawPictures_func not to highlight any tile.
                if ( ((curTime_fl - startTime_fl) > timeToThink_fl) == true ) { // если игрок не успел дать ответ
                    questionstart_bl = false;
                    result_fl = timeToThink_fl;
                    isMeRight_bl = false;
                    myAnswNumber = -1; // игрок не сделал ответ, задать неправильный ответ
                    isWeHaveMyResult_bl = true;  // подтвердить, что результат есть
                    ladderGame_scr.clock_as.Stop();
                    photonView.RPC("sendFinalTimeRes_RPC", PhotonTargets.Others, result_fl, isMeRight_bl); // послать результаты на сервак
                }				
			}
			// The round is scored only when both results are in. Both flags are cleared first so
			// calcRes_func runs once.
			if (isWeHaveMyResult_bl && isWeHaveOpResult_bl == true) { // если у нас обоих есть финальные результаты
                isWeHaveOpResult_bl = false;
                isWeHaveMyResult_bl = false;
				calcRes_func(); // подыьожить результаты
			}
		}
	}

    // отображение графики
    void OnGUI() {
        if ( (isGameGoing_bl == true) && (isPicturesReady_bl == true) ) {
            drawPictures_func(numberOfStuffs_int);
        }
    }
	
	#region init dies
	
    /// <summary>
    /// Text indexes 54, 144 and 145 must exist in language_scr.gametext_str. rightTxt_str and
    /// notRightTxt_str are also read by vargame_cl.
    /// </summary>
    private void init_func() { // готовим переменные
        guestText_str = language_scr.gametext_str[54]; // речь "Найдите"
        rightTxt_str = language_scr.gametext_str[144]; // речь: "Правильно"
        notRightTxt_str = language_scr.gametext_str[145]; // речь : "Не правильно"
		
		textCol_cl = new Color(32f / 255f, 22f / 255f, 0 / 255f);
		
		mainQuestSz_fl = Screen.height * 0.0344f;
		
        questString_rect = global.createRect_func(-0.2135f, 0.499f, 0.426f, 0.0859f);
        mainQuestText_rect = global.createRect_func(-0.1943f, 0.5932f, 0.3885f, 0.0625f);
		int numb = 0;
		int j = 0;
        // Lays out a 3x2 grid. j is the column and numb the row; after index 2 the row advances
        // and the column resets, giving tiles 0–2 on top and 3–5 below.
        for (int i = 0; i < numberOfStuffs_int; i++) {
            pictures_rect[i] = global.createRect_func( -0.2682f + ( 0.1818f * j), 0.7078f + ( 0.1375f * numb), 0.174f, 0.1302f);
            j++;
            if (i == 2) {
                numb++;
                j = 0;
            }
        }

        fon_t2d = Resources.Load<Texture2D>("pictures/mgames/reactiongame/fon1");
        rightAnsw_t2d = Resources.Load<Texture2D>("pictures/mgames/reactiongame/fonright");
        wrongAnsw_t2d = Resources.Load<Texture2D>("pictures/mgames/reactiongame/fonwrong");
		
    }

    /// <summary>
    /// The loop overwrites botRes_fl 100 times, so only the last draw is used. Think time is based
    /// on 1.2 times the base time, not the scaled timeToThink_fl.
    /// </summary>
    private void botWork_func() {  // узнает через сколько бот выберет ответ
        botAnsw_int = global.botAnswWithVer_func(prnumb_int, numberOfStuffs_int, ladderGame_scr.botRAnswVer_fl); // узнать ответ бота
        for (int i = 0; i < 100; i++) {
            botRes_fl = (float)global.botThinkTime_func( (1.2f * global.reactionGameTimeToThink_fl) , ladderGame_scr.botlevel_int, 0.6f);
        }
        
        StartCoroutine(botDelay_ie(botRes_fl));
    }

    /// <summary>
    /// After the delay the bot's pick fills the opponent result, right or wrong for this round.
    /// </summary>
    private IEnumerator botDelay_ie(float delay) { // задержка перед ответом
        yield return new WaitForSeconds(delay); // подождать delay секунд

        opAnswer_int = botAnsw_int;
        isOprRight_bl = opAnswer_int == prnumb_int;
        opResult_fl = botRes_fl; // ответ соперника = результат бота
        isWeHaveOpResult_bl = true;
    }
	
	#endregion init dies
	
    /// <summary>
    /// Only the master client draws the collection type, then sends it to the others so both
    /// clients show the same set.
    /// </summary>
    private void choiceType_func() { // главный клиент выбирает тип картинок
        if (PhotonNetwork.isMasterClient != true) { // если мы не мастерклиентом являемся
            return; // ничего не делать, нам не надо выбирать тип картинок, главный клиент это делает
        }
        // Next's upper bound is exclusive, so the type is in 1..numberOfTypes_int. Zero stays
        // reserved for "no type yet".
        typeOfPictures_int = random.Next(1, numberOfTypes_int + 1);// узнать тип
        photonView.RPC("sendTypeOfPict_RPC", PhotonTargets.Others, typeOfPictures_int); // послать тип на сервак
    }
	
    /// <summary>
    /// Picks six distinct picture numbers from the collection and a random slot for the correct
    /// one. This runs on each client separately, so the chosen pictures are not shared over the
    /// network.
    /// </summary>
    private void randomPicrOrder_func() {
        numberInCollection_int = global.numberInCollection_func(typeOfPictures_int); // получить количество картинок в колекции
        prnumb_int = random.Next(0, numberOfStuffs_int); // расчитать порядковый номер правильного ответа
        for (int i = 0; i < numberOfStuffs_int; i++) { // расчитать массив случайный номеров
            int z;
            // The range shrinks by one per pick. When z collides with an earlier pick it is
            // replaced by a value counted down from the top of the collection, to avoid drawing
            // again.
            z = random.Next(0, (numberInCollection_int - i));
            for (int j = 0; j < i; j++) {
                for (int k = i - 1; k >= 0; k--) {
                    if (z == rnummb_int[k]) {
                        z = (numberInCollection_int - 1) - (i - ( j + 1 ));
                        break;
                    }
                }
            }
            rnummb_int[i] = z;
        }
        // The prompt names the picture in the correct slot, so it must be built after rnummb_int
        // is filled.
        findText_str = global.theNameToChoice(typeOfPictures_int, rnummb_int[prnumb_int]);  // собрать текст в итоге
        loadPictured_func(typeOfPictures_int);
    }

    /// <summary>
    /// The timer starts only after the last texture is loaded, so load time is not counted against
    /// the player.
    /// </summary>
    private void loadPictured_func(int type_int) { // загреузить картинки

        for (int i = 0; i < numberOfStuffs_int; i++) {
            chPictures_texture[i] = Resources.Load<Texture2D>("pictures/mgames/reactiongame/type" + type_int + "/pic" + rnummb_int[i]);

            if (i == (numberOfStuffs_int -  1)) {
                questionstart_bl = true;
                isPicturesReady_bl = true; // готово я!
				startTime_fl = Time.time; // то начать с этого момента отсчитывать время
            }
        }
    }
	
	#region GUI dies
	
    private void drawPictures_func(int numberOfPict_int) {
		
        GUI.skin = ladderGame_scr.nadp2_skin; // обьязательно задать скин для текста
        GUI.skin.label.fontSize = (int)(Math.Floor(mainQuestSz_fl) );
        GUI.skin.label.alignment = TextAnchor.UpperCenter; // поставить стиль надписи
        GUI.contentColor = textCol_cl;
        GUI.Label(questString_rect, guestText_str);  // надпись найдите
		GUI.skin = ladderGame_scr.nadp5_skin;
        GUI.skin.label.fontSize = (int)(Math.Floor(mainQuestSz_fl) );
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.contentColor = textCol_cl;
		GUI.Label(mainQuestText_rect, findText_str); // надпись найдите -->предмет<--
		//////////////////вывести картинки как кнопочки ////////////////////
		for (int i = 0; i < numberOfPict_int; i++) {
            GUI.skin = ladderGame_scr.ordbut_skin;
            GUI.contentColor = Color.white;
			// GUI.Button returns true on the click frame. questionstart_bl then limits each round
			// to one answer.
			if (GUI.Button(pictures_rect[i], fon_t2d) && (questionstart_bl == true) ) { // если игрок нажал, те еще может нажать, тогда...
				// Compares picture numbers rather than slots, so a tap counts as right on any tile
				// that shows the named picture.
				if (rnummb_int[i] == rnummb_int[prnumb_int] ) { // если мы ответили правильно — 
					isMeRight_bl = true; // выиграли
				} else { // иначе
					isMeRight_bl = false; // проиграли
				}
				myAnswNumber = i; // дать наш номер ответа
				questionstart_bl = false; // запретить нажимать
				finishtime_fl = Time.time; // засечь время окончания
				// Result is seconds from the picture reveal to the tap. A lower value is better in
				// calcRes_func.
				result_fl = finishtime_fl - startTime_fl;  // узнать результат
                ladderGame_scr.clock_as.Stop();
				isWeHaveMyResult_bl = true; // подтвердить, что результат есть
				photonView.RPC("sendFinalTimeRes_RPC", PhotonTargets.Others, result_fl, isMeRight_bl); // послать результаты на сервак
			}
		}
		// After answering, the chosen tile is overlaid with the right or wrong frame. Pictures are
		// drawn last so they stay on top of the button frames.
		if (questionstart_bl == false) { // если нельзя нажимать
			if (isMeRight_bl == true) { // если мы ответили правильно
				GUI.Button(pictures_rect[myAnswNumber], rightAnsw_t2d); // показать правильный ответ
			} else if (myAnswNumber != -1) { // если ответили неправильно
				GUI.Button(pictures_rect[myAnswNumber], wrongAnsw_t2d); // показать неправильный ответ, - 1 потому, что - 1 значит, что игрок не успел дать ответ
			}
			
		}
		// вывести картинки
		for (int i = 0; i < numberOfPict_int; i++) {
            GUI.DrawTexture(pictures_rect[i], chPictures_texture[i]);
		}
    }

	
	#endregion GUI dies
	
	/// <summary>
	/// Winner codes: 1 player, 2 opponent, 3 draw. If both are right the faster time wins; if both
	/// are wrong it is a draw.
	/// </summary>
	private void calcRes_func() { // подсчитать результаты : чей ответ правильнее, быстрее и т.д.
		
            if (isMeRight_bl == true && isOprRight_bl == true) { // если отв.правильно оба
            if (result_fl == opResult_fl) { // и результаты равны 
                whoWinner_int = 3;
            } else if ((result_fl - opResult_fl) > 0) {// если ответ игрока хуже
                whoWinner_int = 2;
            } else {
                whoWinner_int = 1;
            }
        } else if (isMeRight_bl == false && isOprRight_bl == false) { // если оба ответили неправильно
            whoWinner_int = 3;
            } else if (isMeRight_bl == true) {
            whoWinner_int = 1;
            } else {
            whoWinner_int = 2;
			}


        if (isMeRight_bl == true) { // нам назначить сообщение об ответе
			myFinRes_str = rightTxt_str; }
		else { myFinRes_str = notRightTxt_str; }
		if (isOprRight_bl == true) { // сопернику назначить сообщение об ответе
			opFinRes_str = rightTxt_str; }
		else { opFinRes_str = notRightTxt_str; }
		
        StartCoroutine(answDelay(global.timeToShowAftFn_int));
	}
    /// <summary>
    /// The final panel waits so the highlighted answer stays visible. isGameGoing_bl is cleared
    /// only after that wait.
    /// </summary>
    private IEnumerator answDelay(float delay) { // немного подождать, чтоб игрок увидел правильный ответ
        yield return new WaitForSeconds(delay);
                isGameGoing_bl = false;
        gamefunctions.drawFinPartGame_func(0f, 0f, result_fl, opResult_fl, whoWinner_int, myFinRes_str, opFinRes_str);
    }
}
#pragma warning restore 0219
#pragma warning restore 0168
