/*
 * A timed mini-game where each player finds, on a 6×3 map of tiles, the one tile whose 3×3 dot
 * pattern fits a shown 3×3 question pattern. Update first waits for the "qube" sync flags. The
 * master client then builds the base pattern and sends it cell by cell over Photon, and raising
 * weHaveQ_bl makes the next frame draw the question and the map and start the timer. A click on a
 * tile, or running out of time, fixes this player's answer and sends it to the other side. Once
 * both answers are in, the opponent's result shows for showRAnswTime_fl seconds, then the sprites
 * are removed and the winner is passed on to gamefunctions.
 */
using UnityEngine;
using System.Collections;
using System;


public class qubegame_cl : Photon.MonoBehaviour {
	/// <summary>
	/// Side length of a question pattern. It is static, and Start sizes the pattern arrays from it,
	/// so a change only takes effect if made before Start runs.
	/// </summary>
	public static int peacesCount_int = 3;
		
	/// <summary>
	/// Static, so it is shared by every instance. Update and OnGUI do nothing while it is false.
	/// </summary>
	public static bool isGameGoing_bl = false;
	
	System.Random random = new System.Random();
	
	/// <summary>
	/// Map tile objects, indexed [column, row].
	/// </summary>
	private GameObject[,] map_go;
	private int mapWidth_int = 6;
	private int mapHeight_int = 3;
	
	private Sprite mapPeace_sprite;
	private Sprite peace_sprite;
	private Sprite rAnswerRama_sprite;
	private Sprite fieldRama_sprite;
	private Sprite greenRama_sprite;
	private Sprite redRama_sprite;
	
	private float betweenSp_fl;
	private float scaleMapPeaceSize_fl;
	private Vector3 startMapPoint_v3;
	private RaycastHit2D collideRay_rh2;
	private float scaleRate_fl;
	
	private int[,,,] blackPeace_int;
	public int[,] rightAnsw_int;
	/// <summary>
	/// Pattern variants indexed [variant, first cell index, second cell index]. Variant 0 is the
	/// generated base pattern, and variants 1 to 3 are each the previous one rotated by
	/// fullRightAnsw_func.
	/// </summary>
	public int[,,] rightAnswVar_int;
	
	/// <summary>
	/// Column and row of the correct tile. They are compared with the numbers parsed from a clicked
	/// tile's name and with the bot's guesses.
	/// </summary>
	private int rAnswWPlace_int;
	private int rAnswHPlace_int;
	
	/// <summary>
	/// Time in seconds the opponent's right/wrong mark stays up before the round is cleared and
	/// scored.
	/// </summary>
	private float showRAnswTime_fl = 3 /*sec*/;
	
	//timer
	private float timeToThink_fl;
	private bool startTimer_bl = false;
	private float startTime_fl;
	private float curTime_fl;
	private float myTime_fl;
	/// <summary>
	/// Opponent's remaining time. It is set by the bot coroutine here and static so other code can
	/// write it.
	/// </summary>
	public static float opTime_fl;
	
	//to show time
	private int myTimeToShow_int;
	
	//end game ress
	public static bool isMeRight_bl = false;
	public static bool isOpRight_bl = false;
	public static bool isMeAnswer_bl = false;
	public static bool isOpAnswer_bl = false;
	
	private bool isDrawQuest_bl = false;
	public bool weHaveQ_bl = false;
	
	/// <summary>
	/// 0 means no result yet, 1 means this player wins, 2 means the opponent wins and 3 means a
	/// draw.
	/// </summary>
	private int whoIsWinner_int = 0;
	
	private float whiteFonSize_fl;
	private float whiteFonSizeFld_fl;
	
	private bool showRightOrNotAnsw_bl = false;
	
	private bool isDrawOpRightable_bl = false;
	
	//graphiks
	private Rect quest_rect;
	private Rect myTimer_rect;
	private Rect opTimer_rect;
	private Rect myTimerText_rect;
	private Rect opTimerText_rect;
	private Rect opRightOrNot_rect;
	
	private Texture2D myTimer_t2d;
	private Texture2D opTimer_t2d;
	private Texture2D opRight_t2d;
	private Texture2D opWrong_t2d;
	private Texture2D opAnsw_t2d;
	
	private float questTSize_fl;
	private float timerTSize_fl;
	
	private string quest_str;
	private string isMeRight_str;
	private string isOpRight_str;
	private string rightTxt_str;
	private string wrongTxt_str;
	
	private string myTimeToShow_str;
	private string opTimeToShow_str;
	
	private bool botiswork_bl = false;
	private float botRes_fl;
	private int botAnsw1_int;
	private int botAnsw2_int;
	

