///////////////////////////////////////////////////////
///////////////////////////////////////////////////////
///////////// The main menu

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System;

/// <summary>
/// Drives the game's main menu with Unity's immediate-mode GUI: OnGUI redraws the header, the four
/// main buttons and whichever sub-menu openMenuType_int selects, and Update runs the slide and fade
/// animations, the dotted search text and a Photon reconnect loop. Rects and textures are built
/// once in init_func from screen fractions, and the animations only rewrite rect positions that
/// OnGUI then draws. Player data, equipped gear and skills come from SQL Server queries, which fill
/// static fields that the battle scene reads. Starting a search chains getUserWarInfo_func,
/// getUserSkills_func and the Photon lobby, room and master callbacks into a rating-banded
/// matchmaking loop that widens its band on each retry and falls back to a bot game. Overlays for a
/// disconnect notice, short messages, a rate-the-app prompt and a bug-report form share the same
/// OnGUI pass.
/// </summary>
public class MainMenu_scr : MonoBehaviour
{
    #region icon change
    //////////////////////////////
    /////////////////////// public variables
    public static int userCoins_int = 0;
    //////////////////////////////////////////////
    ///////////// private variables
    private string userName_str; // name of user
    /// <summary>
    /// Filled from the ratio column in getUserData_func and copied to global.userRatio_int, which
    /// is the value the header and matchmaking actually use.
    /// </summary>
    private int userRating_int; // ratio of player
    /// <summary>
    /// The letter badge in createAllGraph_func is drawn only while this is above zero.
    /// </summary>
    private int numberOfNewLett_int;                                 // number of new letters
    private float screenHeight_fl;                                   // height
    private float screenWidth_fl;//width
    private float butMainSize_fl;                                    // general button size
    


    /// <summary>
    /// Grows by Time.deltaTime each frame of the opening slide and is added to the x fraction in
    /// createBut_func(…, 1); goToMainMenu_func puts it back to 0.
    /// </summary>
    private float butShift_fl;                                       // shift of button
    /// <summary>
    /// Shrinks by Time.deltaTime during the slide back from settings and feeds createBut_func(…,
    /// 2).
    /// </summary>
    private float butShift2_fl;  // shift of 2 button
    private bool isPreGameShowAnim_bl = false; // if pre game anim start
    /// <summary>
    /// Sub-menus in OnGUI are drawn only while this is true, which happens once the opening slide
    /// has pushed the main buttons off screen.
    /// </summary>
    private bool isPreGameShowReady_bl = false;    // if everything is prepaired
    private bool isBackToMainMenuAnim_bl = false;  // if back to menu anim started
    // pitures
    public static GameObject fonPicture_go;                // fon Picture
    /// <summary>
    /// Static so that createFon_func, which is static itself, can swap the background from other
    /// scripts as well.
    /// </summary>
    public static Sprite fonPicture_sprite;
    //rect
    private Rect myName_rect;
    private Rect coinMain_rect;
    private Rect moneyPlask_rect;
    private Rect ratioPict_rect;
    private Rect ratioPlask_rect;
    private Rect settPict_rect;
    private Rect letCircPict_rect;
    private Rect letCircTxt_rect;
    private Rect setPict_rect;
    private Rect letterPict_rect;
    private Rect moneyTxt_rect;
    private Rect ratioTxt_rect;
    //textures
    private Texture2D coinMain_t2d;
    private Texture2D setPict_t2d;
    private Texture2D letterPict_t2d;
    private Texture2D letCircPict_t2d;
    /// <summary>
    /// Loaded once in init_func from global.userLeague_int, so a league change shows here only
    /// after the menu is initialised again.
    /// </summary>
    public static Texture2D leaguePict_t2d;
    public static Texture2D moneyPlask_t2d;
    public static Texture2D ratioPlask_t2d;
    ////////////////////////////
    /////// MENU 1
    // rects
    private Rect playBut_rect;                              // big button rect
    private Rect playButTxt_rect;                           // big button text rect
    // text
    private string playButTxt_str;  // text on the button
    // textures
    private Texture2D playBut_t2d;                          // big button comet texture
    // rect
    private Rect jarmBut_rect;                              // big button rect2
    private Rect jarmButTxt_rect;                           // big button text rect2
    // texture
    private Texture2D jarmBut_t2d;                          // big button2 comet texture
    // text
    private string jarmButTxt_str;  // text on the button 2
    // rect
    private Rect sentQuest_rect;                            // send quest rect
    private Rect sentQuestTxt_rect;                         // send quest txt rect
    // text
    private string sendQuestButTxt_str; // text on send quest
    // texture
    private Texture2D sendQuestBut_t2d;                     // send quest texture
    // rect
    private Rect podpBut_rect;                              // podp button rect
    private Rect podpButTxt_rect;                           // podp button rext rect
    // text
    private string podpButTxt_str;  // text on button
    // texture
    private Texture2D podpBut_t2d;                          // podp button texture



    ////////////////////
    /////// SETTINGS
    // rect
    private Rect setPersSet_rect;               // personal setup
    private Rect setExit_rect;                  // exit
    private Rect setBackToMenu_rect;            //back to menu
    private Rect backSetButPict_rect;           // back set picture rect
    // text
    private string persTxt_str;                 // text on the button
    private string exitTxt_str;                 // text on the button
    private string menuBackTxt_str;             // text on the button
    // rect
    private Rect setMenuSel_rect;
    private Texture2D selElPict_t2d;
    // texture
    private Texture2D backSetButPict_t2d;       // back set picture



    ////////////////////
    /////// CHOICE OF WARRIOR AND GAME
    // rects
    private Rect wizzButCh_rect;//choice warriors
    private Rect ninButCh_rect;// choice warriors
    private Rect knightButCh_rect;// choice warriors
    private Rect wizNameTxt_rect;// choice warriors
    private Rect ninNameTxt_rect;// choice warriors
    private Rect knightNameTxt_rect;// choice warriors
    private Rect mainChTxt_rect;//main choice Txt rect
    // text
    private string mainChTxt_str;//main choice Txt
    // rects
    private Rect[] stPlaskWar_rect;//rects of plask of warriors (stable amount = 3)
    private Rect[] warNameTxt_rect;// warriors names
    private Rect[] finPlaskWar_rect;//rects of plask of warriors (final position for animation)
    private Rect[] finPlaskDiscr_rect;//rects of discr plask of warriors (final change position for animation)
    private Rect[] warDiscr_rect;//rects of warriors discriptions
    private Rect[] warChLight_rect;//rects of choice lights
    // textures
    private Texture2D[] stPlaskWar_t2d; // start textures 
    private Texture2D[] finPlaskWar_t2d; // final textures
    private Texture2D[] finPlaskDiscr_t2d; // final textures
    // float
    private float[] plaskStrartPoint_fl;//shift of warriors plask
    private float[] plaskTxtStartPoint_fl;//shift of warriors plask
    private float[] plaskRasst_fl;//distance between plask of warriors
    // textures
    private Texture2D wizzButCh_t2d;
    private Texture2D ninButCh_t2d;
    private Texture2D knightButCh_t2d;
    private Texture2D warChLight_t2d;
    // texts
    private string[] warName_str;//array of names of warriors
    private string[] warDiscr_str;//array of discriptions of warriors
    // rects
    private Rect startGameBut_rect;// start game button rect
    private Rect backFrChToMainBut_rect;// back to main menu button rect
    private Rect startGameButTxt_rect;// start game button text
    private Rect backFrChToMainButTxt_rect;// back to main menu text
    // textures
    private Texture2D stGameBut_t2d;//start game
    private Texture2D stGameButLight_t2d;// start game ligth
    private Texture2D backFrChToMainBut_t2d;//back to main menu but
    private Texture2D backFrChToMainButLight_t2d;// back to main menu but light
    // rect
    private Rect searchGameTxt_rect;// text in search of game
    // rect
    private Rect adminBut_rect;
    // texture
    private Texture2D adminBut_t2d;

    // texts
    private string stGameTxt_str;//start game text
    private string abortSchTxt_str;// text for shon search
    private string backFrChToMainTxt_str;// back to main text
    private string searchPlayerTxt_str;//text of search player message
    private string searchPlayerTxtShow_str; // string to print!
    private string mGameButTxt_str; // string of start game button


    // choice variables
    private int selectedWar_int; // current warrior
    /// <summary>
    /// Warrior id used in the database and global helpers, distinct from the on-screen index:
    /// wizard is 3, ninja 1, knight 2.
    /// </summary>
    private int warNumber_int; // number of warrior in the whole game
    private bool isSomeSelect_bl; // if somthing selected
    /// <summary>
    /// While true, Update slides the chosen plate upward and drawPersChoice_func holds back the
    /// highlight and description.
    /// </summary>
    private bool isShowWarFAnimStart_bl; // if we need to start animation
    /// <summary>
    /// Progress of the plate slide in screen-height fractions; it stops at plaskRasst_fl of the
    /// chosen warrior and returns to 0.
    /// </summary>
    private float plShift_fl; // shift of plask of warriors animation
    private bool isGameSearching_bl; // if we start to search
    /// <summary>
    /// Advanced at twice Time.deltaTime, so one more dot of the search text is revealed about every
    /// half second.
    /// </summary>
    private float time1_fl; // search time
    /// <summary>
    /// Set from the warrior's starting stats and then scaled by equipment percentages in
    /// getUserWarInfo_func.
    /// </summary>
    public static float attack_fl; // attack(how much hp get out)
    public static float shield_fl; // shield(how much damage we can block)
    public static float health_fl; // health(how much damage we can get)
    public static string myWarChoice_str;
    /// <summary>
    /// Default skills come first with an amount of 0, followed by owned skills and their counts
    /// from skillAmount_int.
    /// </summary>
    public static int[] skillIndexes_int;
    public static int[] skillAmount_int;
    /// <summary>
    /// Reset to 0 by searchOppent_func and raised by createRoomWait after each empty wait; it
    /// widens the rating band and, at 5, sends the master client into a bot game.
    /// </summary>
    private int attNumb_int; // number of attempts to find someone

    /// <summary>
    /// Half-width of the rating band searched in SearchRoom_func: 100 per attempt plus 100, capped
    /// at maxDiffSearch.
    /// </summary>
    private int currentRatioEdge_int;
    private int maxRatioEdge_int;
    /// <summary>
    /// Set true when the master client sees a second player join its room.
    /// </summary>
    private bool isPlayerFound;
    private bool isStopSearchRoom_bl; // stop to search room
    #endregion

    #region mine version player ratings


    //rects
    private Rect[] leaguesPictUnder_rect; // leage pictures under
    private Rect[] leaguesPlaskUnder_rect; // league plask under
    private Rect[] leaguesTextUnder_rect; // league text under
    private Rect leaguePictAbove_rect; // league pictures above
    private Rect leaguePlaskAbove_rect; // league plask above
    private Rect leagueTextAbove_rect; // league text above
    //textrures
    public static Texture2D[] allLeagues_t2d; // all leagues
    private Texture2D blackPlask_t2d;


    //texts
    public static string[] leaguesNames_str;
    #endregion

    #region some variables
    //public
    public static bool isWeOnStartMenu_bl;
    /// <summary>
    /// These helpers are added as components on this GameObject by init_func, so they live and die
    /// with the menu.
    /// </summary>
    private thestore mystore_ts;//script to store
    private adminplace_scr myadmin_adm;//script to admin
    private messages_scr mymessages_ms;
    private teach_cl mainMenuTeach = null;//teaching script
    private loadLevel_scr loadMe_ll;
    private gamebeforegame gbg;

    //server team
    private Rect servInfo_rect;
    private int playersOnServer_int = 0;
    private int serverPing_int;
    private int playerInGame_int = 0;
    private string connectionState_str;
    /// <summary>
    /// When set, OnJoinedLobby does nothing instead of continuing the room search.
    /// </summary>
    private bool isAdminSee_bl;
    private string roomsCount_str;
    private RoomInfo[] room;


    /// <summary>
    /// Previous server player count, kept so Update plays a sound only when the count rises.
    /// </summary>
    private int playerOnServerX_int = 0;
    private int playersInGameX_int = 0;

    private AudioSource winSound_as;
    private AudioSource loseSound_as;
    #endregion

