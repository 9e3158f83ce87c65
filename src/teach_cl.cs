/*
 * Draws an in-game help banner and a question/bug icon pair with Unity's immediate-mode GUI. Any
 * code starts help through the static initTeachSys_func, which sets the screen and help numbers
 * and raises starTeach_bl. On the next Update the instance reads that help entry from the static
 * allTeaches_tc array, lays out the banner and places the icons for the room, then clears the
 * flag. OnGUI draws the icons every frame and the banner while isTeachWork_bl is set. The banner's
 * Next and Close buttons step through entries, jump to another screen's help or end help, and a
 * click outside the banner is handled according to typeOfBehav_int.
 */
using UnityEngine;
using System;
public class teach_cl : MonoBehaviour {


    private string ourText_str=string.Empty;

    private Rect tWinAll_rect;
    private Rect tWinMain_rect;
    private Rect tWinDop_rect;
    private Rect tWinClose_rect;
    private Rect tWinNext_rect;
    private Rect tWinText_rect;

    private Texture2D tWinMain_t2d;
    private Texture2D tWinDop_t2d;
    private Texture2D tWinClose_t2d;
    private Texture2D tWinNext_t2d;

    /// <summary>
    /// Set by an outside click in mode 1, so that Next shows the current entry again instead of
    /// advancing; initCurTeach_func clears it.
    /// </summary>
    private bool isWeOutside_bl;//е помощь не должна «включать» другую, если она уже не активна//а также отменять функции кнопок в случае попытки

    /// <summary>
    /// Whether the pointer arrow image is drawn; it is false only when the entry's arrow state is
    /// 0.
    /// </summary>
    private bool isDopAroow_bl;
    /// <summary>
    /// Set for arrow state 2, where the arrow sits below the body and is drawn turned by 180
    /// degrees.
    /// </summary>
    private bool isDopArrowRot_bl;

    /// <summary>
    /// When set, Next opens help for screen skachRoomNumb_int, and Close advances to the next entry
    /// instead of closing.
    /// </summary>
    private bool isSkachInOtherRoom_bl;
    private int skachRoomNumb_int;
    /// <summary>
    /// Stays 0 when the entry's next help is -1, so a jump then starts at the first help of the
    /// target screen.
    /// </summary>
    private int skachTeachNumb_int;

    private bool isDrawNextArrow_bl;
    private bool isDrawClose_bl;

    private Rect questSig_rect;
    private Rect bugSig_rect;

    private Texture2D questSig_t2d;
    private Texture2D bugSig_t2d;

    private bool drawBugIc_bl;

    /// <summary>
    /// Translucent white (alpha 0.4) applied only to the icons, and reset to white after they are
    /// drawn.
    /// </summary>
    private Color clr;
    public static bool isTeachWork_bl;
    /// <summary>
    /// Static callers set this and Update consumes it, so instance layout is rebuilt on the next
    /// frame rather than inside the static call.
    /// </summary>
    public static bool starTeach_bl;

    public static int curTeachNumber_int;
    public static int curRoomNumber_int;

    /// <summary>
    /// Per-help entries indexed by help number; there must be an entry for every index that Next or
    /// Close can reach.
    /// </summary>
    public static teachMe_st[] allTeaches_tc = null;
    /// <summary>
    /// Text source for the current screen; its helpsCount_int tells Next when the last entry has
    /// been reached.
    /// </summary>
    private static teachTxt_cl myteach;

    /// <summary>
    /// One help entry: window position and anchoring, arrow state and x offset, text, which buttons
    /// show, and an optional jump target where -1 means none.
    /// </summary>
    public struct teachMe_st
    {
        public float mainWinPosX_fl;
        public float mainWinPosY_fl;
        public int dopWinState_int;
        public float dopWinPos_fl;
        public string teachText_str;
        public bool isDrawNext_bl;
        public bool isDrawClose_bl;
        public int nextRoomNumb_int;
        public int nextTeachNumb_int;
        public bool isLeft_bl;
    }

    /// <summary>
    /// Values 1 and 2 choose how Update reacts to a click outside the banner; any other value
    /// ignores such clicks.
    /// </summary>
    public static int typeOfBehav_int;
    private Rect allScreen_rect;
    private GUISkin zatemn_skin;