	/// <summary>
	/// Start has to run before the game starts because it allocates the arrays and loads the
	/// sprites that drawing relies on. scaleRateClac_func must run before anything calls
	/// scaleTransform.
	/// </summary>
	void Start () {
		map_go = new GameObject[mapWidth_int, mapHeight_int];
		mapPeace_sprite = Resources.Load<Sprite>("pictures/mgames/qubegame/mappeace");
		peace_sprite = Resources.Load<Sprite>("pictures/mgames/qubegame/pp");
		rAnswerRama_sprite = Resources.Load<Sprite>("pictures/mgames/qubegame/questrama");
		fieldRama_sprite = Resources.Load<Sprite>("pictures/mgames/qubegame/otvrama");
		greenRama_sprite = Resources.Load<Sprite>("pictures/mgames/qubegame/greenlight");
		redRama_sprite = Resources.Load<Sprite>("pictures/mgames/qubegame/redlight");
		
		blackPeace_int = new int[mapWidth_int, mapHeight_int, peacesCount_int, peacesCount_int];
		rightAnsw_int = new int[peacesCount_int, peacesCount_int];
		rightAnswVar_int = new int[4, peacesCount_int, peacesCount_int];
		
		scaleRateClac_func();
		
		init_func();
	}
	
	void Update () {
		
		if(isGameGoing_bl){
			ladderGame_scr.isMiniGameGoing_bl = true;
			
			// Both players must report sync, or only this one when playing the bot. The flags are
			// cleared so that generation happens once per sync.
			if(syncme_cl.isMeQubeSync_bl && syncme_cl.isOpQubeSync_bl || (ladderGame_scr.isPlayWithBot_bl && syncme_cl.isMeQubeSync_bl)){
				syncme_cl.isMeQubeSync_bl = false;
				syncme_cl.isOpQubeSync_bl = false;
				
				gerRandomAnswer_func();
			}
			
			// The flag is consumed at once, so the map is built a single time per question.
			if(weHaveQ_bl){
				weHaveQ_bl = false;
				isDrawQuest_bl = true;
				
				weHaveQuest_func();
			}
			
			// Both answers have arrived, so the flags are reset to stop afterAnswer_func starting
			// again every frame.
			if(isMeAnswer_bl && isOpAnswer_bl)
			{
				isMeAnswer_bl = false;
				isOpAnswer_bl = false;
				//времья на обдумывания
				afterAnswer_func();
			}
			
			//if stop timer and i am - RIGHT or MISTAKE
			if(startTimer_bl)
			{
				//рассчитать ответпротивника с ботом
				if(ladderGame_scr.isPlayWithBot_bl && !botiswork_bl)
				{
					botiswork_bl = true;
					
					// botiswork_bl is latched, so only one bot answer is scheduled per round.
					botWork_func();
				}
				
				// The global flag keeps the clock sound from being restarted every frame.
				if(!global.soundClockTurnOn_bl && !global.isSoundOff_bl)
				{
					global.soundClockTurnOn_bl = true;
					ladderGame_scr.clock_as.Play();
				}
				
				curTime_fl = Time.time;
				// Whole seconds left for display. For example, myTime_fl 10, additionTime_int 2
				// and 4 seconds elapsed give 8.
				myTimeToShow_int = (int)(myTime_fl + ladderGame_scr.additionTime_int - (curTime_fl - startTime_fl));
				
				ladderGame_scr.timeToShow_int = myTimeToShow_int;
				
				// Timeout counts as a wrong answer with zero time left. clearAll_func removes the
				// map, and the zero result is sent to the opponent.
				if((curTime_fl - startTime_fl) >= (ladderGame_scr.additionTime_int + myTime_fl)){
					
					//stop game
					startTimer_bl = false;
					isMeAnswer_bl = true;
					isMeRight_bl = false;
					myTime_fl = 0;
					
					clearAll_func();
					
					ladderGame_scr.clock_as.Stop();
					photonView.RPC("sendMyAnswerQG_RPC", PhotonTargets.Others, isMeRight_bl, myTime_fl);
				}
				
				
				
				// Answers are only read while the timer runs, because startTimer_bl is cleared on
				// the first valid tile click.
				if(Input.GetMouseButtonDown(0)){
					Vector3 pos_v3 = Input.mousePosition;
	
					Vector2 pos_v2 = (Vector2)Camera.main.ScreenToWorldPoint(pos_v3);
		
					// A zero-length ray at the point finds the 2D collider under the cursor. Only
					// map tiles get a BoxCollider2D in drawMap_func.
					collideRay_rh2 = Physics2D.Raycast(pos_v2, Vector2.zero, 0);
					
					//проверка попадания в область слов
					Vector2 dwVec2 = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
					
					//если попали...
					if(collideRay_rh2.collider){
						
						string name = collideRay_rh2.collider.name;
						
						// Tile names are "map_<row>_<column>", so part 1 is the row and part 2 the
						// column.
						if(name.Substring(0,3) == "map")
						{
							string[] divided = name.Split('_');
							
							int curDWidth = Convert.ToInt16(divided[2]);
							int curDHeight = Convert.ToInt16(divided[1]);
							
							startTimer_bl = false;
							
							curTime_fl = Time.time;
							// myTime_fl becomes the time left. For example, 10 with 4 seconds
							// elapsed leaves 6.
							myTime_fl = myTime_fl - (curTime_fl - startTime_fl);
							
							isMeAnswer_bl = true;
						
							// Right only if both the column and the row match the hidden correct
							// tile.
							if((curDWidth == rAnswWPlace_int) && (curDHeight == rAnswHPlace_int))
							{
								isMeRight_bl = true;
							}
							else
							{
								isMeRight_bl = false;
							}
							
							// Shown time is the time left plus the bonus, so 6 left plus 2 shows
							// "8".
							myTimeToShow_str = System.Math.Round((decimal)(myTime_fl + ladderGame_scr.additionTime_int), 2).ToString();
							
							
							ladderGame_scr.clock_as.Stop();
							
							//отрисовка правильно - неправильно
							drawRightOrNotAnsw_func(isMeRight_bl, curDWidth, curDHeight);
							
							// Sends the same left-plus-bonus value that is displayed, e.g. 8.
							// checkAnswerws_func reads it on the other side as the opponent's
							// opTime_fl.
							photonView.RPC("sendMyAnswerQG_RPC", PhotonTargets.Others, isMeRight_bl, myTime_fl + ladderGame_scr.additionTime_int);
						}
					}
				}
			}
			else
			{
				// The mini-game flag is true only while the answer timer runs, because the top of
				// Update sets it again every frame.
				ladderGame_scr.isMiniGameGoing_bl = false;
			}
		}
	}
	