    #region water disconnect panel
    /// <summary>
    /// Blocks both reconnect checks in Update while true; OnConnectedToPhoton clears it.
    /// </summary>
    private bool isAfterPause_bl;

    /// <summary>
    /// Set while a connectToMaster_IE coroutine is pending, so Update starts at most one at a time.
    /// </summary>
    private bool tryToConnect_bl; // if user is trying to connect
    private bool isDisconnect_bl; // if disconnect
    private Rect infoBoard_rect; // Information board
    private Texture2D fonx_t2d;
    /// <summary>
    /// Time since the disconnect notice appeared; once past 1.5 s the notice fades out and the
    /// timer restarts after it vanishes.
    /// </summary>
    private float timeToShowDiscr_fl; // time to show discription of error
    private string disconnectTxt_str; // disconnect message
    /// <summary>
    /// Also fades through color11_clr, so this message and the disconnect notice share one alpha.
    /// </summary>
    private bool isShowMgnSoobsh_bl;
    private string unAvailMsg_str;
    private string mgnSoobshMsg_str;
    /// <summary>
    /// Seconds the short message stays fully opaque before it fades; set to 1.2 by
    /// showMgnSoobsh_func.
    /// </summary>
    private float timeToStay2_fl;

    /// <summary>
    /// 0 is the plain main menu, 1 the warrior choice, 2 settings and 3 messages; OnGUI picks the
    /// sub-menu from it.
    /// </summary>
    private int openMenuType_int; // num of menu we open
    #endregion

    #region coin and reyting coloring

    /// <summary>
    /// While true, the coin and rating plates are hidden and the league list is drawn in their
    /// place until its fade ends.
    /// </summary>
    private bool isNotRatingMoneyDraw_bl; // if rating and money plask is drawing
    #endregion

    #region my manual balance
    /// <summary>
    /// Base stats of the chosen warrior from global.getStartParam, before equipment bonuses are
    /// applied.
    /// </summary>
    global.unitParam_struct myStWarParam_up;

    /// <summary>
    /// The first three entries are the equipped slots 0 to 2; any extra items from slot 3 follow,
    /// sorted by weapon index.
    /// </summary>
    public static int[] wepIndexes_int; // wep id
    public static int[] gamesToBroke_int; // games to broke
    /// <summary>
    /// Number of leading entries in skillIndexes_int that are default skills.
    /// </summary>
    public static int defSkCount_int; // default skills count
    #endregion

    float time1;
    float time2;

    /// <summary>
    /// The start-search button is drawn only while this is true; stopSearch_func clears it and a
    /// later connection check sets it again.
    /// </summary>
    bool isSearchStopPerm_bl;
    #region Card server

    string status = string.Empty;
    /// <summary>
    /// While true, the Photon callbacks stop moving the search forward: no new room, no retry, and
    /// a joined room is left.
    /// </summary>
    private bool stopsearch_bl = true; // stop 
    /// <summary>
    /// Alpha of the disconnect notice and the short-message board, animated in Update.
    /// </summary>
    private Color color11_clr = new Color(1.0f, 1.0f, 1.0f); // color of disc
    /// <summary>
    /// Tint for the league list; its alpha starts at 0.75 and fades to 0 in Update.
    /// </summary>
    private Color color1_clr = new Color(1f, 1f, 1f, .75f);

    /// <summary>
    /// Matchmaking progress text shown only in the admin server overlay.
    /// </summary>
    public string status_str = string.Empty;
    /// <summary>
    /// Number of trailing characters cut from the search text; cycles 3, 2, 1, 0 and back to 3.
    /// </summary>
    int hiddenDots_int = 3;
    /// <summary>
    /// Upper limit of the rating band half-width, reached on the fifth retry (100 + 5 × 100 = 600).
    /// </summary>
    int maxDiffSearch = 600;// maximum differense for search

    /// <summary>
    /// Handle to the pending createRoomWait coroutine, so stopSearch_func can cancel it.
    /// </summary>
    private IEnumerator waitOpInRoom_IE; // connect to room during delay

    /// <summary>
    /// Set by createRoomWait before leaving a room, so OnConnectedToMaster knows to rejoin the
    /// lobby for another attempt.
    /// </summary>
    private bool weNeedMore_bl;
    #region User agreement

    /// <summary>
    /// Seconds the league list stays at full tint before it starts to fade.
    /// </summary>
    private float timeToStay_fl;

    #endregion
    #region rate our app
    Rect rateApp_rect;
    Rect rAppTxt_rect;
    Rect rAppBut1_rect;
    Rect rAppBut2_rect;
    Rect rAppBut1Txt_rect;
    Rect rAppBut2Txt_rect;
    Texture2D rAppSvit_t2d;
    Texture2D rAppButtBlack_t2d;
    Texture2D rAppButWthite_t2d;
    string rAppMainTxt_str;
    string rAppBut1Txt_str;
    string rAppBut2Txt_str;
    /// <summary>
    /// Shows the rate prompt; startMe_func raises it after five games if the user has never
    /// answered.
    /// </summary>
    bool isShowRateAppMess_bl;
    /// <summary>
    /// The rateapp column: 0 means not answered, 1 rated, 2 declined.
    /// </summary>
    int isWeRate_int;
    #endregion
    #region send bug
    Rect sendBug_rect;
    Rect sendBugMainTxt_rect;
    Rect sendBugTxtField_rect;
    Rect sendBugSecTxt_rect;
    Rect sendBugEscBut_rect;
    Rect sendBugEscButTxt_rect;
    Rect sendBugSndBut_rect;
    Rect sendBugSndButTxt_rect;
    Rect sendBugAfterSndMainTxt_rect;
    Rect sendBugAfterSndOkBut_rect;
    Texture2D sendBugTxtArea_t2d;
    string discProbTxt_str;
    string discrProb2Txt_str;
    string cancelTxt_str;
    string sendTxt_str;
    string whatHapAfterSndBugTxt_str;
    private string bugTxt_str = string.Empty;

    /// <summary>
    /// 0 draws the bug-report form and 1 the result screen; sendMyBug_func switches it to 1.
    /// </summary>
    public static int sendBugTypeShow_int;
    /// <summary>
    /// Static, so other scripts can open the bug-report dialog.
    /// </summary>
    public static bool isShowSndBug_bl;
    /// <summary>
    /// Time.time of the last successful report; 0 means none has been sent in this run.
    /// </summary>
    private float prevBugTime_fl;
    #endregion
    #endregion



    /// <summary>
    /// Builds the menu and, when returning from a finished match with "one more game" chosen, skips
    /// straight into a search with the previous warrior.
    /// </summary>
    void Start()
    {
        // Cleared here so that only OnJoinedRoom can mark the next match as a bot game.
        ladderGame_scr.isPlayWithBot_bl = false;
        startMe_func();

        // startMe_func runs first and reads oneMoreGame_bl to suppress the rate prompt, so the
        // flag must still be set at that point.
        if (global.oneMoreGame_bl)
        {
            global.oneMoreGame_bl = false;
            isPreGameShowAnim_bl = true; // if pre game anim start
            openMenuType_int = 1; // if choice of heroes start
            isSearchStopPerm_bl = true;
            // hide banner
            entermenu_scr.admob.HideBanner();
            //reset
            resetTextPos_func();

            // Restores the warrior stored by recInGlobalOurWarChoice; the plate slide then replays
            // from the starting position.
            selectedWar_int = global.selWarMoreGame_int; // current warrior
            warNumber_int = global.warNubmMoreFame_int; // number of warrior in the whole game
            isSomeSelect_bl = true; // if somthing selected
            isShowWarFAnimStart_bl = true; // if we need to start animation
            //search

            gbg.startMe_func();
            // Mirrors the start-button path in drawPersChoice_func: mark the search, swap the
            // button text to abort, clear the stop flag and load stats and skills, which then
            // joins the lobby.
            isGameSearching_bl = true; // if we start to search
            mGameButTxt_str = abortSchTxt_str; // string of start game button
            //to search room
            stopsearch_bl = false;
            isPlayerFound = false;
            // getUserSkills_func must come after this one because it ends by calling
            // searchOppent_func.
            getUserWarInfo_func(warNumber_int);
            getUserSkills_func(warNumber_int);
        }
    }

    #region main functions
    // just for start and for one more game
    void startMe_func()
    {
        // banner reake
        entermenu_scr.admob.RequestAd();
        // we realy on start menu
        isWeOnStartMenu_bl = true;

        // create fon
        createFon_func(2);
        // Cached so OnGUI does not read the global each frame; both SQL lookups below use it as
        // their key.
        userName_str = global.usernameGlobal_str; // write name in globals but not to do every frame in OnGUI
        // Runs before getUserData_func so that a rating deducted for an unfinished bot game is
        // already in the ratio that gets loaded.
        checkLogs_func(); // check if we lose connection
        getUserData_func(); // get user data
        // init_func needs global.userLeague_int, which getUserData_func has just set, to pick the
        // league picture.
        init_func(); // battle init
        if (finscreen_scr.wePlayAlready_bl)
        {
            isSearchStopPerm_bl = true;
        }
        // Banner is shown only for non-premium users; isUserPremium_int comes from
        // getUserData_func above.
        if (global.isUserPremium_int < 1)
        {
            entermenu_scr.admob.ShowBanner();
        }
        // Rate prompt needs at least five games, no earlier answer (isWeRate_int 0) and not a
        // chained "one more game" start.
        if (global.userGameCount_int >=5 && isWeRate_int == 0 && !global.oneMoreGame_bl)
        {
            isShowRateAppMess_bl = true;
        }
        
    }

    /// <summary>
    /// Draw order sets overlap: header and main buttons first, then the open sub-menu, then the
    /// disconnect, message, rate and bug overlays on top.
    /// </summary>
    void OnGUI()
    {
        if (isWeOnStartMenu_bl)
        {
            // create button that always there
            createAllGraph_func();
            if (isPreGameShowReady_bl)
            {
                if (openMenuType_int == 1)
                {
                    drawPersChoice_func();
                }

                if (openMenuType_int == 2)
                {
                    drawSettings_func();
                }
                if (openMenuType_int == 3)
                {
                    messages_scr.isShowMessages_bl = true;
                }
            }
        }
        // The disconnect notice appears only on the warrior-choice screen, the one place where a
        // search can start.
        if (isDisconnect_bl)
        {
            if (openMenuType_int == 1)
            {
                boardShow_func(disconnectTxt_str);
            }
        }
        if (isShowMgnSoobsh_bl)
        {
            boardShow_func(mgnSoobshMsg_str);
        }
        if (isShowRateAppMess_bl)
        {
            rateOurApp_func();
        }
        if (isShowSndBug_bl)
        {
            sendBug_func();
        }
        
    }

    /// <summary>
    /// Logs the "name" custom property of each player in Photon's player list.
    /// </summary>
    void test2_func()
    {
        PhotonPlayer[] playersInGame = PhotonNetwork.playerList;
        for (int i = 0; i < playersInGame.Length; i++)
        {
            Debug.Log(playersInGame[i].customProperties["name"]);
        }
    }
    /// <summary>
    /// Builds a dataanaliz record for wizard versus ninja with the second side winning and writes
    /// one skill-usage entry.
    /// </summary>
    void test_func()
    {
        dataanaliz a = new dataanaliz();
        a.wartype1_int = 3;
        a.wartype2_int = 2;
        a.isFirstWin_bl = false;
        a.writeSkillWork_func(120001, 1, true);
    }
    /// <summary>
    /// Admin overlay showing the player counts, ping and room count gathered in Update plus the
    /// matchmaking status.
    /// </summary>
    void serverInfo_func()
    {
        GUI.skin = global.nadp1_skin;
        GUI.contentColor = Color.black;
        GUI.skin.label.fontSize = (int)global.textSize13_fl;
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.Label(servInfo_rect, "Players - "+playersOnServer_int+"\r\nIn Game - "+playerInGame_int + "\r\nPing - "+serverPing_int + "\r\n" + roomsCount_str + "\r\n"+ status_str);
    }