    //help'ы
    void Start()
    {

        init_func();
    }
    void Update()
    {
        if (starTeach_bl)
        {
            initCurTeach_func(curTeachNumber_int);
            questRectInit_func(curRoomNumber_int);
            starTeach_bl = false;
        }

        if ((Input.GetMouseButtonDown(0))&&isTeachWork_bl)
        {
            if ((typeOfBehav_int == 1) || (typeOfBehav_int == 2))
            {
                // Input.mousePosition has its origin at the bottom left while GUI rects use the
                // top left, so y is flipped; e.g. on a screen 1080 high, mouse y 1000 becomes GUI
                // y 80.
                Vector2 mouseGuiPos_v2 = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
                if (!tWinAll_rect.Contains(mouseGuiPos_v2))
                {
                    if (typeOfBehav_int == 1)
                    {
                        // Mode 1 keeps the banner open but swaps in a fixed text until Next is
                        // pressed.
                        isWeOutside_bl = true;


                        teachButTry_func();

                    }
                    if (typeOfBehav_int == 2)
                    {
                        // Mode 2 closes the banner on any outside click.
                        isTeachWork_bl = false;
                    }
                }
            }
        }
    }
    private void init_func()
    {
        tWinMain_t2d = Resources.Load<Texture2D>("pictures/more/teach/mainwin");
        tWinDop_t2d = Resources.Load<Texture2D>("pictures/more/teach/ukazwin");
        tWinClose_t2d = Resources.Load<Texture2D>("pictures/more/teach/closebut");
        tWinNext_t2d = Resources.Load<Texture2D>("pictures/more/teach/nextbut");

        questSig_t2d = Resources.Load<Texture2D>("pictures/more/teach/vop");
        bugSig_t2d = Resources.Load<Texture2D>("pictures/more/teach/bug");

        // Default layout until the first help starts: arrow on top, both buttons shown, no jump.
        initTeachPlace_func(-0.053f, 0.134f, 0.02f, 1, true, true, -1, -1, false);
        allScreen_rect = new Rect(0, 0, Screen.width, Screen.height);
        zatemn_skin = Resources.Load<GUISkin>("skins/zatemn_skin");

        clr = new Color(1f, 1f, 1f, 0.4f);

         // Square side is 7% of screen height, and x is also measured in heights; e.g. at
         // 1920x1080 the rect is x 1863.84, y 345.6, side 75.6.
         bugSig_rect = new Rect(//an masheb //
                Screen.width - 0.052f * Screen.height,
                0.32f * Screen.height,
                0.07f * Screen.height, 0.07f * Screen.height);
    }
    private void initTeachPlace_func(float mwx,//размещение подсказки
        float mwy,//размещение подсказки
        float dwx,
        int dws,//0-нет , 1 - сверху. 2 - снизу
        bool isdrnext,//рисовать кнопку всё понятно
        bool isdrclose,//рисовать кнопку закрыть
        int nextRoomNumb,//полседующая комната с помощью
        int nextTeachNumb,//следующая помощь в комнате
        bool isLeft)
    {

        // Jump state is reset first so an entry without a target does not inherit the previous
        // entry's jump.
        isSkachInOtherRoom_bl = false;
        skachRoomNumb_int = 0;
        skachTeachNumb_int = 0;


        if (!isLeft)
        {
            tWinAll_rect = global.createRect_func(mwx, mwy, 0.456f, 0.337f);
        }
        else
        {
            tWinAll_rect = global.createRectLeft_func(mwx, mwy, 0.456f, 0.337f);
        }

        isDrawNextArrow_bl = isdrnext;
        isDrawClose_bl = isdrclose;

        // In both layouts the arrow strip (0.083) and body (0.254) add up to the 0.337 outer
        // height; a state other than 0, 1 or 2 leaves the inner rects as they were.
        if ((dws == 1) || (dws == 0))//стрелка-тумблер сверху или не рисуем
        {
            tWinDop_rect = global.createRectLeft_func(dwx, 0.0f, 0.068f, 0.083f);
            tWinMain_rect = global.createRectLeft_func(0.0f, 0.083f, 0.456f, 0.254f);
            tWinClose_rect = global.createRectLeft_func(0.392f, 0.0965f, 0.05f, 0.05f);
            tWinNext_rect = global.createRectLeft_func(0.369f, 0.272f, 0.07f, 0.048f);
            tWinText_rect = global.createRectLeft_func(0.014f, 0.09f, 0.333f, 0.24f);
            isDopArrowRot_bl = false;
        }
        if (dws == 2)//стрелка-тумблер внизу рисуем
        {
            // Bottom layout: the body starts at 0, the arrow strip follows at 0.254, and the
            // buttons and text move up by the same 0.083.
            tWinDop_rect = global.createRectLeft_func(dwx, 0.254f, 0.066f, 0.083f);
            tWinMain_rect = global.createRectLeft_func(0.0f, 0.0f, 0.456f, 0.254f);
            tWinClose_rect = global.createRectLeft_func(0.392f, 0.0135f, 0.05f, 0.05f);
            tWinNext_rect = global.createRectLeft_func(0.369f, 0.189f, 0.07f, 0.048f);
            tWinText_rect = global.createRectLeft_func(0.014f, 0.011f, 0.333f, 0.24f);
            isDopArrowRot_bl = true;
        }

        if (dws == 0)
        {
            isDopAroow_bl = false;
        }
        else
        {
            isDopAroow_bl = true;
        }

        // -1 means no jump; a room with next help -1 jumps to that room's help 0.
        if (nextRoomNumb != -1)
        {
            isSkachInOtherRoom_bl = true;
            skachRoomNumb_int = nextRoomNumb;
            if (nextTeachNumb != -1)
            {
                skachTeachNumb_int = nextTeachNumb;
            }
        }
    }