	/// <summary>
	/// Layout is taken from fractions of Screen.height, centred on Screen.width*0.5, so it scales
	/// with the screen size. startMapPoint_v3 is in screen pixels, not world units.
	/// </summary>
	void init_func()
	{
		whiteFonSize_fl = 0.07f;
		whiteFonSizeFld_fl = 0.062f;
		startMapPoint_v3 = new Vector3(Screen.width*0.5f-Screen.height*0.2502f,Screen.height*0.2552f);
		betweenSp_fl = Screen.height*0.0255f;
		
		questTSize_fl = Screen.height*0.0313f;
		timerTSize_fl = Screen.height*0.026f;
		quest_str = language_scr.gametext_str[79];
		
		rightTxt_str = language_scr.gametext_str[144];
		wrongTxt_str = language_scr.gametext_str[145];
		
		quest_rect = global.createRect_func(-0.1776f, 0.5031f, 0.3089f, 0.1672f);
		myTimer_rect = global.createRect_func(-0.175f, 0.6896f, 0.087f, 0.0401f);
		opTimer_rect = global.createRect_func(0.0885f, 0.6896f, 0.087f, 0.0401f);
		myTimerText_rect = global.createRect_func(-0.166f, 0.694f, 0.068f, 0.0292f);
		opTimerText_rect = global.createRect_func(0.101f, 0.694f, 0.068f, 0.0292f);
		opRightOrNot_rect = global.createRect_func(0.0755f, 0.6766f, 0.113f, 0.0661f);
		
		myTimer_t2d = Resources.Load<Texture2D>("pictures/mgames/qubegame/mytimer");
		opTimer_t2d = Resources.Load<Texture2D>("pictures/mgames/qubegame/optimer");
		opRight_t2d = Resources.Load<Texture2D>("pictures/mgames/qubegame/opright");
		opWrong_t2d = Resources.Load<Texture2D>("pictures/mgames/qubegame/opwrong");
		opAnsw_t2d = Resources.Load<Texture2D>("pictures/mgames/qubegame/opansw");
	}
	
	void OnGUI() {
		//пока идут координаты - будет вызываться эта функция
		if(isGameGoing_bl && isDrawQuest_bl)
		{
			drawGraphiks_func();
		}
    }
	
	/// <summary>
	/// Sets up a new round. This player's thinking time is the base time scaled by timeDevider_fl,
	/// and the opponent's starting display uses opTimeDevider_fl. Every round flag is reset here,
	/// and a new syncme_cl component is added on each call.
	/// </summary>
	public void startTheGame_func()
	{
		timeToThink_fl = global.qubeGameTimeToThink_fl*ladderGame_scr.timeDevider_fl;
		myTime_fl = timeToThink_fl;
		
		isGameGoing_bl = true;
		
		myTimeToShow_str = System.Math.Round((decimal)timeToThink_fl, 2).ToString();
		opTimeToShow_str = System.Math.Round((decimal)(global.qubeGameTimeToThink_fl*ladderGame_scr.opTimeDevider_fl), 2).ToString();
		
		whoIsWinner_int = 0;
		showRightOrNotAnsw_bl = false;
		isDrawQuest_bl = false;
		weHaveQ_bl = false;
		startTimer_bl = false;
		isMeRight_bl = false;
		isOpRight_bl = false;
		isMeAnswer_bl = false;
		isOpAnswer_bl = false;
		isDrawOpRightable_bl = false;
		botiswork_bl = false;
		
		syncme_cl synch = gameObject.AddComponent<syncme_cl>();
		synch.sync("qube");
	}
	