    /// <summary>
    /// Runs, in order: admin statistics, the two slide animations, the Escape key, the plate slide,
    /// the search-text dots, league-list fade, the reconnect checks and the two board fades.
    /// </summary>
    void Update()
    {
        // Statistics are gathered only for users whose permission is at least 2, the same level
        // that sees the overlay.
        if (PhotonNetwork.connected && global.userPermiss_int >= 2)
        {
            playersOnServer_int = PhotonNetwork.countOfPlayers;
            // Sound plays only on a rise in the count; a drop just updates the stored value.
            if (playerOnServerX_int != playersOnServer_int)
            {
                if (playersOnServer_int > playerOnServerX_int)
                {
                    //play
                    loseSound_as.Play();
                }
                playerOnServerX_int = playersOnServer_int;
            }


            serverPing_int = PhotonNetwork.GetPing();
            connectionState_str = PhotonNetwork.connectionState.ToString();
            playerInGame_int = PhotonNetwork.countOfPlayersInRooms;

            if (playersInGameX_int != playerInGame_int)
            {
                if (playerInGame_int > playersInGameX_int)
                {
                    winSound_as.Play();
                }
                playersInGameX_int = playerInGame_int;
            }

            roomsCount_str = "rooms " + PhotonNetwork.countOfRooms.ToString();
        }
        
        if (isPreGameShowAnim_bl)
        {
            // Slides the main buttons right by one screen-height fraction per second; the slide
            // ends when their left edge (the same -0.1938 offset used in createBut_func) passes
            // half the screen width.
            butShift_fl += Time.deltaTime;
            createBut_func(butShift_fl, 1);
            // end of animation, show fon
            if ((-0.1938f + butShift_fl) * Screen.height > Screen.width / 2)
            {
                isPreGameShowAnim_bl = false;
                isPreGameShowReady_bl = true;
            }
        }

        // Reverse slide for the settings buttons; when their right edge passes the left
        // half-width, goToMainMenu_func rebuilds both button sets at rest.
        if (isBackToMainMenuAnim_bl)
        {
            butShift2_fl -= Time.deltaTime;
            createBut_func(butShift2_fl, 2);

            if ((0.1937f + butShift2_fl) * Screen.height <= -Screen.width / 2)
            {
                isBackToMainMenuAnim_bl = false;
                goToMainMenu_func();
            }
        }

        // GetKey is true on every frame the key is held, so the reset runs repeatedly until
        // release.
        if (Input.GetKey(KeyCode.Escape))
        {
            goToMainMenu_func();
        }
        // if need to start animation on warriors choice
        if (isShowWarFAnimStart_bl)
        {
            // Half speed: the wizard's 0.0542 distance takes about 0.108 s, after which the plate
            // rests at (0.3703 - 0.0542) × Screen.height.
            plShift_fl += Time.deltaTime / 2;
            getPlaskPos_func(plShift_fl, selectedWar_int); // get pos of plask

            // The final call pins the plate exactly at its distance so an overshooting frame
            // leaves no gap.
            if (plShift_fl >= plaskRasst_fl[selectedWar_int])
            {
                getPlaskPos_func(plaskRasst_fl[selectedWar_int], selectedWar_int); // get pos of plask
                plShift_fl = 0;
                isShowWarFAnimStart_bl = false;
            }
        }
        // if search has stated
        if (isGameSearching_bl)
        {
            // With a text of length L the label shows L-3, L-2, L-1 and then L characters, one
            // step every half second.
            searchPlayerTxtShow_str = searchPlayerTxt_str.Substring(0, searchPlayerTxt_str.Length - hiddenDots_int);

            time1_fl += Time.deltaTime * 2;
            if (time1_fl >= 1)
            {
                hiddenDots_int--;
                time1_fl = 0;
            }
            // The count reaches -1 only within this frame and is set back to 3 before the next
            // Substring call.
            if (hiddenDots_int < 0)
            {
                hiddenDots_int = 3;
            }
        }
        // if we need to draw plask
        if (isNotRatingMoneyDraw_bl)
        {
            // League list stays at 0.75 alpha for 3 s, then loses 1.5 per second, so it vanishes
            // about half a second later.
            timeToStay_fl -= Time.deltaTime;

            if (timeToStay_fl <= 0)
            {
                color1_clr.a -= 1.5f * Time.deltaTime;
            }
            if (color1_clr.a <= 0)
            {
                isNotRatingMoneyDraw_bl = false;
            }
        }

        // When idle and still connected, schedules a check that, 2 s later, sets
        // isSearchStopPerm_bl and so brings back the start button.
        if (!isGameSearching_bl && !isSearchStopPerm_bl && !tryToConnect_bl && PhotonNetwork.connected && !isAfterPause_bl)
        {
            tryToConnect_bl = true;
            StartCoroutine(connectToMaster_IE(2.0f));
        }
        // When not connected, shows the disconnect notice and tries ConnectUsingSettings after 2
        // s; the check repeats until OnConnectedToPhoton clears the flag.
        if (!PhotonNetwork.connected && !tryToConnect_bl && !isAfterPause_bl)
        {
            tryToConnect_bl = true;
            isDisconnect_bl = true;
            StartCoroutine(connectToMaster_IE(2.0f));
        }

        // if out of connection - wrong
        if (isDisconnect_bl)
        {
            // Disconnect notice fades in at 2.5 per second, holds until 1.5 s, fades out at 1.5
            // per second, and the timer restarts at zero alpha, so it pulses while offline.
            timeToShowDiscr_fl += Time.deltaTime;
            if (timeToShowDiscr_fl >= 1.5f)
            {
                color11_clr.a -= 1.5f * Time.deltaTime;
            }
            else if (color11_clr.a <= 1)
            {
                color11_clr.a += 2.5f * Time.deltaTime;
            }

            if (color11_clr.a <= 0)
            {
                timeToShowDiscr_fl = 0;
            }
        }

        if (isShowMgnSoobsh_bl)
        {
            // A message stays opaque for 1.2 s, then fades at 0.8 per second, vanishing after
            // about 1.25 s more.
            timeToStay2_fl -= Time.deltaTime;
            if (timeToStay2_fl <= 0)
            {
                color11_clr.a -= .8f * Time.deltaTime;
            }
            if (color11_clr.a <= 0)
            {
                isShowMgnSoobsh_bl = false;
            }
        }
    }

    /// <summary>
    /// Clears tryToConnect_bl after the delay so Update may schedule another try; a connect
    /// exception is swallowed and the next try follows on its own.
    /// </summary>
    IEnumerator connectToMaster_IE(float delay)
    {
        yield return new WaitForSeconds(delay);
        tryToConnect_bl = false;
        if (!PhotonNetwork.connected)
        {
            try
            {
                PhotonNetwork.ConnectUsingSettings(global.gameVersion.ToString());
                PhotonNetwork.autoJoinLobby = false;
            }
            catch { }
        }
        // if reconnect - game start
        else
        {
            isSearchStopPerm_bl = true;
        }
    }

    /// <summary>
    /// GUI.color is set back to white at the end so later widgets in the same OnGUI pass are not
    /// faded.
    /// </summary>
    void boardShow_func(string text)
    {
        GUI.color = color11_clr;
        GUI.DrawTexture(infoBoard_rect, fonx_t2d);
        GUI.skin = global.nadp1_skin;
        GUI.contentColor = global.color24_clr;
        GUI.skin.label.fontSize = (int)global.textSize5_fl;
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.Label(infoBoard_rect, text);
        GUI.color = Color.white;

        
    }

    /// <summary>
    /// Restarts the fade from full opacity each time, so a second click resets the timer.
    /// </summary>
    void showMgnSoobsh_func(string msg)
    {
        timeToStay2_fl = 1.2f;
        color11_clr.a = 1;
        isShowMgnSoobsh_bl = true;
        mgnSoobshMsg_str = msg;
    }