    void OnGUI()
    {
        GUI.depth = 1;
        //кнопка подсказка и баг
        drawQuestSig_func();

        //рисуем баннер помощи
        if (isTeachWork_bl)
        {
            drawHelpWin_func();
            
        }
        GUI.depth = 0;
    }
    private void drawQuestSig_func()
    {
        GUI.color = clr;
        GUI.DrawTexture(questSig_rect, questSig_t2d);
        GUI.skin = global.ordbut_skin;
        GUI.contentColor = Color.white;
        // Starts help at entry 0 of the current room, but only when no help is running, the bug
        // form is hidden and the pre-game phase is not going.
        if (GUI.Button(questSig_rect, GUIContent.none))
        {
            if ((!isTeachWork_bl) && (!MainMenu_scr.isShowSndBug_bl) && (!global.isGamePreGameIsGoing_bl))
            {
                initTeachSys_func(curRoomNumber_int, 0, true);
            }
        }

        // Only rooms 0, 3, 6 and 12 turn the bug icon on, in questRectInit_func.
        if (drawBugIc_bl)
        {

            GUI.DrawTexture(bugSig_rect, bugSig_t2d);
            if (GUI.Button(bugSig_rect, GUIContent.none))
            {

                if ((!isTeachWork_bl) && (!MainMenu_scr.isShowSndBug_bl) && (!global.isGamePreGameIsGoing_bl))
                {
                    MainMenu_scr.sendBugTypeShow_int = 0;
                    MainMenu_scr.isShowSndBug_bl = true;
                }
            }
        }


        // Restores the tint so later GUI in this frame is drawn untinted.
        GUI.color = Color.white;
    }
    /// <summary>
    /// Places the icons for a room. Rooms 0, 3 and 6 put the bug icon above the question icon at
    /// the right edge, room 1 gives the question button a zero-size rect, 5 and 11 move it to the
    /// top, and 12 puts both higher. Any other room hides the bug icon and keeps the previous
    /// question rect.
    /// </summary>
    private void questRectInit_func(int room)
    {
        if ((room == 0) || (room == 3) || (room == 6))
        { drawBugIc_bl = true;
            bugSig_rect = new Rect(//an masheb //
                Screen.width - 0.052f * Screen.height,
                0.32f * Screen.height,
                0.07f * Screen.height, 0.07f * Screen.height);

            questSig_rect = new Rect(//an masheb //
                Screen.width - 0.052f * Screen.height,
                0.414f * Screen.height,
                0.07f * Screen.height, 0.07f * Screen.height);
        }
        else drawBugIc_bl = false;
        if (room == 1)
        {
            questSig_rect = new Rect(//an masheb //
                0 * Screen.width,
                0 * Screen.height, 0, 0);
        }
        if ((room == 5) || (room == 11))
        {
            questSig_rect = new Rect(//an masheb //
                Screen.width - 0.052f * Screen.height,
                0.010f * Screen.height,
                0.07f * Screen.height, 0.07f * Screen.height);
        }
        if (room == 12)
        { drawBugIc_bl = true;
            bugSig_rect = new Rect(//an masheb //
               Screen.width - 0.052f * Screen.height,
               0.19f * Screen.height,
               0.07f * Screen.height, 0.07f * Screen.height);

            questSig_rect = new Rect(//an masheb //
                Screen.width - 0.052f * Screen.height,
                0.284f * Screen.height,
                0.07f * Screen.height, 0.07f * Screen.height);
        }
    }
    private void drawHelpWin_func()
    {
        // Inner rects are relative to this group, so moving tWinAll_rect moves the whole banner.
        GUI.BeginGroup(tWinAll_rect);
        GUI.DrawTexture(tWinMain_rect, tWinMain_t2d);
        GUI.skin = global.ordbut_skin;
        GUI.contentColor = Color.white;
        
        if (isDrawNextArrow_bl)
        {
            GUI.DrawTexture(tWinNext_rect, tWinNext_t2d);
            if (GUI.Button(tWinNext_rect, GUIContent.none))
            {
                if (isSkachInOtherRoom_bl)
                {
                    initTeachSys_func(skachRoomNumb_int, skachTeachNumb_int, true);

                }
                else
                {
                    // E.g. with helpsCount_int 3, entries 0 and 1 advance and entry 2 ends help.
                    if ((myteach.helpsCount_int-1 != curTeachNumber_int) && !isWeOutside_bl)
                    {
                        curTeachNumber_int++;
                        initCurTeach_func(curTeachNumber_int);
                        
                     
                    }
                    else
                    {
                        if(isWeOutside_bl)
                        {
                         
                            // After an outside click, Next restores the current entry's text and
                            // layout instead of advancing.
                            initCurTeach_func(curTeachNumber_int);
                           
                        }
                        else
                        {
                         
                            isTeachWork_bl = false;
                            // Ending the last entry in room 3 or 4 also loads the "teachLevel_sc"
                            // scene asynchronously.
                            if ((curRoomNumber_int == 4) || (curRoomNumber_int == 3))
                            {
                               
                                Application.LoadLevelAsync("teachLevel_sc");
                            }
                        }
                    }
                }
            }
        }
        if (isDrawClose_bl)
        {
            GUI.DrawTexture(tWinClose_rect, tWinClose_t2d);
            if (GUI.Button(tWinClose_rect, GUIContent.none))
            {
                // Without a jump target Close ends help; with one it advances to the next entry of
                // the same screen.
                if (!isSkachInOtherRoom_bl)
                {
                    isTeachWork_bl = false;
                }
                else
                {
                    curTeachNumber_int++;
                    initCurTeach_func(curTeachNumber_int);
                }
            }
        }
        if (isDopAroow_bl)
        {
            if (isDopArrowRot_bl)
            {
                // Turns the GUI matrix 180 degrees about the arrow's centre; the second turn below
                // adds up to 360 so later controls are not rotated.
                GUIUtility.RotateAroundPivot(180, new Vector2(tWinDop_rect.x + tWinDop_rect.width / 2, tWinDop_rect.y + tWinDop_rect.height / 2));
            }
            GUI.DrawTexture(tWinDop_rect, tWinDop_t2d);
            if (isDopArrowRot_bl)
            {
                GUIUtility.RotateAroundPivot(180, new Vector2(tWinDop_rect.x + tWinDop_rect.width / 2, tWinDop_rect.y + tWinDop_rect.height / 2));
            }
        }
        GUI.skin = global.nadp1_skin;
        GUI.contentColor = Color.black;
        // Changes the shared skin's label style in place, so other users of global.nadp1_skin see
        // this size and alignment.
        GUI.skin.label.fontSize = global.textSize20_int;
        GUI.skin.label.alignment = TextAnchor.UpperLeft;
        GUI.Label(tWinText_rect, ourText_str);

        GUI.EndGroup();

    }