	/// <summary>
	/// Guesses a column and a row with global.botAnswWithVer_func using botRAnswVer_fl, then picks
	/// a think time. The coroutine turns these into the opponent's answer.
	/// </summary>
	void botWork_func()
	{
		botAnsw1_int = global.botAnswWithVer_func(rAnswWPlace_int, mapWidth_int, ladderGame_scr.botRAnswVer_fl);
		botAnsw2_int = global.botAnswWithVer_func(rAnswHPlace_int, mapHeight_int, ladderGame_scr.botRAnswVer_fl);
		
		botRes_fl =  (float)global.botThinkTime_func(global.qubeGameTimeToThink_fl, ladderGame_scr.botlevel_int, 1.2f);
		
		StartCoroutine(botDelay_ie(botRes_fl));
	}
	
	private IEnumerator botDelay_ie(float delay)
	{
        yield return new WaitForSeconds(delay);
		
		// The bot is right only if both guesses hit. isOpRight_bl is not cleared on a miss, so it
		// depends on startTheGame_func having reset it.
		if((botAnsw1_int == rAnswWPlace_int) && (botAnsw2_int == rAnswHPlace_int))
		{
			isOpRight_bl = true;
		}
		
		curTime_fl = Time.time;
		// The bot's remaining time is the base time minus its delay. For example, 10 minus 3.5
		// gives 6.5.
		opTime_fl = global.qubeGameTimeToThink_fl - botRes_fl;
		
		isOpAnswer_bl = true;
    }
	
	/// <summary>
	/// Puts a green or red frame over tile (x, y), using its own start point and spacing. The name
	/// "rOrNotPict" lets clearAll_func find and remove it.
	/// </summary>
	void drawRightOrNotAnsw_func(bool isRight_bl, int x, int y)
	{
		GameObject rOrNotPict = new GameObject("rOrNotPict");
		
		Vector3 pictSize = scaleTransform(redRama_sprite.texture.height, 0.087f);
		float betweenSpace = Screen.height*0.0005f;
		
		Vector3 startPoint = new Vector3(Screen.width*0.5f-Screen.height*0.2635f, Screen.height*0.2677f);
		float scaleSpriteSize = scaleRate_fl*redRama_sprite.texture.height*pictSize.x;
		
		rOrNotPict.transform.localScale = pictSize;
		Vector3 pictPoint = WhereToPutScreen_func(startPoint, scaleSpriteSize, betweenSpace, x, y, -1);	
		rOrNotPict.transform.position = pictPoint;
		
		rOrNotPict.AddComponent<SpriteRenderer>();
		
		if(isRight_bl)
		{
			rOrNotPict.GetComponent<SpriteRenderer>().sprite = greenRama_sprite;
		}
		else
		{
			rOrNotPict.GetComponent<SpriteRenderer>().sprite = redRama_sprite;
		}
	}
	
	/// <summary>
	/// Shows the opponent's time, turns on its right/wrong mark and schedules clearing and scoring
	/// after showRAnswTime_fl seconds.
	/// </summary>
	void afterAnswer_func()
	{
		opTimeToShow_str = System.Math.Round((decimal)opTime_fl, 2).ToString();
		
		isDrawOpRightable_bl = true;
		
		StartCoroutine(answDelay(showRAnswTime_fl));
	}
	
	/// <summary>
	/// Clearing happens after the display delay and before scoring, so the finishing screen opens
	/// over an empty map.
	/// </summary>
	private IEnumerator answDelay(float delay)
	{
        yield return new WaitForSeconds(delay);
		isDrawOpRightable_bl = false;
		clearAll_func();
		checkAnswerws_func();
    }
	