    /////////////////////////////////////////////////////
    //// init function
    void init_func()
    {
        ////////////////
        // dynamic
        winSound_as = gameObject.AddComponent<AudioSource>();
        winSound_as.clip = global.winSound_AC;
        // Two AudioSources are added so the server-count and in-room-count sounds can play
        // independently.
        loseSound_as = gameObject.AddComponent<AudioSource>();
        loseSound_as.clip = global.oouRaund_AC;


        ////////////////
        stPlaskWar_rect = new Rect[global.numberOfWarriors_int];
        // All per-warrior arrays are sized by global.numberOfWarriors_int, but the texts and rects
        // below fill indexes 0 to 2 only.
        warNameTxt_rect = new Rect[global.numberOfWarriors_int];
        finPlaskWar_rect = new Rect[global.numberOfWarriors_int];
        finPlaskDiscr_rect = new Rect[global.numberOfWarriors_int];
        warDiscr_rect = new Rect[global.numberOfWarriors_int];
        warChLight_rect = new Rect[global.numberOfWarriors_int];
        stPlaskWar_t2d = new Texture2D[global.numberOfWarriors_int];
        finPlaskWar_t2d = new Texture2D[global.numberOfWarriors_int];
        finPlaskDiscr_t2d = new Texture2D[global.numberOfWarriors_int];

        plaskStrartPoint_fl = new float[global.numberOfWarriors_int];
        plaskTxtStartPoint_fl = new float[global.numberOfWarriors_int];
        plaskRasst_fl = new float[global.numberOfWarriors_int];
        // Starts with no warrior chosen, which hides the start button.
        selectedWar_int = global.numberOfWarriors_int + 1;
        warName_str = new string[global.numberOfWarriors_int];
        warDiscr_str = new string[global.numberOfWarriors_int];

        // Store, admin and messages scripts are added here so the menu can switch to them without
        // changing scene.
        mystore_ts = gameObject.AddComponent<thestore>();
        myadmin_adm = gameObject.AddComponent<adminplace_scr>();
        mymessages_ms = gameObject.AddComponent<messages_scr>();


        // Labels come from fixed indexes in language_scr's tables, so the table order must match
        // these positions.
        playButTxt_str = language_scr.gametext_str[103];
        jarmButTxt_str = language_scr.gametext_str[104];
        sendQuestButTxt_str = language_scr.gametext_str[105];
        podpButTxt_str = language_scr.gametext_str[106];

        // text of warriors
        warName_str[0] = language_scr.gametext_str[107];
        warName_str[1] = language_scr.gametext_str[108];
        warName_str[2] = language_scr.gametext_str[109];

        warDiscr_str[0] = language_scr.gametext_str[110];
        warDiscr_str[1] = language_scr.gametext_str[111];
        warDiscr_str[2] = language_scr.gametext_str[112];

        // text of start smth
        stGameTxt_str = language_scr.gametext_str[113];
        backFrChToMainTxt_str = language_scr.gametext_str[114];
        mainChTxt_str = language_scr.gametext_str[115];
        searchPlayerTxt_str = language_scr.gametext_str[116];
        abortSchTxt_str = language_scr.gametext_str[117];

        // settings
        persTxt_str = language_scr.additionalTxt_str[7];
        exitTxt_str = language_scr.additionalTxt_str[8];
        menuBackTxt_str = language_scr.additionalTxt_str[9];
        disconnectTxt_str = language_scr.additionalTxt_str[29];

        rAppMainTxt_str = language_scr.additionalTxt_str[30];
        rAppBut1Txt_str = language_scr.additionalTxt_str[31];
        rAppBut2Txt_str = language_scr.additionalTxt_str[32];


        discProbTxt_str = language_scr.additionalTxt_str[33];
        discrProb2Txt_str = language_scr.additionalTxt_str[34];
        cancelTxt_str = language_scr.additionalTxt_str[36];
        sendTxt_str = language_scr.additionalTxt_str[35];

        unAvailMsg_str = language_scr.additionalTxt2_str[0];


        // Starting values for the two strings that Update and the start button later overwrite.
        searchPlayerTxtShow_str = searchPlayerTxt_str;
        mGameButTxt_str = stGameTxt_str;
        /////////
        // rects
        // MENU 1
        coinMain_rect = global.createRect_func(-0.2557f, 0.1307f, 0.0875f, 0.0927f);
        // Layout comes from screen-fraction arguments to global.createRect_func; the plates below
        // line up with these pictures.
        ratioPict_rect = global.createRect_func(-0.2552f, 0.0807f, 0.062f, 0.062f);
        moneyPlask_rect = global.createRect_func(-0.2245f, 0.1563f, 0.1583f, 0.0417f);
        ratioPlask_rect = global.createRect_func(-0.2245f, 0.0938f, 0.1583f, 0.0417f);
        setPict_rect = global.createRect_func(0.1786f, 0.1208f, 0.0755f, 0.0776f);
        letterPict_rect = global.createRect_func(0.1708f, 0.0563f, 0.0854f, 0.0604f);
        letCircPict_rect = global.createRect_func(0.1927f, 0.0661f, 0.04f, 0.04f);
        letCircTxt_rect = global.createRect_func(0.198f, 0.07f, 0.028f, 0.03f);
        ratioTxt_rect = global.createRect_func(-0.2245f, 0.099f, 0.1583f, 0.026f);
        moneyTxt_rect = global.createRect_func(-0.2245f, 0.162f, 0.1583f, 0.026f);

        myName_rect = global.createRect_func(-0.255f, 0.02f, 0.3828f, 0.059f);

        setMenuSel_rect = global.createRect_func(0.097f, 0.14f, 0.251f, 0.048f);

        servInfo_rect = global.createRect_func(-0.047f, 0.075f, 0.208f, 0.196f);
        adminBut_rect = global.createRect_func(-0.026f, 0, 0.052f, 0.052f);

        infoBoard_rect = global.createRect_func(-0.1f, 0.31f, 0.26f, 0.165f);
        

        // Places both button sets at rest before the first OnGUI pass draws them.
        createBut_func(0, 1);
        createBut_func(0, 2);

        playBut_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/style/playbut");
        jarmBut_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/style/jarmbut");
        sendQuestBut_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/style/sendqbut");
        podpBut_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/style/podbut");
        coinMain_t2d = Resources.Load<Texture2D>("pictures/compict/coin");
        moneyPlask_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/style/moneyplask");
        ratioPlask_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/style/ratioplask");
        setPict_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/sett");
        letterPict_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/lett");
        letCircPict_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/lettcirc");
        leaguePict_t2d = Resources.Load<Texture2D>("pictures/leagueImage/" + global.userLeague_int);
        selElPict_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/vyd");
        backSetButPict_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/backbut1");
        adminBut_t2d = Resources.Load<Texture2D>("pictures/more/adbut");
        fonx_t2d = Resources.Load<Texture2D>("pictures/menues/shop/fonx");
        // MENU 2
        wizzButCh_rect = global.createRect_func(-0.175f, 0.3167f, 0.1542f, 0.1542f);
        ninButCh_rect = global.createRect_func(-0.175f, 0.4906f, 0.1552f, 0.1552f);
        knightButCh_rect = global.createRect_func(-0.1781f, 0.6719f, 0.1604f, 0.1594f);

        // Name labels start at plaskTxtStartPoint_fl and are moved by getPlaskPos_func and
        // resetTextPos_func.
        warNameTxt_rect[0] = global.createRect_func(0.0031f, 0.371f, 0.1776f, 0.1302f);
        warNameTxt_rect[1] = global.createRect_func(0.0031f, 0.551f, 0.1776f, 0.1302f);
        warNameTxt_rect[2] = global.createRect_func(0.0031f, 0.7319f, 0.1776f, 0.1302f);

        // Top of each warrior plate as a screen-height fraction, used for both the idle and the
        // highlighted plates.
        plaskStrartPoint_fl[0] = 0.3703f;
        plaskStrartPoint_fl[1] = 0.5490f;
        plaskStrartPoint_fl[2] = 0.7307f;

        plaskTxtStartPoint_fl[0] = 0.371f;
        plaskTxtStartPoint_fl[1] = 0.551f;
        plaskTxtStartPoint_fl[2] = 0.7319f;

        // How far each chosen plate slides up; the ninja and knight move 0.0578, the wizard
        // 0.0542.
        plaskRasst_fl[0] = 0.0542f;
        plaskRasst_fl[1] = 0.0578f;
        plaskRasst_fl[2] = 0.0578f;


        mainChTxt_rect = global.createRect_func(-0.1797f, 0.2500f, 0.4300f, 0.0599f);
        finPlaskDiscr_rect[0] = global.createRect_func(-0.1000f, 0.3620f, 0.2755f, 0.1089f);
        finPlaskDiscr_rect[1] = global.createRect_func(-0.0974f, 0.5365f, 0.2729f, 0.1073f);
        finPlaskDiscr_rect[2] = global.createRect_func(-0.0974f, 0.7182f, 0.2755f, 0.1094f);
        warDiscr_rect[0] = global.createRect_func(-0.0156f, 0.3719f, 0.1776f, 0.0844f);
        warDiscr_rect[1] = global.createRect_func(-0.0156f, 0.5406f, 0.1776f, 0.0844f);
        warDiscr_rect[2] = global.createRect_func(-0.0159f, 0.7200f, 0.1792f, 0.0844f);

        warChLight_rect[0] = global.createRect_func(-0.1948f, 0.2964f, 0.3901f, 0.1943f);
        warChLight_rect[1] = global.createRect_func(-0.1948f, 0.4714f, 0.3901f, 0.1943f);
        warChLight_rect[2] = global.createRect_func(-0.1948f, 0.6531f, 0.3901f, 0.1943f);
        // Highlighted plates start at the same height as the idle ones and are moved up by
        // getPlaskPos_func.
        finPlaskWar_rect[0] = global.createRect_func(-0.0974f, plaskStrartPoint_fl[0], 0.2729f, 0.0458f);
        finPlaskWar_rect[1] = global.createRect_func(-0.0974f, plaskStrartPoint_fl[1], 0.2729f, 0.0458f);
        finPlaskWar_rect[2] = global.createRect_func(-0.0954f, plaskStrartPoint_fl[2], 0.2729f, 0.0458f);
        backFrChToMainBut_rect = global.createRect_func(-0.2552f, 0.863f, 0.2375f, 0.0995f);
        startGameBut_rect = global.createRect_func(0.039f, 0.8813f, 0.2073f, 0.0615f);
        startGameButTxt_rect = global.createRect_func(0.039f, 0.89f, 0.2073f, 0.0615f);
        backFrChToMainButTxt_rect = global.createRect_func(-0.251f, 0.89f, 0.2375f, 0.0995f);
        searchGameTxt_rect = global.createRect_func(0.0703f, 0.8495f, 0.19f, 0.0276f);
        ///////////////
        // textures


        ///////// menu 2
        wizzButCh_t2d = Resources.Load<Texture2D>("pictures/menues/pregame/wizport");
        ninButCh_t2d = Resources.Load<Texture2D>("pictures/menues/pregame/ninport");
        knightButCh_t2d = Resources.Load<Texture2D>("pictures/menues/pregame/knightport");
        warChLight_t2d = Resources.Load<Texture2D>("pictures/menues/pregame/chlight");
        stGameBut_t2d = Resources.Load<Texture2D>("pictures/menues/pregame/startbut");
        stGameButLight_t2d = Resources.Load<Texture2D>("pictures/menues/pregame/startbutlight");
        backFrChToMainBut_t2d = Resources.Load<Texture2D>("pictures/menues/pregame/backbut");
        backFrChToMainButLight_t2d = Resources.Load<Texture2D>("pictures/menues/pregame/backbutlight");

        // Textures are found by appending the warrior index to a base path, so files for indexes 0
        // to numberOfWarriors_int - 1 must exist.
        for (int i = 0; i < global.numberOfWarriors_int; i++)
        {
            finPlaskWar_t2d[i] = Resources.Load<Texture2D>("pictures/menues/pregame/finplask" + i);
            stPlaskWar_t2d[i] = Resources.Load<Texture2D>("pictures/menues/pregame/stplask" + i);
            finPlaskDiscr_t2d[i] = Resources.Load<Texture2D>("pictures/menues/pregame/discrplask" + i);
            stPlaskWar_rect[i] = global.createRect_func(-0.0318f, plaskStrartPoint_fl[i], 0.2073f, 0.0469f);
        }

        #region mine version player ratings



        // One row per league, stacked 0.067 of screen height apart, for the list
        // showallLeagues_func draws.
        leaguesPictUnder_rect = new Rect[global.leaguesCount_int];
        leaguesPlaskUnder_rect = new Rect[global.leaguesCount_int];
        leaguesTextUnder_rect = new Rect[global.leaguesCount_int];
        allLeagues_t2d = new Texture2D[global.leaguesCount_int];
        leaguesNames_str = new string[global.leaguesCount_int];

        for (int i = 0; i < global.leaguesCount_int; i++)
        {
            leaguesPictUnder_rect[i] = global.createRect_func(-0.2552f, 0.0807f + 0.067f * i, 0.062f, 0.062f);
            leaguesPlaskUnder_rect[i] = global.createRect_func(-0.2245f, 0.0938f + 0.067f * i, 0.22f, 0.0417f);
            leaguesTextUnder_rect[i] = global.createRect_func(-0.19f, 0.104f + 0.067f * i, 0.175f, 0.026f);
            allLeagues_t2d[i] = Resources.Load<Texture2D>("pictures/leagueImage/" + i);

            leaguesNames_str[i] = language_scr.leagues_str[i];
        }

        // Single row above the list, for the league just better than the user's.
        leaguePlaskAbove_rect = global.createRect_func(-0.2245f, 0.0268f, 0.22f, 0.0417f);
        leaguePictAbove_rect = global.createRect_func(-0.2552f, 0.0137f, 0.062f, 0.062f);
        leagueTextAbove_rect = global.createRect_func(-0.19f, 0.037f, 0.175f, 0.026f);
        blackPlask_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/style/ratioplaskblack");
        #endregion
        #region rate our app
        rAppSvit_t2d = Resources.Load<Texture2D>("pictures/gamepict/namesvit");
        rAppButtBlack_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/blackbut");
        rAppButWthite_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/whitebut");

        rateApp_rect = global.createRect_func(-0.188f, 0.223f, 0.377f, 0.264f);
        // These rects are used inside GUI.BeginGroup(rateApp_rect), where Unity measures positions
        // from the group's corner.
        rAppTxt_rect = global.createRectLeft_func(0.046f, 0.031f, 0.29f, 0.142f);
        rAppBut1_rect = global.createRectLeft_func(0.028f, 0.194f, 0.15f, 0.041f);
        rAppBut2_rect = global.createRectLeft_func(0.196f, 0.194f, 0.15f, 0.041f);
        rAppBut1Txt_rect = global.createRectLeft_func(0.028f, 0.202f, 0.15f, 0.041f);
        rAppBut2Txt_rect = global.createRectLeft_func(0.196f, 0.202f, 0.15f, 0.041f);
        #endregion
        #region send bug
        sendBugTxtArea_t2d = Resources.Load<Texture2D>("pictures/menues/mainscr/mainmenu/txtarea");

        sendBug_rect = global.createRect_func(-0.252f, 0.216f, 0.516f, 0.414f);

        sendBugMainTxt_rect = global.createRectLeft_func(0.05f, 0.028f, 0.4f, 0.06f);
        sendBugTxtField_rect = global.createRectLeft_func(0.044f, 0.081f, 0.428f, 0.166f);
        sendBugSecTxt_rect = global.createRectLeft_func(0.078f, 0.25f, 0.375f, 0.065f);
        sendBugEscBut_rect = global.createRectLeft_func(0.074f, 0.327f, 0.15f, 0.041f);
        sendBugEscButTxt_rect = global.createRectLeft_func(0.074f, 0.332f, 0.15f, 0.041f);
        sendBugSndBut_rect = global.createRectLeft_func(0.285f, 0.327f, 0.15f, 0.041f);
        sendBugSndButTxt_rect = global.createRectLeft_func(0.285f, 0.332f, 0.15f, 0.041f);

        // Result-screen rects of the bug dialog, also used inside its group.
        sendBugAfterSndMainTxt_rect = global.createRectLeft_func(0.074f, 0.043f, 0.36f, 0.266f);
        sendBugAfterSndOkBut_rect = global.createRectLeft_func(0.189f, 0.329f, 0.15f, 0.041f);
        #endregion

        ///////////////////////
        // teach
        mainMenuTeach = gameObject.AddComponent<teach_cl>();
        // Teaching step 0 is selected at start; the buttons later pick other steps.
        global.teachInit_func(0, 0);

        // load lvl
        loadMe_ll = gameObject.AddComponent<loadLevel_scr>();
        // Added last; the start button and several navigation paths call into it for its start and
        // finish steps.
        gbg = gameObject.AddComponent<gamebeforegame>();
    }