    /// <summary>
    /// With isDefault_bl false the entry is loaded on the next Update but the banner is not shown.
    /// </summary>
    public static void initTeachSys_func(int screenNumber_int, int helpNumber_int, bool isDefault_bl)
    {
        myteach = new teachTxt_cl();
        myteach.initNeedTeach_func(screenNumber_int);
        curTeachNumber_int = helpNumber_int;
        curRoomNumber_int = screenNumber_int;
        starTeach_bl = true;
        if (isDefault_bl)
        {
            isTeachWork_bl = true;
        }
    }
    /// <summary>
    /// Layout comes from index number and text from curTeachNumber_int; every caller passes
    /// curTeachNumber_int, so they agree.
    /// </summary>
    private void initCurTeach_func(int number)
    {
        isWeOutside_bl = false;
        initTeachPlace_func(allTeaches_tc[number].mainWinPosX_fl,//размещение подсказки
        allTeaches_tc[number].mainWinPosY_fl,//размещение подсказки
        allTeaches_tc[number].dopWinPos_fl,
        allTeaches_tc[number].dopWinState_int,
        allTeaches_tc[number].isDrawNext_bl,
        allTeaches_tc[number].isDrawClose_bl,
        allTeaches_tc[number].nextRoomNumb_int,
        allTeaches_tc[number].nextTeachNumb_int,
        allTeaches_tc[number].isLeft_bl);

        ourText_str = allTeaches_tc[curTeachNumber_int].teachText_str;
    }
    private void teachButTry_func()
    {
        // Text shown after an outside click in mode 1, taken from index 8 of
        // language_scr.teaches_str.
        ourText_str = language_scr.teaches_str[8];
    }

}