	//отрисовка карты
	void drawMap_func()
	{
		// scaleMapPeaceSize_fl is the tile pitch that drawSmallKvad_func uses for map pieces, so
		// this method must run before generateRandomMap_func.
		Vector3 pictSize = scaleTransform(mapPeace_sprite.texture.height, whiteFonSizeFld_fl);
		scaleMapPeaceSize_fl = scaleRate_fl*mapPeace_sprite.texture.height*pictSize.x;
		
		Vector3 pictSizeFon = scaleTransform(mapPeace_sprite.texture.height, 0.0693f);
		float scaleFonISize = scaleRate_fl*mapPeace_sprite.texture.height*pictSizeFon.x;
		
		Vector3 pictSizeFld = scaleTransform(fieldRama_sprite.texture.height, 0.0693f);
		
		
		float betweenSpaceF = Screen.height*0.0182f;
		Vector3 startPointF = new Vector3(Screen.width*0.5f-Screen.height*0.2542f,Screen.height*0.2589f); 
		
		float scaleFldISize = scaleRate_fl*fieldRama_sprite.texture.height*pictSizeFld.x;
		
		for(int i=0; i < mapHeight_int; i++)
		{
			for(int j=0; j < mapWidth_int; j++)
			{
				// The name encodes row then column, and the click parser in Update splits it back
				// into those two numbers.
				string name = "map_"+i+"_"+j;
				map_go[j,i] = new GameObject(name);
				map_go[j,i].transform.localScale = pictSizeFon;
				Vector3 pictPoint = WhereToPutScreen_func(startPointF, scaleFonISize, betweenSpaceF, j, i, -2);	
				map_go[j,i].transform.position = pictPoint;	
				map_go[j,i].AddComponent<SpriteRenderer>();
				map_go[j,i].GetComponent<SpriteRenderer>().sprite = mapPeace_sprite;
				
				// The collider is what makes a tile clickable through the Physics2D raycast in
				// Update.
				map_go[j, i].AddComponent<BoxCollider2D>();
				
				
				//разместим рамки
				GameObject fieldRamka = new GameObject("rama"+j+i);
				
				fieldRamka.transform.localScale = pictSizeFld;
				// The frames use the same grid as the tiles but are placed at z -4. Their names
				// "rama"+column+row stay unique because the 6×3 map has only single-digit indices.
				Vector3 pictPointF = WhereToPutScreen_func(startPointF, scaleFldISize, betweenSpaceF, j, i, -4);	
				fieldRamka.transform.position = pictPointF;	
				fieldRamka.AddComponent<SpriteRenderer>();
				fieldRamka.GetComponent<SpriteRenderer>().sprite = fieldRama_sprite;
			}
		}
	}
	
	//функция расчета коеффициента размера посоля в unit
	void scaleRateClac_func()
	{
		// An orthographic camera sees 2×orthographicSize world units over Screen.height pixels.
		float worldScreenHeight = Camera.main.orthographicSize * 2f;
		
		float unitInPixels = Screen.height/worldScreenHeight;
		
		// scaleRate_fl times a texture's pixel height gives the sprite's on-screen size at scale
		// 1, which scaleTransform relies on.
		scaleRate_fl = unitInPixels/100f;
	}
	
	//функция возвращает коеффициент, которым надо делать трансформ, чтобы получить хороший размер в пикселях
	//фуекция в пикселях scenePictSize_fl
	Vector3 scaleTransform(float realPictSize_fl, float scenePictSize_fl)
	{
		Vector3 pictSize;
		float scaleSpriteSize = scaleRate_fl*realPictSize_fl;
		// Scale is the target size (a fraction of screen height) divided by the current on-screen
		// size. For example, a height of 1000 with 0.07 targets 70 px, and a sprite of 140 px gets
		// scale 0.5.
		float scaleNumber = scenePictSize_fl*Screen.height/scaleSpriteSize;
		
		pictSize = new Vector3(scaleNumber, scaleNumber, 1);
		
		return pictSize;
	}
	
	//функция вочвращает новое Vector3 из pixels (визуально), в Vector3 (wrld), которое лежит на основе startPoint_v3 (wrld) и начнет со сдвигом в клетки
	Vector3 WhereToPutScreen_func(Vector3 firstWorldPoint_v3, float scaleSpriteSize, float betweenSpace, int x, int y, int z)
	{
		// Pixel offset to the centre of cell (x, y), going right and down from the start point.
		// For example, size 40 and gap 5 give x=2 → 20+80+10=110. The z of 1 is the distance used
		// by ScreenToWorldPoint.
		Vector3 delta = new Vector3( scaleSpriteSize*0.5f + scaleSpriteSize*x+betweenSpace*x, -(scaleSpriteSize*0.5f + scaleSpriteSize*y+betweenSpace*y), 1);
		
		Vector3 sumCoord = delta + firstWorldPoint_v3;
	
		Vector3 res = Camera.main.ScreenToWorldPoint(sumCoord);

		// The caller's z replaces the depth, which sets the layer: -4 frames, -3 pieces, -2 tiles,
		// -1 result frame.
		res = new Vector3(res.x, res.y, z);
		
        return res;
	}
	
	//функция генерирует случайные данные для правильного ответа и карты
	void gerRandomAnswer_func()
	{
		// Only the master client makes the pattern, so both players share one base pattern. Others
		// get it through sendRandQubeData_RPC.
		if(!PhotonNetwork.isMasterClient)
		{
			return;
		}
		
		//генерируем нулевой ответ = правкльному ответу
		for (int i = 0; i < peacesCount_int; i++)
		{
			for (int j = 0; j < peacesCount_int; j++)
			{
				// Each cell is 0 or 1, and each one is sent with its indices as its own RPC, nine
				// per question at size 3.
				rightAnswVar_int[0, j, i] = random.Next(0,2);
				
				photonView.RPC("sendRandQubeData_RPC", PhotonTargets.Others, rightAnswVar_int[0, j, i], i, j);
				
				// The condition is only true on the last cell, so the question is flagged once all
				// cells have been sent.
				if(i == (peacesCount_int - 1) && j == (peacesCount_int - 1))
				{
					weHaveQ_bl = true;
				}
			}
		}
	}
	