    #endregion

    #region picture and graph functions
    ///////////////////////////////////////
    ///////////////// picture
    // creating a fon (adding it if destroyed)
    public static void createFon_func(int number)
    {
        // Drops any earlier background before building a new one, so switching backgrounds never
        // stacks objects.
        Destroy(fonPicture_go);
        fonPicture_go = new GameObject("myfon");
        fonPicture_sprite = Resources.Load<Sprite>("pictures/menues/startmenu/fons/startfon" + number);

        fonPicture_go.AddComponent<SpriteRenderer>();
        var cameraDist = Camera.main.orthographicSize;
        // Screen pixels per world unit for an orthographic camera, e.g. 1080 / (2 × 5) = 108.
        var worldHeight = Screen.height / (2.0f * cameraDist);
        var unnitsSizea = worldHeight / global.pixelPerUnitForSprite_fl;
        var sWidth = fonPicture_sprite.texture.width;
        var sWidthUn = unnitsSizea * sWidth;
        // Scale that makes the sprite span the screen width: with 100 pixels per unit, a
        // 1024-pixel sprite covers 1.08 × 1024 ≈ 1106 pixels, so on a 1920-wide screen the scale
        // is about 1.74.
        var reSize = Screen.width / sWidthUn;
        var scale = new Vector3(reSize, reSize, 1f);
        fonPicture_go.GetComponent<SpriteRenderer>().sprite = fonPicture_sprite;
        fonPicture_go.transform.localScale = scale;
    }

    // button with animation
    void createBut_func(float x, int menyType)
    {
        // Type 1 rebuilds the four main buttons, type 2 the settings buttons; both shift only x by
        // the given screen-height offset.
        if (menyType == 1)
        {
            playBut_rect = global.createRect_func(-0.1938f + x, 0.2672f, 0.3875f, 0.1016f);
            jarmBut_rect = global.createRect_func(-0.1938f + x, 0.4130f, 0.3875f, 0.1016f);
            sentQuest_rect = global.createRect_func(-0.1938f + x, 0.5589f, 0.3875f, 0.1016f);
            podpBut_rect = global.createRect_func(-0.1938f + x, 0.7047f, 0.3875f, 0.1016f);
        }
        if (menyType == 2)
        {
            setPersSet_rect = global.createRect_func(-0.1938f + x, 0.3120f, 0.3875f, 0.1016f);
            setExit_rect = global.createRect_func(-0.1938f + x, 0.4580f, 0.3875f, 0.1016f);
            setBackToMenu_rect = global.createRect_func(-0.1938f + x, 0.6030f, 0.3875f, 0.1016f);
            backSetButPict_rect = global.createRect_func(-0.1680f + x, 0.6300f, 0.069f, 0.048f);
        }
    }

    /////////////////////////////
    /////// GRAPH
    void createAllGraph_func()
    {
        // Admin controls are drawn only for permission level 2 and above; the button leaves the
        // menu and opens the admin screen.
        if (global.userPermiss_int >= 2)
        {
            serverInfo_func();
            GUI.DrawTexture(adminBut_rect, adminBut_t2d);
            GUI.skin = global.ordbut_skin;
            GUI.contentColor = Color.white;
            if (GUI.Button(adminBut_rect, GUIContent.none))
            {
                isWeOnStartMenu_bl = false;
                showAdmin_func();
                entermenu_scr.admob.HideBanner();
            }

        }
        // Highlight behind the settings icon while the settings sub-menu is open.
        if (isPreGameShowReady_bl && openMenuType_int == 2)
        {
            GUI.DrawTexture(setMenuSel_rect, selElPict_t2d);
        }

        GUI.DrawTexture(setPict_rect, setPict_t2d);
        GUI.DrawTexture(letterPict_rect, letterPict_t2d);
        // trinket

        if (!isNotRatingMoneyDraw_bl)
        {
            GUI.DrawTexture(moneyPlask_rect, moneyPlask_t2d);
            GUI.DrawTexture(ratioPlask_rect, ratioPlask_t2d);
            GUI.DrawTexture(coinMain_rect, coinMain_t2d);
            GUI.DrawTexture(ratioPict_rect, leaguePict_t2d);

            GUI.skin = global.ordbut_skin;
            GUI.contentColor = Color.white;
            // Clicking the league picture swaps the coin and rating plates for the league list for
            // a few seconds.
            if (GUI.Button(ratioPict_rect, GUIContent.none))
            {
                showMeLeagues_func();
            }

            GUI.skin = global.nadp4_skin;
            GUI.contentColor = Color.black;
            GUI.skin.label.fontSize = (int)global.textSize5_fl;
            GUI.skin.label.alignment = TextAnchor.UpperCenter;
            GUI.Label(moneyTxt_rect, userCoins_int.ToString());
            GUI.Label(ratioTxt_rect, global.userRatio_int.ToString());
        }
        

        // Badge over the letters icon; see numberOfNewLett_int.
        if (numberOfNewLett_int > 0)
        {
            GUI.DrawTexture(letCircPict_rect, letCircPict_t2d);
            GUI.skin = global.nadp3_skin;
            GUI.contentColor = Color.white;
            GUI.skin.label.fontSize = (int)global.textSize5_fl;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.Label(letCircTxt_rect, "99");
        }

        //name
        GUI.skin = global.nadp7_skin;
        GUI.contentColor = global.color4_clr;
        GUI.skin.label.fontSize = (int)global.textSize7_fl;
        GUI.skin.label.alignment = TextAnchor.UpperLeft;
        GUI.Label(myName_rect, userName_str);

        ////////////picture of Main menu
        GUI.DrawTexture(playBut_rect, playBut_t2d);
        GUI.DrawTexture(jarmBut_rect, jarmBut_t2d);
        GUI.DrawTexture(sentQuest_rect, sendQuestBut_t2d);
        GUI.DrawTexture(podpBut_rect, podpBut_t2d);
        // buuton

        GUI.skin = global.ordbut_skin;
        GUI.contentColor = Color.white;
        // Main buttons ignore clicks while teaching, the rate prompt or the bug dialog is active,
        // but they are still drawn.
        if (!teach_cl.isTeachWork_bl && !isShowRateAppMess_bl && !isShowSndBug_bl)
        {
            // Starts the opening slide; the warrior choice appears once the slide ends in Update.
            if (GUI.Button(playBut_rect, GUIContent.none))
            {
                global.teachInit_func(3, 1);

                isPreGameShowAnim_bl = true;
                openMenuType_int = 1;
                // admob hide banner
                entermenu_scr.admob.HideBanner();
            }
            if (GUI.Button(jarmBut_rect, GUIContent.none))
            {
                isWeOnStartMenu_bl = false;
                showTheStire_func();
                global.teachInit_func(5, 3);
                // admob hide banner
                entermenu_scr.admob.HideBanner();
            }

            // Stops gbg before sliding into settings so its work does not run behind that screen.
            if (GUI.Button(setPict_rect, GUIContent.none))
            {
                gbg.finishME_func();
                isPreGameShowAnim_bl = true;
                openMenuType_int = 2;
                global.teachInit_func(6, 4);
            }

            // This button, the one below and the letters icon only show the "unavailable" message.
            if (GUI.Button(sentQuest_rect, GUIContent.none))
            {
                showMgnSoobsh_func(unAvailMsg_str);
            }


            if (GUI.Button(podpBut_rect, GUIContent.none))
            {
                showMgnSoobsh_func(unAvailMsg_str);
            }

            if (GUI.Button(letterPict_rect, GUIContent.none))
            {
                showMgnSoobsh_func(unAvailMsg_str);
            }
        }

        // text
        GUI.skin = global.nadp3_skin;
        GUI.contentColor = global.color5_clr;
        GUI.skin.label.fontSize = (int)global.textSize8_fl;
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.Label(playBut_rect, playButTxt_str);
        GUI.Label(jarmBut_rect, jarmButTxt_str);
        GUI.Label(sentQuest_rect, sendQuestButTxt_str);
        GUI.Label(podpBut_rect, podpButTxt_str);

        // Drawn after the buttons so the list sits on top of them.
        if (isNotRatingMoneyDraw_bl)
        {
            showallLeagues_func();
        }
    }

    /// <summary>
    /// Draws the warrior-choice screen: highlight and description of the chosen warrior, idle
    /// plates for the others, portraits, back and start buttons and the search text.
    /// </summary>
    void drawPersChoice_func()
    {
        ///////////////////////////////
        // text
        GUI.skin = global.nadp3_skin;
        GUI.contentColor = global.color7_clr;
        GUI.skin.label.fontSize = (int)global.textSize7_fl;
        GUI.skin.label.alignment = TextAnchor.UpperLeft;
        GUI.Label(mainChTxt_rect, mainChTxt_str);

        ////////////////////////////////
        // picture
        for (int i = 0; i < global.numberOfWarriors_int; i++)
        {
            // Highlight waits until the plate slide has finished.
            if (i == selectedWar_int && !isShowWarFAnimStart_bl)
            {
                GUI.DrawTexture(warChLight_rect[i], warChLight_t2d);
            }
        }
        // show neccess picture
        if (isSomeSelect_bl)
        {
            // Guarded by isSomeSelect_bl because selectedWar_int may still be the out-of-range
            // "nothing chosen" value.
            GUI.DrawTexture(finPlaskWar_rect[selectedWar_int],
                                finPlaskWar_t2d[selectedWar_int]);
        }
        for (int i = 0; i < global.numberOfWarriors_int; i++)
        {
            // show other picture
            if (i != selectedWar_int)
            {
                GUI.DrawTexture(stPlaskWar_rect[i],
                                stPlaskWar_t2d[i]);
            }

            // show neccess picture
            if (i == selectedWar_int && !isShowWarFAnimStart_bl)
            {
                // warrior plask
                GUI.DrawTexture(finPlaskDiscr_rect[i],
                                finPlaskDiscr_t2d[i]);

                // dir
                GUI.skin = global.nadp4_skin;
                GUI.contentColor = Color.black;
                GUI.skin.label.fontSize = (int)global.textSize11_fl;
                GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                GUI.Label(warDiscr_rect[i], warDiscr_str[i]);
            }
            // show all warriors names
            GUI.skin = global.nadp4_skin;
            GUI.contentColor = Color.black;
            GUI.skin.label.fontSize = (int)global.textSize10_fl;
            GUI.skin.label.alignment = TextAnchor.UpperLeft;
            GUI.Label(warNameTxt_rect[i], warName_str[i]);
        }

        ///////////////////////////
        // buttons icon pict
        GUI.DrawTexture(wizzButCh_rect, wizzButCh_t2d);
        GUI.DrawTexture(ninButCh_rect, ninButCh_t2d);
        GUI.DrawTexture(knightButCh_rect, knightButCh_t2d);


        ////////////////////////////
        // buttons
        GUI.skin = global.ordbut_skin;
        GUI.contentColor = Color.white;
        // if some chosen we can fight
        if(!teach_cl.isTeachWork_bl && !isShowSndBug_bl)
        {
            // Choosing a warrior resets the name labels, stores the choice for "one more game" and
            // starts the plate slide; clicks are ignored during a search.
            if (GUI.Button(wizzButCh_rect, GUIContent.none))
            {
                if (!isGameSearching_bl)
                {
                    resetTextPos_func();
                    selectedWar_int = 0;
                    // Wizard is index 0 on screen but warrior number 3 in the database.
                    warNumber_int = 3;
                    recInGlobalOurWarChoice(selectedWar_int, warNumber_int);
                    isSomeSelect_bl = true;
                    isShowWarFAnimStart_bl = true;
                }
            }
            if (GUI.Button(ninButCh_rect, GUIContent.none))
            {
                if (!isGameSearching_bl)
                {
                    resetTextPos_func();
                    selectedWar_int = 1;
                    warNumber_int = 1;
                    recInGlobalOurWarChoice(selectedWar_int, warNumber_int);
                    isSomeSelect_bl = true;
                    isShowWarFAnimStart_bl = true;
                }
            }
            if (GUI.Button(knightButCh_rect, GUIContent.none))
            {
                if (!isGameSearching_bl)
                {
                    resetTextPos_func();
                    selectedWar_int = 2;
                    warNumber_int = 2;
                    recInGlobalOurWarChoice(selectedWar_int, warNumber_int);
                    isSomeSelect_bl = true;
                    isShowWarFAnimStart_bl = true;
                }
            }
        }
        // start and general buttons
        GUI.skin = global.butSkin_sk;
        GUI.skin.button.normal.background = backFrChToMainBut_t2d;
        GUI.skin.button.active.background = backFrChToMainButLight_t2d;
        GUI.contentColor = Color.white;
        // GUI.Button is evaluated first, so the button still takes the click during teaching even
        // though nothing follows.
        if (GUI.Button(backFrChToMainBut_rect, GUIContent.none) && !teach_cl.isTeachWork_bl)
        {
            goToMainMenu_func();
        }


        // text
        GUI.skin = global.nadp1_skin;
        GUI.contentColor = global.color6_clr;
        GUI.skin.label.fontSize = (int)global.textSize12_fl;
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.Label(backFrChToMainButTxt_rect, backFrChToMainTxt_str);

        //if warrior choiced
        if (selectedWar_int != global.numberOfWarriors_int + 1 && isSearchStopPerm_bl && !isDisconnect_bl)
        {
            // Start button needs a chosen warrior, a connection confirmed through
            // isSearchStopPerm_bl and no disconnect notice.
            GUI.skin = global.butSkin_sk;
            GUI.skin.button.normal.background = stGameBut_t2d;
            GUI.skin.button.active.background = stGameButLight_t2d;
            GUI.contentColor = Color.white;
            if (GUI.Button(startGameBut_rect, GUIContent.none))
            {
                // The same button starts and aborts a search depending on isGameSearching_bl, and
                // its label is swapped to match.
                if (!isGameSearching_bl)
                {
                    isGameSearching_bl = true; // if we start to search
                    gbg.startMe_func();
                    mGameButTxt_str = abortSchTxt_str; // string of start game button
                    //to search room
                    stopsearch_bl = false;
                    isPlayerFound = false;
                    getUserWarInfo_func(warNumber_int);
                    getUserSkills_func(warNumber_int);
                }
                else
                {
                    // Abort path: gbg is finished before the search state is reset.
                    gbg.finishME_func();
                    stopSearch_func();
                }
            }

            // text
            GUI.skin = global.nadp1_skin;
            GUI.contentColor = global.color6_clr;
            GUI.skin.label.fontSize = (int)global.textSize12_fl;
            GUI.skin.label.alignment = TextAnchor.UpperCenter;
            GUI.Label(startGameButTxt_rect, mGameButTxt_str);
        }
        // if in search
        if (isGameSearching_bl)
        {
            // searchPlayer text
            GUI.skin = global.nadp2_skin;
            GUI.contentColor = global.color8_clr;
            GUI.skin.label.fontSize = (int)global.textSize13_fl;
            GUI.skin.label.alignment = TextAnchor.UpperLeft;
            GUI.Label(searchGameTxt_rect, searchPlayerTxtShow_str);
        }
    }