	//мы получили комманду, что мы приступили к генерации вопроса
	void weHaveQuest_func()
	{
		// The correct tile is picked with this client's own Random, independently of the shared
		// pattern.
		rAnswHPlace_int = random.Next(0,mapHeight_int);
		rAnswWPlace_int = random.Next(0,mapWidth_int);
		
		//повернем вокруг свотего центра матрицу правильного ответа
		fullRightAnsw_func();
		//прорисуем карту
		drawMap_func();
		//отрисовываем окошко квеста, это проверка правлиности ответа
		drawInitCube_func();
		//рисуем игровую карту
		generateRandomMap();
	}
	
	//поворачивает вектор 0 на 3 раза и записывает все в вектора
	void fullRightAnsw_func()
	{
		// Variant i is variant i-1 rotated. For example, at size 3, cell [i-1, 0, 0] goes to [i,
		// 2, 0].
		for(int i = 1; i < 4; i++)
		{
			for(int j = 0; j < peacesCount_int; j++)
			{
				for(int k = 0; k < peacesCount_int; k++)
				{
					rightAnswVar_int[i, (peacesCount_int - k - 1), j] = rightAnswVar_int[(i-1), j, k];
				}
			}
		}
	}
	
	//функция отрисовывает вопрос 3х3
	void drawInitCube_func()
	{
		Vector3 startMeeow_v3 = new Vector3(Screen.width*0.5f + Screen.height*0.1335f, Screen.height*0.4657f); 
		
		Vector3 pictSizeFld = scaleTransform(mapPeace_sprite.texture.height, whiteFonSize_fl);
		float scaleFldISize = scaleRate_fl*mapPeace_sprite.texture.height*pictSizeFld.x;
		
		GameObject ramkaRandoma = new GameObject("rAnswRama");
		Vector3 pictSizeF = scaleTransform(rAnswerRama_sprite.texture.height, 0.076f);
		ramkaRandoma.transform.localScale = pictSizeF;
		Vector3 startPointF = new Vector3(Screen.width*0.5f+Screen.height*0.1302f,Screen.height*0.4693f); 
		
		float scaleFldSize = scaleRate_fl*rAnswerRama_sprite.texture.height*pictSizeF.x;
		
		Vector3 pictPointF = WhereToPutScreen_func(startPointF, scaleFldSize, 0, 0, 0, -4);
		ramkaRandoma.transform.position = pictPointF;
		ramkaRandoma.AddComponent<SpriteRenderer>();
		ramkaRandoma.GetComponent<SpriteRenderer>().sprite = rAnswerRama_sprite;
		//конец отрисовки рамки
		
		GameObject randomMapPointWhite = new GameObject("rAnsw");
		
		Vector3 pictSizeR = scaleTransform(mapPeace_sprite.texture.height, 0.076f);
		float scaleMapSizeR = scaleRate_fl*mapPeace_sprite.texture.height*pictSizeR.x;
		
		randomMapPointWhite.transform.localScale = pictSizeR;
		Vector3 pictPointR = WhereToPutScreen_func(startPointF, scaleMapSizeR, 0, 0, 0, -2);	
		randomMapPointWhite.transform.position = pictPointR;	
		randomMapPointWhite.AddComponent<SpriteRenderer>();
		randomMapPointWhite.GetComponent<SpriteRenderer>().sprite = mapPeace_sprite;
		
		//рисуем случайную карту
		for(int i = 0; i < peacesCount_int; i++)
		{
			for(int j = 0; j < peacesCount_int; j++)
			{
				// The question shows a piece where the base pattern is 1. Pieces use map
				// coordinates 0,0 and the suffix "quest" so clearAll_func can find them.
				if(rightAnswVar_int[0, j,i] == 1)
				{
					drawSmallKvad_func(startMeeow_v3, 0, 0, j, i, whiteFonSize_fl, scaleFldISize, "quest");
				}
			}
		}
	}
	