    /// <summary>
    /// Makes every later Photon callback stop the search: stopsearch_bl blocks retries, the room is
    /// left and any pending wait coroutine is cancelled.
    /// </summary>
    void stopSearch_func()
    {
        isGameSearching_bl = false; // if we start to search
        mGameButTxt_str = stGameTxt_str; // string of start game button
        //to search room
        stopsearch_bl = true;
        // Hides the start button until Update's connection check or a master/lobby callback sets
        // the flag again.
        isSearchStopPerm_bl = false;


        // stop waiting
        if (PhotonNetwork.inRoom)
        {
            PhotonNetwork.LeaveRoom();
        }
        // stop room wait func
        if (waitOpInRoom_IE != null)
        {
            StopCoroutine(waitOpInRoom_IE);
        }

    }

    /// <summary>
    /// A lost connection during a search ends it, and the warrior stats are reloaded.
    /// </summary>
    void OnDisconnectedFromPhoton()
    {
        if (isGameSearching_bl)
        {
            stopSearch_func();
            getUserWarInfo_func(warNumber_int);

        }

    }
    /// <summary>
    /// Reloads warrior stats and lets Update stop treating the session as disconnected.
    /// </summary>
    void OnConnectedToPhoton()
    {
        getUserWarInfo_func(warNumber_int);
        isDisconnect_bl = false;
        isAfterPause_bl = false;
    }
    /// <summary>
    /// Stored in globals so Start can restore the choice on a "one more game" return.
    /// </summary>
    void recInGlobalOurWarChoice(int selwar, int wnumb)
    {
        global.selWarMoreGame_int = selwar;
        global.warNubmMoreFame_int = wnumb;
    }

    /// <summary>
    /// Settings sub-menu reuses the main-button textures at the positions set by createBut_func(…,
    /// 2).
    /// </summary>
    void drawSettings_func()
    {
        ///////////////////////////////
        // Picture
        GUI.DrawTexture(setPersSet_rect, playBut_t2d);
        GUI.DrawTexture(setExit_rect, jarmBut_t2d);
        GUI.DrawTexture(setBackToMenu_rect, sendQuestBut_t2d);
        GUI.DrawTexture(backSetButPict_rect, backSetButPict_t2d);
        ///////////////////////////////
        // buttons

        GUI.skin = global.ordbut_skin;
        GUI.contentColor = Color.white;

        // if some chosen we can fight
        if (!teach_cl.isTeachWork_bl && !isShowSndBug_bl)
        {
            // Returning from settings starts the reverse slide; goToMainMenu_func runs when it
            // ends.
            if (GUI.Button(setBackToMenu_rect, GUIContent.none))
            {
                global.teachInit_func(0, 0);
                isBackToMainMenuAnim_bl = true;
            }
            if (GUI.Button(setPersSet_rect, GUIContent.none))
            {
                global.teachInit_func(11, 5);
                isWeOnStartMenu_bl = false;
                showPersSett_func();
                entermenu_scr.admob.HideBanner();
            }
            // exit
            if (GUI.Button(setExit_rect, GUIContent.none))
            {
                // Exit disconnects from Photon, shows the loading clock and loads the enter-menu
                // scene asynchronously.
                PhotonNetwork.Disconnect();
                global.isExit_bl = true;
                entermenu_scr.admob.HideBanner();
                loadMe_ll.isClockShow_bl = true;
                StartCoroutine(Exit());
            }
        }

        ///////////////////////////////
        //text
        GUI.skin = global.nadp3_skin;
        GUI.contentColor = global.color5_clr;
        GUI.skin.label.fontSize = (int)global.textSize8_fl;
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.Label(setPersSet_rect, persTxt_str);
        GUI.Label(setExit_rect, exitTxt_str);
        GUI.Label(setBackToMenu_rect, menuBackTxt_str);
    }

    /// <summary>
    /// Yields once per frame until the scene load completes.
    /// </summary>
    IEnumerator Exit()
    {
        AsyncOperation async = Application.LoadLevelAsync("EnterMenu_sc");
        while (!async.isDone)
        {
            yield return null;
        }
    }
    #endregion

    #region animation functions

    // get button post during the animation
    void getPlaskPos_func(float y_fl, int number_int)
    {
        // Moves the chosen plate and its name label up together by y_fl screen-height fractions
        // from their start points.
        finPlaskWar_rect[number_int].y = (plaskStrartPoint_fl[number_int] - y_fl) * Screen.height;
        warNameTxt_rect[number_int].y = (plaskTxtStartPoint_fl[number_int] - y_fl) * Screen.height;

    }

    // reset all texts
    void resetTextPos_func()
    {
        // Only name labels are reset; the highlighted plate is repositioned from scratch when its
        // next slide starts.
        for (int i = 0; i < global.numberOfWarriors_int; i++)
        {
            warNameTxt_rect[i].y = plaskTxtStartPoint_fl[i] * Screen.height;
        }
    }
    #endregion
    #region go back
    // back to main menu
    void goToMainMenu_func()
    {
        // Full reset to the plain main menu: gbg stopped, search aborted if running, both button
        // sets returned to rest and the warrior choice cleared.
        gbg.finishME_func();
        global.teachInit_func(0, 0);
        // Banner is shown here only when isUserPremium_int is exactly 0.
        if (global.isUserPremium_int == 0)
        {
            entermenu_scr.admob.ShowBanner();
        }
        if (isGameSearching_bl)
        {
            stopSearch_func();
        }
        // position of buttons
        butShift_fl = 0;
        butShift2_fl = 0;
        openMenuType_int = 0; // for warriors choice to 0

        isPreGameShowAnim_bl = false; // if pre game anim start
        isBackToMainMenuAnim_bl = false; // if pre game anim start
        isPreGameShowReady_bl = false; // if everything is prepaired
        createBut_func(0, 1); // return position of big button in menu 1
        createBut_func(0, 2); // return position of big button in menu 2

        // Back to "nothing chosen", which hides the start button on the next visit.
        selectedWar_int = global.numberOfWarriors_int + 1;
        isSomeSelect_bl = false; // if somthing selected
        isShowWarFAnimStart_bl = false; // if we need to start animation
        resetTextPos_func();
    }
    #endregion
    #region Get User Information
    // get information about user
    void getUserData_func()
    {
        // Loads the user's row by name into globals and statics; each call opens and closes its
        // own connection.
        SqlConnection conn = new SqlConnection(global.usersDBconn_str);
        SqlCommand comm = new SqlCommand("SELECT * FROM users_table WHERE name = @name", conn);
        comm.Parameters.AddWithValue("@name", userName_str ?? string.Empty);
        try
        {
            conn.Open();
            SqlDataReader reader = comm.ExecuteReader();
            // Only the first matching row is read; if none matches, the first column access throws
            // and the catch leaves the rest unchanged.
            reader.Read();
            global.userId_int = (int)reader["id"];
            userRating_int = (int)reader["ratio"];
            userCoins_int = (int)reader["dragcoins"];
            global.userPermiss_int = (int)reader["permission"];
            global.userLeague_int = (int)reader["league"];
            global.userRatio_int = userRating_int;
            global.userGameCount_int = (int)reader["gamecount"];
            global.proidTeach_str = reader["firstgame"].ToString();
            global.userCountry_str = reader["country"].ToString();
            isWeRate_int = (int)reader["rateapp"];
            global.isUserPremium_int = (int)reader["ispremiun"];
        }
        catch { }
        finally
        {
            conn.Close();
        }
    }

    // check if we lose connection
    void checkLogs_func()
    {
        // Finds an unfinished bot game logged for this player and charges its rating loss.
        int minusRatio = 0;
        int idLog = 0;

        SqlConnection conn = new SqlConnection(global.usersDBconn_str);
        SqlCommand comm = new SqlCommand("SELECT ratiodicr, id FROM gamelogs_table WHERE player1 = @name AND withbot = 1 AND finish = 0", conn);
        comm.Parameters.AddWithValue("@name", userName_str ?? string.Empty);
        try
        {
            conn.Open();
            SqlDataReader reader = comm.ExecuteReader();
            // Only the first unfinished log is read; a zero loss skips the updates below.
            if (reader.Read())
            {
                minusRatio = (int)reader["ratiodicr"];
                idLog = (int)reader["id"];
            }
        }
        catch { }
        finally
        {
            conn.Close();
        }
        if (minusRatio != 0)
        {
            // Both updates reuse the closed connection; the log is marked finished so the same
            // loss is not charged again.
            SqlCommand comm1 = new SqlCommand("UPDATE users_table SET ratio = ratio - @minus WHERE name = @name", conn);
            comm1.Parameters.AddWithValue("@minus", minusRatio);
            comm1.Parameters.AddWithValue("@name", userName_str ?? string.Empty);
            SqlCommand comm2 = new SqlCommand("UPDATE gamelogs_table SET finish = 1 WHERE id = @id", conn);
            comm2.Parameters.AddWithValue("@id", idLog.ToString());
            try
            {
                conn.Open(); // open for edit
                comm1.ExecuteNonQuery();
                comm2.ExecuteNonQuery();
            }
            catch { }
            finally
            {
                conn.Close();
            }
        }
    }

    // fight init for one more game
    public static string myWarrior_func(int number)
    {
        // Maps the on-screen index to the warrior name; any other value gives an empty string.
        string myWarrior_str = string.Empty;
        if (number == 0)
        {
            myWarrior_str = "wizard";
        }
        if (number == 1)
        {
            myWarrior_str = "ninja";
        }
        if (number == 2)
        {
            myWarrior_str = "knight";
        }
        return myWarrior_str;
    }

    // get information about character
    void getUserWarInfo_func(int warNumber)
    {
        // The name comes from the on-screen index, while the queries below use the database
        // warrior number.
        myWarChoice_str = myWarrior_func(selectedWar_int);
        SqlConnection conn = new SqlConnection(global.usersDBconn_str);
        // Starting params are looked up with warrior number minus one.
        myStWarParam_up = global.getStartParam(warNumber - 1);// start param



        attack_fl = myStWarParam_up.attack;
        shield_fl = myStWarParam_up.shield;
        health_fl = myStWarParam_up.health;

        float attBon = 0;
        float shieBon = 0;
        float healBon = 0;


        // Three fixed equipment slots, places 0 to 2, queried one at a time.
        wepIndexes_int = new int[3];
        gamesToBroke_int = new int[3];


        // An equipped item adds its percentage bonuses; an empty slot takes a default weapon from
        // global.getWepIndex and leaves its break count at 0.
        for (int i = 0; i < 3; i++)
        {
            SqlCommand comm = new SqlCommand("SELECT wepindex, gamestobroke, incrattack, incrshield, incrhealth FROM userscloses_table WHERE playerid = @pid AND place = @place AND warnumb = @warnumb AND isup = 1", conn);
            comm.Parameters.AddWithValue("@pid", global.userId_int.ToString());
            comm.Parameters.AddWithValue("@place", i);
            comm.Parameters.AddWithValue("@warnumb", warNumber);
            try
            {
                conn.Open();
                SqlDataReader reader = comm.ExecuteReader();
                if (reader.Read())
                {
                    wepIndexes_int[i] = (int)reader["wepindex"];
                    gamesToBroke_int[i] = (int)reader["gamestobroke"];
                    attBon += (int)reader["incrattack"];
                    shieBon += (int)reader["incrshield"];
                    healBon += (int)reader["incrhealth"];
                }
                else
                {
                    wepIndexes_int[i] = global.getWepIndex(warNumber, i);
                }
            }
            catch { }
            finally
            {
                conn.Close();
            }
        }

        // get bonus skills
        SqlCommand comm1 = new SqlCommand("SELECT wepindex, gamestobroke ,incrattack, incrshield, incrhealth  FROM userscloses_table WHERE playerid = @pid AND place = 3 AND warnumb = @warnumb AND isup = 1 ORDER BY wepindex", conn);
        // Place 3 holds any number of extra equipped items, read in one query and sorted by weapon
        // index.
        comm1.Parameters.AddWithValue("@pid", global.userId_int.ToString());
        comm1.Parameters.AddWithValue("@warnumb", warNumber);
        DataTable myTable = new DataTable();// create data table
        try
        {
            conn.Open();// open for edit
            SqlDataAdapter myAdapter = new SqlDataAdapter(comm1);// fill it with data
            myAdapter.Fill(myTable);
        }
        catch { }
        finally
        {
            conn.Close();
        }


        // Extras are appended after the three fixed slots, e.g. two extras give arrays of length 5
        // with the extras at indexes 3 and 4.
        int extWepCount = myTable.Rows.Count;


        // add wep indexes to the end of existing
        System.Array.Resize(ref wepIndexes_int, 3 + extWepCount);
        System.Array.Resize(ref gamesToBroke_int, 3 + extWepCount);


        for (int i = 0; i < extWepCount; i++)
        {
            wepIndexes_int[3 + i] = (int)myTable.Rows[i]["wepindex"];
            gamesToBroke_int[3 + i] = (int)myTable.Rows[i]["gamestobroke"];
            attBon += (int)myTable.Rows[i]["incrattack"];
            shieBon += (int)myTable.Rows[i]["incrshield"];
            healBon += (int)myTable.Rows[i]["incrhealth"];
        }
        // new manual balance calculation

        attack_fl *= 1 + attBon / 100;
        // Bonuses are percentages summed over all items; the float sums keep the division exact,
        // so base attack 20 with bonuses of 10 and 15 becomes 20 × 1.25 = 25.
        shield_fl *= 1 + shieBon / 100;
        health_fl *= 1 + healBon / 100;

    }

    // get user skills
    void getUserSkills_func(int warnumb)
    {
        // Builds skillIndexes_int and skillAmount_int from default skills plus owned skills with a
        // positive count, then starts the opponent search.
        SqlConnection conn = new SqlConnection(global.usersDBconn_str);
        //select skills and their amounts
        SqlCommand comm = new SqlCommand("SELECT skillindex,skillamount FROM usersstuffs_table WHERE playerid = @pid AND warnumber = @warnumb AND  skillamount > 0 ORDER BY skillindex", conn);
        comm.Parameters.AddWithValue("@pid", global.userId_int.ToString());
        comm.Parameters.AddWithValue("@warnumb", warnumb.ToString());
        DataTable myTable = new DataTable();// create data table
        try
        {
            conn.Open();// open for edit
            SqlDataAdapter myAdapter = new SqlDataAdapter(comm);// fill it with data
            myAdapter.Fill(myTable);
        }
        catch { }
        finally
        {
            conn.Close();
        }

        // Owned skills with a count above zero; these are appended after the defaults.
        int rowCount1 = myTable.Rows.Count; // number of premium skills

        // select default skills
        SqlCommand comm1 = new SqlCommand("SELECT skillindex FROM allskills_table WHERE isdefault = 1 AND warnumber = @warnumb ORDER BY skillindex", conn);
        comm1.Parameters.AddWithValue("@warnumb", warnumb.ToString());
        DataTable Table1 = new DataTable();// create data table
        try
        {
            conn.Open();// open for edit
            SqlDataAdapter myAdapter = new SqlDataAdapter(comm1);
            myAdapter.Fill(Table1);
        }
        catch { }
        finally
        {
            conn.Close();
        }

        // Defaults are placed first and keep an amount of 0 in skillAmount_int.
        defSkCount_int = Table1.Rows.Count; // number of default skills

        // create arrays of length needed
        skillAmount_int = new int[defSkCount_int + rowCount1];
        // E.g. 2 defaults and 3 owned skills give arrays of 5, with the owned counts at indexes 2
        // to 4.
        skillIndexes_int = new int[defSkCount_int + rowCount1];
        //writing
        for (int i = 0; i < defSkCount_int; i++)
        {
            skillIndexes_int[i] = (int)Table1.Rows[i]["skillindex"];
        }

        for (int i = 0; i < rowCount1; i++)
        {
            skillAmount_int[i + defSkCount_int] = (int)myTable.Rows[i]["skillamount"];
            skillIndexes_int[i + defSkCount_int] = (int)myTable.Rows[i]["skillindex"];
        }

        // Matchmaking starts only after stats and skills are loaded, so the battle scene finds
        // them set.
        searchOppent_func();


    }


    // search of oppenent
    void searchOppent_func()
    {
        // Each new search starts from the narrowest rating band.
        attNumb_int = 0; // number of attempts to find someone
        PhotonNetwork.JoinLobby();
    }


    /// <summary>
    /// Called when Photon reaches the master server, which includes after LeaveRoom; a retry goes
    /// back into the lobby, and a stopped search brings back the start button.
    /// </summary>
    void OnConnectedToMaster()
    {
        if (weNeedMore_bl && !stopsearch_bl)
        {
            weNeedMore_bl = false;
            PhotonNetwork.JoinLobby();

        }
        if (stopsearch_bl)
        {
            isSearchStopPerm_bl = true;

        }
    }

    /// <summary>
    /// Joining the lobby continues the search with the current attempt number unless the search was
    /// stopped.
    /// </summary>
    void OnJoinedLobby()
    {
        if (isAdminSee_bl)
        {
        }

        else
        {
            if (!stopsearch_bl)
            {
                SearchRoom(attNumb_int);
            }
            else
            {
                isSearchStopPerm_bl = true;

            }
        }


    }

    /// <summary>
    /// Joins a random two-player room in the "LadderGame" SQL lobby whose C0 rating is within the
    /// current band.
    /// </summary>
    void SearchRoom(int attempt_int)
    {
        status_str = "Find room...";


        // E.g. rating 1500 on attempt 1: band 200, so rooms rated 1300 to 1700 qualify; from
        // attempt 5 the band stays at 600.
        currentRatioEdge_int = 100 + attempt_int * 100;
        if (currentRatioEdge_int >= maxDiffSearch)
        {
            currentRatioEdge_int = maxDiffSearch;
        }

        int actual = global.userRatio_int;
        int borderL = actual - currentRatioEdge_int;
        int borderR = actual + currentRatioEdge_int;

        TypedLobby myLob = new TypedLobby("LadderGame", LobbyType.SqlLobby);
        // The two clauses together cover C0 from borderL to borderR.
        string myQuery = "(C0 >= " + actual + " AND C0 <= " + borderR + ") " + "OR " + "(C0 <= " + actual + " AND C0 >= " + borderL + ")";

        // SEARCH ROOMS
        // for ladder game
        PhotonNetwork.JoinRandomRoom(null, 2, MatchmakingMode.FillRoom, myLob, myQuery);

    }
    /// <summary>
    /// No room matched, so this client opens its own and waits for someone to join.
    /// </summary>
    void OnPhotonRandomJoinFailed()
    {
        if (!stopsearch_bl)
        {
            CreateRoom();
        }
    }

    /// <summary>
    /// Creates a visible two-player room tagged with this user's rating as C0 and exposed to lobby
    /// SQL filters.
    /// </summary>
    void CreateRoom()
    {
        // Caps the attempt count that is reported in status_str and kept for later attempts.
        if (attNumb_int > 8)
        {
            attNumb_int = 8;
        }
        status_str = "Create" + attNumb_int;

        RoomOptions roomOptions = new RoomOptions()
        {
            isOpen = true,
            isVisible = true,
            maxPlayers = 2,
            // rating define place
            customRoomProperties = new ExitGames.Client.Photon.Hashtable() { { "C0", global.userRatio_int } },
            customRoomPropertiesForLobby = new string[] { "C0" }
        };

        TypedLobby sqlLobby = new TypedLobby("LadderGame", LobbyType.SqlLobby);
        // The lobby name and type must match the ones SearchRoom_func filters in, or other
        // searchers will not find this room.
        PhotonNetwork.CreateRoom(null, roomOptions, sqlLobby);

        searchPlayerTxtShow_str = "Create " + global.userRatio_int;
    }

    // connect to room while waiting delay
    IEnumerator createRoomWait(float delay)
    {
        // After the wait, an unmatched master raises the attempt count and leaves;
        // OnConnectedToMaster then rejoins the lobby and searches with a wider band.
        yield return new WaitForSeconds(delay);
        // if we dont stop it
        if (!stopsearch_bl)
        {
            // E.g. after five empty waits attNumb_int is 5, and the next room join starts a bot
            // game.
            attNumb_int++; // next time we wait a little bit more
            weNeedMore_bl = true;
            PhotonNetwork.LeaveRoom();
        }
    }

    void OnJoinedRoom()
    {
        // A non-master client joined someone else's room and loads the match at once; the master
        // either falls back to a bot or waits for an opponent.
        if (PhotonNetwork.isMasterClient)
        {
            // After five retries the master starts the ladder scene against a bot instead of
            // waiting again.
            if (attNumb_int >= 5)
            {
                gbg.finishME_func();
                ladderGame_scr.isPlayWithBot_bl = true;
                PhotonNetwork.LoadLevel("ladderGame_sc");
            }
            else
            {
                ladderGame_scr.isPlayWithBot_bl = false;
                if (stopsearch_bl)
                {
                    PhotonNetwork.LeaveRoom();
                }
                else
                {
                    // get delay
                    int delay_int = global.getRandomNumber_func(4, 8);
                    // make delay
                    waitOpInRoom_IE = createRoomWait(delay_int);
                    // Kept in waitOpInRoom_IE so stopSearch_func can cancel the wait, using a
                    // delay drawn from global.getRandomNumber_func(4, 8).
                    StartCoroutine(waitOpInRoom_IE);

                }
            }
        }
        else
        {
            // gbg is finished before every scene load from matchmaking.
            gbg.finishME_func();
            ladderGame_scr.isPlayWithBot_bl = false;
            PhotonNetwork.LoadLevel("ladderGame_sc");
        }
    }