	//функция генерирует случайную карту
	void generateRandomMap()
	{
		//ставим правильный ответ
		Vector3 startMeeow_v3 = new Vector3(startMapPoint_v3.x, startMapPoint_v3.y); 
		
		for(int i = 0; i < mapHeight_int; i++)
		{
			for(int j = 0; j < mapWidth_int; j++)
			{
				//рисуем правильный ответ если попали в клетку
				if(i == rAnswHPlace_int && j == rAnswWPlace_int)
				{
					// The correct tile shows a random rotation, drawn where that variant is 0, so
					// its pieces fill the gaps of the question.
					int curChoise_int = random.Next(0, 4);
					for(int h=0; h < peacesCount_int; h++)
					{
						for(int l=0; l < peacesCount_int; l++)
						{
							// Zero cells are drawn here, the inverse of the 1 cells drawn for
							// other tiles and for the question.
							if(rightAnswVar_int[curChoise_int, l, h] == 0)
							{
								drawSmallKvad_func(startMeeow_v3, j, i, l, h, whiteFonSizeFld_fl, scaleMapPeaceSize_fl, "map");
							}
						}
					}
				}
				else //рисуем какую-то рандомную хуету
				{
					int[,] kvadrKVadrat_int = new int[peacesCount_int,peacesCount_int];
					
					int[] clearKvad_int = new int[4];
					for(int v=0; v < 4; v++)
					{
						clearKvad_int[v] = 0;
					}
					
					for(int h=0; h < peacesCount_int; h++)
					{
						for(int k=0; k < peacesCount_int; k++)
						{
							kvadrKVadrat_int[k,h] = random.Next(0, 2);
							
							for(int z=0; z < 4; z++)
							{
								// Counts, for each rotation, how many cells of the random grid
								// differ from it. A count of 9 means the grid is that rotation's
								// exact complement and would look like the correct tile.
								if(rightAnswVar_int[z, k, h] != kvadrKVadrat_int[k, h])
								{
									clearKvad_int[z] = clearKvad_int[z] + 1;
								}
							}
						}
					}
					
					//если у нас в матрице ВСЕГДА находилось хоть одно умнажение на ноль, то мы находим дырку и заполняем ее
					for(int b=0; b < 4; b++)
					{
						// For such a grid, one random cell and the three cells reached by
						// repeatedly applying the index map below are set to the base pattern's
						// value. At size 3, starting at [0,0] this covers [0,0], [2,0], [2,2] and
						// [0,2].
						if(clearKvad_int[b] == (peacesCount_int*peacesCount_int))
						{
							//рандомим дырку
							int[] posx = new int[4];
							int[] posy = new int[4];
							posx[0] = random.Next(0, peacesCount_int);
							posy[0] = random.Next(0, peacesCount_int);
							int valltt = rightAnswVar_int[0, posy[0], posx[0]];
							
							kvadrKVadrat_int[posy[0], posx[0]] = valltt;
							
								for(int v = 1; v < 4; v++)
								{
									posy[v] = peacesCount_int - 1 - posx[v-1];
									posx[v] = posy[v-1];
									kvadrKVadrat_int[posy[v], posx[v]] = valltt;
								}
						}
					}
					
					for(int h=0; h < peacesCount_int; h++)
					{
						for(int k=0; k < peacesCount_int; k++)
						{
							if(kvadrKVadrat_int[k,h] == 1)
							{
								drawSmallKvad_func(startMeeow_v3, j, i, k, h, whiteFonSizeFld_fl, scaleMapPeaceSize_fl, "map");
							}
						}
					}
				}
			}
		}
		
		// The timer starts only after the whole map is drawn, so drawing time isn't counted
		// against the player.
		startTime_fl = Time.time;
		
		startTimer_bl = true;
	}

	//функция отрисовывает маленький квадратик
	void drawSmallKvad_func(Vector3 startPoint_v3, int mapx, int mapy, int peacex, int peacey, float fonPictSize_fl, float scaleMapPeaceSizeL_fl, string uname_str)
	{
		// The name pattern "peace<mapx>_<mapy>_<peacex>_<peacey>_<suffix>" has to match the lookup
		// in clearAll_func, or the pieces are left on screen.
		string name = "peace"+mapx+"_"+mapy+"_"+peacex+"_"+peacey+"_"+uname_str;
		
		GameObject randomMapPoint = new GameObject(name);
		// Each piece is a peacesCount_int-th of a tile's size, so three pieces span one tile.
		Vector3 pictSizeR = scaleTransform(peace_sprite.texture.height, fonPictSize_fl/peacesCount_int);
		float scaleMapSizeR = scaleRate_fl*peace_sprite.texture.height*pictSizeR.x;
		
		
		randomMapPoint.transform.localScale = pictSizeR;
		
		// Offsets the start point to the top-left of tile (mapx, mapy) using the tile pitch plus
		// betweenSp_fl, then places the piece inside it.
		Vector3 delta_v3 = new Vector3(scaleMapPeaceSizeL_fl*mapx+betweenSp_fl*mapx, -(scaleMapPeaceSizeL_fl*mapy+betweenSp_fl*mapy), 1);
		
		Vector3 startPointF = startPoint_v3 + delta_v3;
		Vector3 pictPointR = WhereToPutScreen_func(startPointF, scaleMapSizeR, 0, peacex, peacey, -3);
		randomMapPoint.transform.position = pictPointR;
		randomMapPoint.AddComponent<SpriteRenderer>();
		randomMapPoint.GetComponent<SpriteRenderer>().sprite = peace_sprite;
	}
	
	void drawGraphiks_func()
	{
		GUI.skin = ladderGame_scr.nadp2_skin;
		
		GUI.skin.label.fontSize = (int)Math.Floor(questTSize_fl);
		GUI.skin.label.alignment = TextAnchor.UpperLeft;
		
		GUI.contentColor = datagame_cl.answerColor_clr;
		GUI.Label(quest_rect, quest_str);
		
		if(isDrawOpRightable_bl)
		{
			if(isOpRight_bl)
			{
				GUI.DrawTexture(opRightOrNot_rect, opRight_t2d);
			}
			else
			{
				GUI.DrawTexture(opRightOrNot_rect, opWrong_t2d);
			}
		}
		
		// Drawn in the same rect as the right/wrong mark. It is only visible while the opponent
		// has answered and this player hasn't, because afterAnswer clears both flags.
		if(isOpAnswer_bl)
		{
			GUI.DrawTexture(opRightOrNot_rect, opAnsw_t2d);
		}
		
		GUI.DrawTexture(myTimer_rect, myTimer_t2d);
		GUI.DrawTexture(opTimer_rect, opTimer_t2d);
		
		GUI.skin = ladderGame_scr.nadp5_skin;
		
		GUI.skin.label.fontSize = (int)Math.Floor(timerTSize_fl);
		GUI.skin.label.alignment = TextAnchor.UpperLeft;
		
		
		GUI.contentColor = datagame_cl.answerColor_clr;
		
		// Periods in the time text are shown as colons.
		GUI.Label(myTimerText_rect, myTimeToShow_str.Replace(".",":"));
		GUI.Label(opTimerText_rect, opTimeToShow_str.Replace(".",":"));
	}
	
	//удаляет спрайты
	void clearAll_func()
	{
		// GameObject.Find returns one object per name, so each name is looked up and removed
		// separately.
		GameObject randomMapPointWhiteG = GameObject.Find("rAnsw");
		GameObject ramkaRandomaG = GameObject.Find("rAnswRama");
		GameObject ramkaO = GameObject.Find("rOrNotPict");
		
		Destroy(randomMapPointWhiteG);
		Destroy(ramkaRandomaG);
		Destroy(ramkaO);
		
		for(int i=0; i < mapHeight_int; i++)
		{
			for(int j=0; j < mapWidth_int; j++)
			{
				GameObject fg = GameObject.Find("rama"+j+i);
				Destroy(fg);
				
				for(int k=0; k < peacesCount_int; k++)
				{
					for(int l=0; l < peacesCount_int; l++)
					{
						// The lookup uses map column, map row, then piece indices, matching the
						// name order in drawSmallKvad_func.
						GameObject kVadG = GameObject.Find("peace"+j+"_"+i+"_"+l+"_"+k+"_map");
						
						GameObject kVadG2 = GameObject.Find("peace"+j+"_"+i+"_"+l+"_"+k+"_quest");
						
						Destroy(kVadG);
						Destroy(kVadG2);
					}
				}
				
				Destroy(map_go[j,i]);
			}
		}
	}
	
	void checkAnswerws_func()
	{
		//отрисовка резалта
		if(isMeRight_bl && isOpRight_bl)
		{
			isMeRight_str = rightTxt_str;
			isOpRight_str = rightTxt_str;
			
			// Used time is thinking time minus the time left. For example, 10 minus (6 plus 2)
			// gives 2. If both are right, the player who used less time wins, and equal times are
			// a draw.
			if(timeToThink_fl - (myTime_fl + ladderGame_scr.additionTime_int) < global.qubeGameTimeToThink_fl*ladderGame_scr.opTimeDevider_fl - opTime_fl)
			{
				whoIsWinner_int = 1;
			}
			else if(global.qubeGameTimeToThink_fl*ladderGame_scr.opTimeDevider_fl - opTime_fl < timeToThink_fl - (myTime_fl + ladderGame_scr.additionTime_int))
			{
				whoIsWinner_int = 2;
			}
			else
			{
				whoIsWinner_int = 3;
			}
		}
		else if(!isMeRight_bl && !isOpRight_bl)
		{
			isMeRight_str = wrongTxt_str;
			isOpRight_str = wrongTxt_str;
			
			whoIsWinner_int = 3;
		}
		else if(isMeRight_bl)
		{
			isMeRight_str = rightTxt_str;
			isOpRight_str = wrongTxt_str;
			
			whoIsWinner_int = 1;
		}
		else
		{
			isMeRight_str = wrongTxt_str;
			isOpRight_str = rightTxt_str;
			
			whoIsWinner_int = 2;
		}
		
		if(whoIsWinner_int != 0)
		{
			isDrawQuest_bl = false;
			// Hands the used times, the winner code and the right/wrong texts to the shared
			// finishing screen, and stops the question GUI through isDrawQuest_bl.
			gamefunctions.drawFinPartGame_func(0f, 0f, timeToThink_fl-(myTime_fl + ladderGame_scr.additionTime_int), global.qubeGameTimeToThink_fl*ladderGame_scr.opTimeDevider_fl - opTime_fl, whoIsWinner_int, isMeRight_str, isOpRight_str);
		}
	}
}