    /// <summary>
    /// Records and logs Time.time after the delay.
    /// </summary>
    IEnumerator logTimeAfterDelay_IE(float delay)
    {
        yield return new WaitForSeconds(delay);
        time2 = Time.time;
        Debug.Log(time2);
    }

    /// <summary>
    /// Setting stopsearch_bl first keeps the pending wait coroutine from leaving the room; only the
    /// master loads the scene, since Photon can sync other clients to it.
    /// </summary>
    void OnPhotonPlayerConnected()
    {
        ladderGame_scr.isPlayWithBot_bl = false;
        status_str = "player connected";
        stopsearch_bl = true;
        if (PhotonNetwork.isMasterClient)
        {
            isPlayerFound = true;
            gbg.finishME_func();
            PhotonNetwork.LoadLevel("ladderGame_sc");
        }
    }
    #endregion

    #region go to diferent level

    ///////////////////////////////////
    /////////// go to diferent level
    void showTheStire_func()
    {
        // Shows the loading clock; loadShop starts the store a moment later.
        loadMe_ll.isClockShow_bl = true;
        StartCoroutine(loadShop(1));
    }
    void showPersSett_func()
    {
        loadMe_ll.isClockShow_bl = true;
        StartCoroutine(loadShop(2));
    }

    IEnumerator loadShop(int type)
    {
        // The short wait lets frames render with the clock visible before the store or personal
        // settings start; both then switch to background 1 and hide the clock.
        yield return new WaitForSeconds(0.2f);

        if (type == 1)
        {
            mystore_ts.startMe_func(); // start shop
            createFon_func(1); // create another fon
            loadMe_ll.isClockShow_bl = false;
        }
        if (type == 2)
        {
            mystore_ts.startPersSettings_func();
            createFon_func(1); // create another fon
            loadMe_ll.isClockShow_bl = false;
        }
    }

    /// <summary>
    /// Removes the background before the admin screen draws.
    /// </summary>
    void showAdmin_func()
    {
        Destroy(fonPicture_go);
        myadmin_adm.startdrawadmin_func();
    }
    #endregion
    #region mine version player ratings
    // draw all leagues
    void showallLeagues_func()
    {
        // Rows begin at the user's own league, drawn at full colour at the top, followed by the
        // leagues after it; labels are 1-based, so user league 2 of 5 shows rows "3.", "4." and
        // "5.".
        GUI.color = color1_clr;
        GUI.skin = global.nadp1_skin;
        GUI.contentColor = Color.black;
        GUI.skin.label.fontSize = (int)global.textSize11_fl;
        GUI.skin.label.alignment = TextAnchor.UpperLeft;

        for (int i = global.userLeague_int; i < global.leaguesCount_int; i++)
        {
            if (i != global.userLeague_int)
            {
                // Row index is offset by the user's league so the first row always sits at the top
                // slot.
                GUI.DrawTexture(leaguesPlaskUnder_rect[i - global.userLeague_int], moneyPlask_t2d);
            }
            else
            {
                GUI.color = Color.white;
                GUI.DrawTexture(leaguesPlaskUnder_rect[i - global.userLeague_int], ratioPlask_t2d);
            }

            GUI.DrawTexture(leaguesPictUnder_rect[i - global.userLeague_int], allLeagues_t2d[i]);
            GUI.Label(leaguesTextUnder_rect[i - global.userLeague_int], (i + 1).ToString() + ". " + leaguesNames_str[i]);
            GUI.color = color1_clr;
        }

        // The league just before the user's is shown in the row above, unless the user is in
        // league 0.
        if (global.userLeague_int != 0)
        {
            GUI.DrawTexture(leaguePlaskAbove_rect, moneyPlask_t2d);
            GUI.DrawTexture(leaguePictAbove_rect, allLeagues_t2d[global.userLeague_int - 1]);
            GUI.Label(leagueTextAbove_rect, global.userLeague_int.ToString() + ". " + leaguesNames_str[global.userLeague_int - 1]);
        }
        GUI.color = Color.white;
    }



    // show me league
    void showMeLeagues_func()
    {
        // Resets the fade so each click shows the list for the full 3 s.
        timeToStay_fl = 3;
        color1_clr.a = 0.75f;
        isNotRatingMoneyDraw_bl = true;
    }
    #endregion
    #region rate our app
    void rateOurApp_func()
    {
        // Modal prompt drawn inside a group so its child rects are measured from the panel's
        // corner.
        GUI.DrawTexture(rateApp_rect, rAppSvit_t2d);
        GUI.BeginGroup(rateApp_rect);

        GUI.skin = global.nadp3_skin;
        GUI.contentColor = Color.black;
        GUI.skin.label.fontSize = global.textSize4_int;
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.Label(rAppTxt_rect, rAppMainTxt_str);
        GUI.DrawTexture(rAppBut1_rect, rAppButtBlack_t2d);
        GUI.DrawTexture(rAppBut2_rect, rAppButWthite_t2d);

        GUI.skin = global.nadp1_skin;
        GUI.contentColor = Color.white;
        GUI.skin.label.fontSize = (int)global.textSize14_fl;
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.Label(rAppBut1Txt_rect, rAppBut1Txt_str); // rate us
        GUI.contentColor = Color.black;
        GUI.Label(rAppBut2Txt_rect, rAppBut2Txt_str);

        GUI.skin = global.ordbut_skin;
        // Both answers are saved as a non-zero rateapp value, which keeps startMe_func from asking
        // again; the first also opens the store page.
        if (GUI.Button(rAppBut1_rect, GUIContent.none))
        {
            writeRateAppInBd_func(1); // done
            isShowRateAppMess_bl = false;
            Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
        }

        if (GUI.Button(rAppBut2_rect, GUIContent.none))
        {
            writeRateAppInBd_func(2); // done
            isShowRateAppMess_bl = false;
        }

        GUI.EndGroup();
    }

    /// <summary>
    /// Saves the rate answer by user id; failures are swallowed and the prompt is already hidden.
    /// </summary>
    void writeRateAppInBd_func(int t)
    {
        SqlConnection conn = new SqlConnection(global.usersDBconn_str);
        SqlCommand comm = new SqlCommand("UPDATE users_table SET rateapp = @rate WHERE id = @id", conn);
        comm.Parameters.AddWithValue("@rate", t);
        comm.Parameters.AddWithValue("@id", global.userId_int.ToString());

        try
        {
            conn.Open();
            comm.ExecuteNonQuery();
        }
        catch { }
        finally
        {
            conn.Close();
        }
    }
    #endregion
    #region send bug
    void sendBug_func()
    {
        // create bg
        GUI.DrawTexture(sendBug_rect, rAppSvit_t2d);
        // One dialog with two states chosen by sendBugTypeShow_int: the form and the result text
        // after sending.
        GUI.BeginGroup(sendBug_rect);


        if (sendBugTypeShow_int == 0)
        {

            GUI.skin = global.nadp1_skin;
            GUI.contentColor = Color.black;
            GUI.skin.label.fontSize = (int)global.textSize18_fl;
            GUI.skin.label.alignment = TextAnchor.UpperCenter;
            GUI.Label(sendBugMainTxt_rect, discProbTxt_str);
            GUI.DrawTexture(sendBugTxtField_rect, sendBugTxtArea_t2d);
            // TextArea is limited to 500 characters, the same size as the NVarChar parameter in
            // sendMyBug_func.
            bugTxt_str = GUI.TextArea(sendBugTxtField_rect, bugTxt_str, 500);
            GUI.contentColor = global.color25_clr;

            GUI.skin.label.fontSize = (int)global.textSize17_fl;
            GUI.skin.label.alignment = TextAnchor.UpperLeft;
            GUI.Label(sendBugSecTxt_rect, discrProb2Txt_str);


            GUI.DrawTexture(sendBugEscBut_rect, rAppButtBlack_t2d);
            GUI.DrawTexture(sendBugSndBut_rect, rAppButtBlack_t2d);

            GUI.skin = global.ordbut_skin;
            if (GUI.Button(sendBugEscBut_rect, GUIContent.none))
            {
                isShowSndBug_bl = false;
            }

            if (GUI.Button(sendBugSndBut_rect, GUIContent.none))
            {
                // An empty report does nothing and leaves the form open.
                if(bugTxt_str!=string.Empty)
                sendMyBug_func();
            }

            GUI.skin = global.nadp1_skin;
            GUI.contentColor = Color.white;
            GUI.skin.label.fontSize = (int)global.textSize13_fl;
            GUI.skin.label.alignment = TextAnchor.UpperCenter;
            GUI.Label(sendBugEscButTxt_rect, cancelTxt_str);
            GUI.Label(sendBugSndButTxt_rect, sendTxt_str);
        }

        else if (sendBugTypeShow_int == 1)
        {
            GUI.skin = global.nadp1_skin;
            GUI.contentColor = global.color25_clr;

            GUI.skin.label.fontSize = (int)global.textSize13_fl;
            GUI.skin.label.alignment = TextAnchor.UpperLeft;
            GUI.Label(sendBugAfterSndMainTxt_rect, whatHapAfterSndBugTxt_str);

            GUI.DrawTexture(sendBugAfterSndOkBut_rect, rAppButtBlack_t2d);

            GUI.skin = global.ordbut_skin;
            if (GUI.Button(sendBugAfterSndOkBut_rect, GUIContent.none))
            {
                isShowSndBug_bl = false;
            }

            GUI.skin = global.nadp1_skin;
            GUI.contentColor = Color.white;
            GUI.skin.label.fontSize = (int)global.textSize13_fl;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.Label(sendBugAfterSndOkBut_rect, "OK");
        }
        GUI.EndGroup();
    }

    void sendMyBug_func()
    {
        DateTime date1 = global.getServerTime_func();
        // Reports are limited to one per 180 s of Time.time: e.g. one sent at 100 s blocks another
        // until 280 s; prevBugTime_fl of 0 means nothing has been sent yet.
        float time = Time.time;
        // if time and prevBugtime is near zero - dont show
        if ((time - prevBugTime_fl) < 180 && prevBugTime_fl != 0)
        {
            whatHapAfterSndBugTxt_str = language_scr.additionalTxt_str[38]; 
        }
        else
        {
            SqlConnection conn = new SqlConnection(global.usersDBconn_str);
            SqlCommand comm = new SqlCommand("INSERT INTO bugreport_table (userid, bugtext, date) VALUES (@uid, @btext, @date)", conn);
            comm.Parameters.Add(new SqlParameter("@uid", System.Data.SqlDbType.Int));
            // Typed parameters carry the user id, the text and the server time from
            // global.getServerTime_func.
            comm.Parameters["@uid"].Value = global.userId_int;
            comm.Parameters.Add(new SqlParameter("@btext", System.Data.SqlDbType.NVarChar, 500));
            comm.Parameters["@btext"].Value = bugTxt_str;
            comm.Parameters.Add(new SqlParameter("@date", System.Data.SqlDbType.DateTime));
            comm.Parameters["@date"].Value = date1;

            try
            {
                conn.Open(); // open for edit
                comm.ExecuteNonQuery();
                whatHapAfterSndBugTxt_str = language_scr.additionalTxt_str[37]; 
                // The throttle timer is set only after a successful insert, so a failed send can
                // be retried at once.
                prevBugTime_fl = Time.time;
            }
            catch
            {
               // On failure the result screen shows an error text instead of the confirmation.
               whatHapAfterSndBugTxt_str = language_scr.logErrors_str[6];
            }
            finally
            {
                conn.Close();
            }
        }

        // Switches to the result screen in every case, with whichever message the branches set.
        sendBugTypeShow_int = 1;
    }

    #endregion
}
