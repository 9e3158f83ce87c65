/*
 * Runs one networked duel scene in Unity over Photon. Two players, or one player and a bot picked
 * from the database, trade attacks whose outcome is decided by a mini-game, and RPCs keep health,
 * skills and turn order matching on both clients. Update works as a state machine: RPCs,
 * coroutines and other scripts only raise flags, and Update acts on them in a later frame. Each
 * round passes through paired ready flags (pre-boost, boost, after-boost, finish) that both sides
 * must set before damage, skill effects and the health animation move on. OnGUI draws with the
 * immediate-mode GUI, and at game end results go to SQL tables before the final scene loads.
 */
using UnityEngine;
using System.Collections;
using ExitGames.Client.Photon;
public class ladderGame_scr : Photon.MonoBehaviour
{
    /// <summary>
    /// Stays true until the opponent's data has been read, either from room properties or from the
    /// bot setup. While it is true, OnGUI returns after the waiting board and Update keeps polling
    /// the opponent's properties.
    /// </summary>
    private bool isDataLoading = true;
    bool isNowFirstPlayer_bl;
    bool isAttackStart_bl;
    bool isGameEnd_bl;
    /// <summary>
    /// Final match result: 1 when this client wins, 2 when the opponent wins. checkEndGame_func or
    /// the disconnect handlers set it, and finishGame_func copies it into finscreen_scr.
    /// </summary>
    static public int whoIsGameWinner_int = 0;
    /// <summary>
    /// Snapshot of PhotonNetwork.playerList. getOpData reads element 1 as the opponent, and
    /// finishGame_func checks element 1's property count. Update refreshes the snapshot while it
    /// holds fewer than two entries.
    /// </summary>
    PhotonPlayer[] players;
    /// <summary>
    /// Eight-key table (name, ratio, attack, shield, health, type, league, country). Start
    /// publishes it as this player's custom properties, and finishGame_func overwrites every key
    /// with null.
    /// </summary>
    ExitGames.Client.Photon.Hashtable infoToShare_htable;
    //------------------ opponent staff--------------------
    static public string myName_str;
    static public string opName_str;
    static public int myRatio_int;
    static public int opRatio_int;
    public static int myLeague_int;
    public static int opLeague_int;
    public static string myCountry_str;
    public static string opCountry_str;
    float myAttack_fl;
    float opAttack_fl;
    float myShield_fl;
    float opShield_fl;
    string myShieldToShow_str;
    string opShieldToShow_str;
    /// <summary>
    /// Current health. It can fall below zero, and checkEndGame_func treats zero or less as a loss.
    /// The displayed value myHealthToShow_fl lags behind it until the health animation ends.
    /// </summary>
    static public float myHealth_fl;
    static public float opHealth_fl;
    float myHealthToShow_fl;
    float opHealthToShow_fl;
    string myHealthToShow_str;
    string opHealthToShow_str;
    int myPercHealthToShow_int;
    int opPersHealthToShow_int;
    string myPercHealthToShow_str;
    string opPersHealthToShow_str;
    float myAttackForce_fl;
    float opAttackForce_fl;
    float myCAttackForce_fl;
    float opCAttackForce_fl;
    bool isOpDataCollect_bl;
    int[] mySkills_int;
    int[] opSkills_int;
    Texture2D[] mySkills_texture;
    Texture2D[] opSkills_texture;
    Texture2D skillZatemn_t2d;
    Rect[] skillsPos_rect;
    /// <summary>
    /// Number of slots in the skill grid, four rows of three. Skill i is drawn in
    /// skillsPos_rect[i], so a skill list is expected to have no more entries than this.
    /// </summary>
    int skillRectCount_int = 12;
    /// <summary>
    /// Skill types are numbered 1 to 4, and the per-type button texture arrays are indexed by type
    /// minus one.
    /// </summary>
    int skillTypeCount_int = 4;
    /// <summary>
    /// Copy of the skill last tapped on the panel, taken from mySkill_s or opSkills_s at tap time.
    /// It is a struct copy, so later changes to the skill or to the cooldown are not seen until the
    /// skill is tapped again. comCoolDown_int holds the owner's shared cooldown, not the skill's
    /// own.
    /// </summary>
    public struct chSkill_st
    {
        public int typeofskill_int;
        public int cooldown_int;
        public int active_int;
        public string name_str;
        public string discr_str;
        public int skNumber_int;
        public bool isSkillUsed_bl;
        public bool isSkillMy_bl;
        public int comCoolDown_int;
    }
    chSkill_st chosenSkill_chs;
    string[] kategories_str;
    int katCount_int;
    bool questKatRes_bl;
    bool isMySkillsShow_bl;
    bool isOpSkillsShow_bl;
    bool isOpSkillLoad_bl;
    /// <summary>
    /// Handshake pairs for the round pipeline. The i/my flag is set when this client has sent its
    /// values, and the op flag when the opponent's RPC arrives (or at once in bot games). Update
    /// runs the next stage only when both flags of a pair are true, then clears both.
    /// </summary>
    bool iReadyForBoost_bl;
    bool opReadyForBoost_bl;
    bool iReadyForPreBoost_bl;
    bool opReadyForPreBoost_bl;
    bool iReadyForAfterBoost_bl;
    bool opReadyForAfterBoost_bl;
    bool isMyskillActive_bl;
    int workSkillNumber_int;
    /// <summary>
    /// Starting health of each side. Percentages and the end-of-rounds comparison divide by these,
    /// and drawHealthAnim_func caps current health at them.
    /// </summary>
    static public float myInintHealth_fl;
    static public float opInitHealth_fl;
    float myPrevRaundHealth_fl;
    float opPrevRaundHealth_fl;
    /// <summary>
    /// Shared cooldown in moves across all of this player's skills. Applying a skill adds that
    /// skill's cooldown, each after-boost stage subtracts one, and while it is above zero no own
    /// skill can be applied.
    /// </summary>
    public static int myCoolDawn_int;
    public static int opCoolDawn_int;
    /// <summary>
    /// Number of attacks started, incremented in attackFaza_func. The round label shows it plus
    /// one, and checkEndGame_func ends the match once it reaches global.gameRounds_int.
    /// </summary>
    public static int moveNumber_int;
    /// <summary>
    /// Raised when a skill changes moveNumber_int; Update then sends the new count to the opponent.
    /// </summary>
    public static bool isRaundChanged_bl;
    /// <summary>
    /// Buster naming: a my-prefixed value is set by this player's skills for itself, and a
    /// myOp-prefixed value by this player's skills against the opponent. The op and opMy values are
    /// the opponent's matching values received through sendSkillBusters_RPC. nullBusters_func
    /// resets the multiplying ones to 1 and the additive health ones to 0.
    /// </summary>
    public static float myHealthBuster_fl;
    public static float myOpHealtheBuster_fl;
    public static float opHealthBuster_fl;
    public static float opMyHealthBuster_fl;
    public static float myAttackBuster_fl;
    public static float myOpAttackBuster_fl;
    public static float opAttackBuster_fl;
    public static float opMyAttckBuster_fl;
    public static float myShieldBuster_fl;
    public static float myOpShieldBuster_fl;
    public static float opShieldBuster_fl;
    public static float opMyShieldBuster_fl;
    /// <summary>
    /// Fractions of the round's damage (raundUroun_fl) that specSkillsEnd_func adds back to each
    /// side's health.
    /// </summary>
    public static float myUronBuster_fl;
    public static float opUronBuster_fl;
    public static float opMyAfterHealthBust_fl;
    public static float myOpAfterHealtheBust_fl;
    public static float myAfterHealthBuster_fl;
    public static float opAfterHaelthBuster_fl;
    public static float myCAwizz_fl;
    public static float opMyCAwizz_fl;
    /// <summary>
    /// Multiplier for ninja damage; nullBusters_func resets it to 1.5 each round.
    /// </summary>
    public static float myNinDouble_fl;
    public static float opMyNinDouble_fl;
    /// <summary>
    /// The master swaps turns in finalazingGame_func only while both flags are true, so a skill
    /// clearing either one keeps the turn with the same player. bustersAfterNull_func sets both
    /// back to true.
    /// </summary>
    public static bool isMyTurnChange_bl;
    public static bool isOpTurnChange_bl;
    public static int smUdNinja;
    public static bool smUdisWork_bl;
    public static bool myBusterFrozen_bl;
    public static bool opBusterFrozen_bl;
    public static float raundUroun_fl;
    /// <summary>
    /// When raised, Update skips ahead to the boost stage: it stops the attack timer and sends
    /// busters with isprinud set, so the opponent also marks this side ready.
    /// </summary>
    public static bool immTurnChange_bl;
    public static bool isDestBust_bl;
    public static bool isDamage_bl;
    public static float opHelathDamage_fl;
    public static bool activeAllBust_bl;
    public static int myCoolDownCh_int;
    public static int opCoolDownCh_int;
    public static bool isCoolDownChanged;
    public static int additionTime_int;
    public static bool fiftFift_bl;
    public static bool twoAnsw_bl;
    public static bool changeQuest_bl;
    public static bool isShowKatCh_bl;
    /// <summary>
    /// Time divider shared with the opponent through sendSkillTE_RPC. While the matching Work flag
    /// is set, nullBusters_func keeps the divider for one more reset before returning it to 1.
    /// </summary>
    public static float timeDevider_fl;
    public static float opTimeDevider_fl;
    public static bool isDeviderWork_bl;
    public static bool isOpDeviderWord_bl;
    public static float myShieldKillPerm_fl;
    public static float opShieldKillPerm_fl;
    public static string myPersType_str;
    public static string opPersType_str;
    Rect warriorsZone_rect;
    Rect parametrsZone_rect;
    Rect questionZone_rect;
    Rect actionZone_rect;
    int questType_int;
    public static bool raundIsFinish_bl;
    /// <summary>
    /// Round outcome from this client's view: 1 means this client won the mini-game, 2 means the
    /// opponent won, 3 is a draw. nullBusters_func sets it to 4 between rounds.
    /// </summary>
    public static int whoIsWinner_int;
    bool iFinishcalc_bl;
    bool opFinishCalac_bl;
    public static bool isMyTurn_bl;
    bool amIStart_bl;
    bool amOpStart_bl;
    bool showTableText_bl;
    bool isMyShowOk_bl;
    bool isOpShowOk_bl;
    string tableText_str = string.Empty;
    string whoIsWinner_str;
    Texture2D ok_texture;
    /// <summary>
    /// Skill objects built from the index arrays. Element i of mySkill_s pairs with
    /// mySkills_int[i], mySkills_texture[i] and MainMenu_scr.skillAmount_int[i].
    /// </summary>
    public static skills[] mySkill_s;
    public static skills[] opSkills_s;
    int[] opSkillAmount_int;
    memorygame_cl memGame;
    reactiongame_cl reactGame;
    vargame_cl vargame;
    datagame_cl datGame;
    qubegame_cl qubeGame;
    string roomname_str;
    int discOpTime_int = 10;
    int discrMyTime_int = 35;
    int discrOpTimeToShow_int;
    int discrMyTimeToShow_int;
    float startOpDiscTime_fl; float curOpDiscrTime_fl; float startMyDiscTime_fl; float curMyDiscrTime_fl;
    bool isOpDiscon_bl;
    bool isMeDiscon_bl;
    bool isOpPaused_bl;
    GameObject fonPicture_go;
    GameObject questFonPict_go;
    GameObject myAttackPict_go;
    GameObject myShieldPict_go;
    GameObject myHealthPict_go;
    GameObject opAttackPict_go;
    GameObject opShieldPict_go;
    GameObject opHealthPict_go;
    GameObject myRock_go;
    GameObject opRock_go;
    GameObject[] myWar_go;
    GameObject[] opWar_go;
    Sprite[] myWar_sprite;
    Sprite[] opWar_sprite;
    int[] opNameClosInd_int;
    int[] opCloseGamesToBroke_int;
    /// <summary>
    /// Selects which rock sprite is loaded: the path is pictures/Warrirors/rock followed by this
    /// number.
    /// </summary>
    int rockNumber_int = 1;
    int opId_int;
    int opGameCount_int;
    bool isOpWarLoaded_bl;

    Sprite fonPicture_sprite;
    Sprite questFonPict_sprite;
    Sprite AttackPict_sprite;
    Sprite ShieldPict_sprite;
    Sprite HealthPict_sprite;
    Sprite rock_sprite;
    Rect myAttackText_rect;
    Rect myShieldText_rect;
    Rect myHealthText_rect;
    Rect opAttackText_rect;
    Rect opShieldText_rect;
    Rect opHealthText_rect;
    Rect allScreen_rect;
    Rect firstTurnInitSv_rect;
    Rect secondTurnInitSv_rect;
    Texture2D firstTurnInitSv_t2d;
    Texture2D secondTurnInitSv_t2d;
    string firstInitSvitText_str;
    string secondInitSvitText_str;
    string secondSubInitSvitText_str;
    float initSvTextSize_fl;
    float initSubSvTextSize;
    float initSvTime_fl = 4f;
    Rect firstInitText_rect;
    Rect secondInitText_rect;
    Rect secondSubInitText_rect;
    Rect skillPanel_rect;
    Rect mySkillArrow_rect;
    Rect opSkillArrow_rect;
    float skPanTop_fl;
    float SkArrTop_fl;
    float startSkArrTop_fl;
    Rect gameRaundFon_rect;
    Rect gameRaundTxt_rect;
    string raundTxt_str;
    string raundStatTxt_str;
    Rect polzStat_rect;
    Rect polzDviz_rect;
    float startSkPanelPoint_fl;
    float finSkPanelPoint_fl;
    float startArrPoint_fl;
    float finArrPoint_fl;
    Rect myProcHealth_rect;
    Rect opProcHealth_rect;
    Rect myProcTxt_rect;
    Rect opProcTxt_rect;
    float startPolDvizPoint_fl;
    float finPolDvizPoint_fl;
    float polDvizPoint_fl;
    Texture2D skillPanel_t2d;
    Texture2D mySkillArrow_t2d;
    Texture2D opSkillArrow_t2d;
    Texture2D polzStat_t2d;
    Texture2D polzDviz_t2d;
    Texture2D lightSkill_t2d;
    Rect lightSkil_rect;
    float lightSkillSize_fl;
    Rect skillNameParamSv_rect;
    Rect skillNameText_rect;
    Texture skillNameParamSv_t2d;
    float skNaTextSize_fl;
    float sk2NaTextSize_fl;
    string cldown_str;
    string hodDeistv_str;
    string primSkl_str;
    Rect cldownStr_rect;
    Rect hodDeistvStr_rect;
    Rect cldownNumb_rect;
    Rect hodDeistvNumb_rect;
    Rect numbCld_rect;
    Rect numbHodDeistv_rect;
    Rect primenSkBut_rect;
    Rect opisSkBut_rect;
    Rect primenSkButText_rect;
    Rect opisSkButText_rect;
    string primenSkButTxt_str;
    string opisSkButTxt_str;
    string backSkButTxt_str;
    public static Texture2D[] skPrimButType_t2d;
    Texture2D[] skOpisButType_t2d;
    Rect skillDiscr_rect;
    public static Texture2D skillDiscrFon_t2d;
    Rect discrScrPrimBut_rect;
    Rect discrScrBackBut_rect;
    Rect discrScrPrimButText_rect;
    Rect dicrScrBackButText_rect;
    float skDiscrFontSize_fl;
    Rect timerFonUp_rect;
    Rect timerFonDown_rect;
    Texture2D timerFon_t2d;
    /// <summary>
    /// Seconds shown on both timer plates; timer_func rewrites it every frame while a period runs.
    /// </summary>
    public static int timeToShow_int;
    float timerFontSize_fl;
    Rect attackBut_rect;
    Texture2D attackBut_t2d;
    Texture2D hovFonAtBut_t2d;
    float atButTSize_fl;
    string yourMove_str;
    string yourMoveSub_str;
    string opMove_str;
    string opMoveSub_str;
    string attackButText_str;
    Rect nadpBAt_rect;
    Rect nadpSub1BAt_rect;
    Rect nadpSub2BAt_rect;
    bool isAttackGoing_bl;
    GameObject myWinLosePict_GO;
    GameObject opWinLosePict_GO;
    GameObject drawPict_GO;
    Sprite gameWiner_sprite;
    Sprite gameLoser_sprite;
    Sprite gameDraw_sprite;
    public static bool isArrowsShow_bl;
    public static bool isShowCategOnSvit_bl;
    Rect showCategOnSvit_rect;
    Rect showFinResDiscr_rect;
    Rect skDiscrUnavailNadp_rect;
    Rect skDiscrUnavailNadpOpis_rect;
    string[] skDiscrUnavailNadpTxt_str = new string[10];
    Rect vybCategSvit_rect;
    Rect vybCategTimer_rect;
    Rect vybCategMText_rect;
    Rect[] vybCategCat_rect;
    Texture2D perSvitCat_t2d;
    string vybCategMainText_str;
    string[] kategText_str;
    /// <summary>
    /// Seconds the attacker gets before an attack starts on its own. categChoiceTime_int is the
    /// time allowed to pick a category.
    /// </summary>
    int attackTime_int = 35;
    int categChoiceTime_int = 8;
    bool isTimerEnd_bl = true;
    bool weDontStartBotAttack_bl = true;
    System.Random verNumb = new System.Random();
    global.numbvers[] vvvopr;
    /// <summary>
    /// Base weights of the five question types, filled by baseVoprRasp_func. vvvopr is the per-draw
    /// copy adjusted for the previous type.
    /// </summary>
    global.numbvers[] vvvoprBase = new global.numbvers[5];
    /// <summary>
    /// How many times in a row the drawn question type has matched the previous one; it resets to 0
    /// when they differ.
    /// </summary>
    int doublePovtVopr_int = 0;
    public static string svitCategNadp_str;
    public static string winnersDiscrARaund_str;
    public static bool isShowRaundFinDiscr_bl;
    Color skNamPar_clr;
    Color text2_clr;
    float skPanelSpeed_fl;
    bool showMySkillPan_bl;
    bool hideMySkillPan_bl;
    GUISkin paramText_skin;
    GUISkin initSvText_skin;
    GUISkin zatemn_skin;
    GUISkin skillBut_skin;
    public static GUISkin nadp1_skin;
    public static GUISkin nadp2_skin;
    public static GUISkin nadp3_skin;
    public static GUISkin nadp4_skin;
    public static GUISkin nadp5_skin;
    public static GUISkin nadp6_skin;
    public static GUISkin ordbut_skin;
    float paramFontSize_fl;
    Rect myhealthDiscrText_rect;
    Rect ophealthDiscrText_rect;
    Texture2D lightHealthRed_t2d;
    Texture2D lightHealthGreen_t2d;
    Rect myLightHealth_rect;
    Rect opLightHealth_rect;
    bool startHealthAnim_bl;
    float lightScale_fl;
    Color healtDicr_col;
    float healtDicrFSize_fl;
    float alfaHealDicr_fl;
    float healthAnimSpSpeed_fl;
    float myDicrHealthToShow_fl;
    float opDicrHealthToShow_fl;
    string myDicrHealthToShow_str;
    string opDicrHealthToShow_str;
    /// <summary>
    /// Marks a health animation caused by direct skill damage. When that animation ends, the flag
    /// is cleared instead of finalizing the round.
    /// </summary>
    bool isJustHealthDicr_bl;
    float scaleRate_fl;
    bool showMainScreen_bl;
    /// <summary>
    /// Codes for the final plate. Type 1 is 1 for a win and 2 for a loss. Type 2 selects the reason
    /// text: 3 opponent health gone, 4 own health gone, 5 or 6 decided on remaining health after
    /// the last round, 7 opponent disconnected, 8 this client disconnected.
    /// </summary>
    int finGameType1_int;
    int finGameType2_int;
    bool isWeFinish_bl;
    Rect finSvitShow_rect;
    Rect finVenzShow_rect;
    Rect finWinLoseTxtShow_rect;
    Rect finTxtDiscrShow_rect;
    string globalWinLoseTxt_str;
    string finTxtDiscr_txt;
    Texture2D finSvitShow_t2d;
    bool isShowFinSvit_bl;
    public static Rect mgMainQuest_Rect;
    public static float mgMainQuestTSize_fl;
    bool meLoseByDiscTime_bl;
    bool opLoseByDiscTime_bl;
    Texture2D procHealth_t2d;
    int isDiscon_int;
    bool startDelay;
    Texture2D vybCategFon_t2d;
    /// <summary>
    /// State for timer_func. whatTimeCalcPer_int is the period in seconds, startTimePer_fl is its
    /// Time.time start, and whatToHappend_int is the action on expiry: 1 starts the attack, 2
    /// closes the category chooser and draws a random type.
    /// </summary>
    bool isMainTimerStart_bl;
    float startTimePer_fl;
    int whatTimeCalcPer_int;
    int whatToHappend_int;
    bool isGameStop_bl;
    /// <summary>
    /// Cleared at round end. While true, a type 4 skill that lists the current question type in
    /// usedInQuest_int may be applied.
    /// </summary>
    public static bool isMiniGameGoing_bl;
    public static bool isShowPrinudVybCat_bl;
    public static AudioSource clock_as;
    public static AudioSource winSound_as;
    public static AudioSource loseSound_as;
    public static AudioSource drawSound_as;
    public static AudioSource startRaund_as;
    Rect soundOnOfficon_rect;
    Texture2D soundOn_t2d;
    Texture2D soundOff_t2d;
    //--------------Bot Staff------------------
    teach_cl teachMe_cl;
    /// <summary>
    /// When true the opponent is a bot. No network opponent is awaited, the opponent-ready flags
    /// are raised locally, and the bot's attacks are timed by a coroutine.
    /// </summary>
    public static bool isPlayWithBot_bl;
    static public int botlevel_int;
    /// <summary>
    /// Value returned by global.rightAnswVer_func for the bot level, multiplied by 100. It is
    /// public static so other classes can read it.
    /// </summary>
    public static float botRAnswVer_fl;
    IEnumerator botThinkTime_IE;
    //------------------------------------------
    bool weCanMakeDis_bl;
    /// <summary>
    /// While true, no own skill can be applied. Before-skills set it, and so does the opponent's
    /// sendFrozSkills_RPC.
    /// </summary>
    public static bool skillsIsFrozen_bl;
    string hl;
    bool whatTheFuck_bl;
    bool isAllInRoom_bl;
    bool whaitingForOpp_bl;
    /// <summary>
    /// Id of the gamelogs_table row returned by the INSERT in writeGameStartInLogs_func.
    /// writeGameFinInLogs_func later updates that row.
    /// </summary>
    int logName_int;
    /// <summary>
    /// Coin reward chosen by the master (1 to 4, from Next(1, 5)) and shared through
    /// sendpriceCoin_RPC. The winner's dragcoins grow by this amount.
    /// </summary>
    int priceCoin_int;
    bool isShowRaundPlask_bl;
    Rect infoBoard_rect;
    Texture2D fonx_t2d;
    bool pauseStatus_bl;
    public static bool isShowSkillPan_bl;
    bool isMySkillToShowOtOp_bl;
    bool isShowSkillNameSv_bl;
    /// <summary>
    /// Index of the highlighted skill on the panel, or -1 when none is highlighted.
    /// </summary>
    int skS_int;
    float skCentrX_fl;
    float skCentrY_fl;
    bool isShowSkDiscr_bl;
    Rect primSkButDraw_rect;
    Rect primSkButDrawTxt_rect;
    Rect skDiscrUnavailDraw_rect;
    bool canWeUseSpells_bl;
    float timerSeconds_fl;
    /// <summary>
    /// True while the skill panel is open or an immTurnChange_bl step has run; the attack button's
    /// click is ignored meanwhile.
    /// </summary>
    bool isAttackBlocked_bl;
    Texture2D oi;
    dataanaliz saveStat_da = new dataanaliz();
    string status = "OK";
    bool showSk_bl = true;
    /// <summary>
    /// Per-frame driver. Apart from the main timer, the skill panel slide and the health animation,
    /// each block consumes a flag raised by an RPC, a coroutine or another script, clears it, then
    /// calls the matching step. This way each step runs once per raise, on the main thread, in the
    /// frame after the flag is set.
    /// </summary>
    void Update()
    {
        // Main countdown: timer_func compares the time elapsed since the period started with its
        // length.
        if (isMainTimerStart_bl) {
            float timeInTick_fl = Time.time;
            timer_func(whatTimeCalcPer_int, startTimePer_fl, timeInTick_fl, whatToHappend_int);
        }
        if (!isPlayWithBot_bl)
        {
            // Network play shows the waiting board while fewer than two players are in the room or
            // the opponent's data has not yet been read, unless the match has already ended.
            if ((PhotonNetwork.playerList.Length < 2 || !isAllInRoom_bl) && !isGameEnd_bl)
            {
                whaitingForOpp_bl = true;
            }
            else
            {
                whaitingForOpp_bl = false;
            }
            // Refreshes the player snapshot until the opponent has joined.
            if (players.Length < 2)
            {
                players = PhotonNetwork.playerList;
            }
            // The opponent's data is read once their property table holds nine entries.
            // isDataLoading ensures this runs a single time.
            if (players.Length > 1 && players[1].allProperties.Count == 9)
            {
                if (isDataLoading)
                {
                    getOpData();
                    isDataLoading = false;
                    isAllInRoom_bl = true;
                }
            }
        }
        // Runs once, after opponent stats, skills and outfit have all arrived; bot setup sets all
        // three flags together. The master writes the start log row here, so logName_int exists
        // before the game can finish.
        if (isOpDataCollect_bl && isOpSkillLoad_bl && isOpWarLoaded_bl)
        {
            if (PhotonNetwork.isMasterClient)
            {
                writeGameStartInLogs_func();
            }
            isOpDataCollect_bl = false;
            // If both sides carry the same name, the session ends at once: disconnect and return
            // to the entry menu. The disconnect handlers compare the same names, so this exit is
            // scored as neither a win nor a loss.
            if (opName_str == myName_str)
            {
                whatTheFuck_bl = true;
                PhotonNetwork.Disconnect();
                global.isExit_bl = true;
                Application.LoadLevel("EnterMenu_sc");
            }
            else
            {
                // Otherwise load the opponent's skill textures and objects, build the scene
                // sprites, and let the master decide who attacks first.
                setSkillTextPict_func(false);
                setSkillClass_func(false);
                createPictGO_func();
                firstTurnWhoes_func();
            }
        }
        // swipe_cl posts panel requests as codes: 1 opens own skills, 2 opens the opponent's, 3
        // closes. Each code is reset to -1 once handled.
        if (swipe_cl.skillPanOpenClose_int == 1)
        {
            showHidePannel_func(true, true);
            swipe_cl.skillPanOpenClose_int = -1;
        }
        if (swipe_cl.skillPanOpenClose_int == 2)
        {
            showHidePannel_func(false, true);
            swipe_cl.skillPanOpenClose_int = -1;
        }
        if (swipe_cl.skillPanOpenClose_int == 3)//закрытие
        {
            showHidePannel_func(false, false);
            swipe_cl.skillPanOpenClose_int = -1;
        }
        // Slides the panel down by skPanelSpeed_fl (twice the screen height per second) and moves
        // the arrow with it. The moving arrow's top is passed as a fraction of screen height. Once
        // the panel top reaches finSkPanelPoint_fl, panel and arrow snap to their end points.
        if (showMySkillPan_bl)
        {
            hideMySkillPan_bl = false;
            skPanTop_fl = skPanTop_fl + skPanelSpeed_fl * Time.deltaTime;
            SkArrTop_fl = SkArrTop_fl + skPanelSpeed_fl * Time.deltaTime;
            if (isMySkillToShowOtOp_bl)
            {
                arrowsCoord_func(true, false, SkArrTop_fl / Screen.height);
            }
            else
            {
                arrowsCoord_func(false, false, SkArrTop_fl / Screen.height);
            }
            if (skPanTop_fl >= finSkPanelPoint_fl)
            {
                skPanTop_fl = finSkPanelPoint_fl;
                SkArrTop_fl = finArrPoint_fl;
                if (isMySkillToShowOtOp_bl)
                {
                    arrowsCoord_func(true, false, finArrPoint_fl / Screen.height);
                }
                else
                {
                    arrowsCoord_func(false, false, finArrPoint_fl / Screen.height);
                }
                showMySkillPan_bl = false;
            }
        }
        // Slides the panel back up. When it is fully hidden, the arrows return to their resting
        // edge rects, given in pixels, and the panel stops drawing.
        if (hideMySkillPan_bl)
        {
            showMySkillPan_bl = false;
            skPanTop_fl = skPanTop_fl - skPanelSpeed_fl * Time.deltaTime;
            SkArrTop_fl = SkArrTop_fl - skPanelSpeed_fl * Time.deltaTime;
            if (isMySkillToShowOtOp_bl)
            {
                arrowsCoord_func(true, false, SkArrTop_fl / Screen.height);
            }
            else
            {
                arrowsCoord_func(false, false, SkArrTop_fl / Screen.height);
            }
            if (skPanTop_fl <= startSkPanelPoint_fl)
            {
                isShowSkillPan_bl = false;
                skPanTop_fl = startSkPanelPoint_fl;
                SkArrTop_fl = startArrPoint_fl;
                arrowsCoord_func(true, true, startArrPoint_fl);
                arrowsCoord_func(false, true, startArrPoint_fl);
                hideMySkillPan_bl = false;
            }
        }
        // Raised by firstTurnWhoes_func and by its RPC; turns on the intro plate that names the
        // first attacker.
        if (isNowFirstPlayer_bl)
        {
            showTableText_bl = true;
            isNowFirstPlayer_bl = false;
        }
        // Raised on both clients by startAttack_RPC. The attack phase then decides how the
        // question type is chosen.
        if (isAttackStart_bl)
        {
            isAttackStart_bl = false;
            attackFaza_func();
        }
        // A question type has been set, locally or by RPC. Show its name and start its mini-game
        // after a delay.
        if (questKatRes_bl)
        {
            questKatRes_bl = false;
            showCateg_func(questType_int);

        }
        // Round end: stop the clock sound, unblock the UI, show the result sprites, and run the
        // before-skill check, which starts the handshake. In bot games all opponent-ready flags
        // are raised here, so no stage waits for the bot.
        if (raundIsFinish_bl)
        {
            raundIsFinish_bl = false;
            global.soundClockTurnOn_bl = false;
            clock_as.Stop();
            isAttackBlocked_bl = false;
            isMiniGameGoing_bl = false;
            whoWon_func(whoIsWinner_int);
            checkSkillsBefore_func();
            if (isPlayWithBot_bl)
            {
                botSkillsWork_func();
            }
        }
        //when both  players calc evth update screen 
        if (iReadyForPreBoost_bl && opReadyForPreBoost_bl)
        {
            iReadyForPreBoost_bl = false;
            opReadyForPreBoost_bl = false;
            checkSkillsWork_func(whoIsWinner_int, isMyTurn_bl);
            sendToOpMySkillBusters_func(false);
        }
        // Stage 2: both sides' busters are known. calcResults_func must run before
        // specSkillsEnd_func because it sets raundUroun_fl, the round damage that the uron busters
        // scale.
        if (opReadyForBoost_bl && iReadyForBoost_bl)
        {
            iReadyForBoost_bl = false;
            opReadyForBoost_bl = false;
            calcResults_func();
            specSkillsEnd_func();
        }
        // Stage 3: after-skills run unless either side's busters are frozen. The after-health
        // values go to the opponent, then active skill durations and the shared cooldown drop by
        // one.
        if (iReadyForAfterBoost_bl && opReadyForAfterBoost_bl)
        {
            iReadyForAfterBoost_bl = false;
            opReadyForAfterBoost_bl = false;
            if (!myBusterFrozen_bl && !opBusterFrozen_bl)
            {
                checkSkillsAfter_func(whoIsWinner_int, isMyTurn_bl);
            }
            sendToOpMySkillsAfter_func();
            dicrSkillActiveMoves_func();


        }
        // Stage 4: add the after-skill health changes and start the health animation; when that
        // animation ends, the round is finalized.
        if (iFinishcalc_bl && opFinishCalac_bl)
        {
            iFinishcalc_bl = false;
            opFinishCalac_bl = false;
            specSkillsEnd2_func();
            showHealthDicr_func();

        }
        // New round: the turn-change flags reset. The attacker starts its 35-second timer, whose
        // action 1 attacks automatically when it runs out. On the bot's turn, the bot's think
        // coroutine starts instead. global.teachInit_func(13, 7) is called while character 7 of
        // global.proidTeach_str is '0'.
        if (turnChanged_bl)
        {
            turnChanged_bl = false;
            bustersAfterNull_func();
            isAttackGoing_bl = false;
            if (isMyTurn_bl)
            {
                if (global.proidTeach_str[7] == '0')
                {
                    global.teachInit_func(13, 7);
                }
                canWeUseSpells_bl = true;
                whatTimeCalcPer_int = attackTime_int;
                startTimePer_fl = Time.time;
                whatToHappend_int = 1;
                isMainTimerStart_bl = true;
            }
            else
            {
                if (isPlayWithBot_bl)
                {
                    botMove_func();
                }
            }
        }
        // This side marks the opponent ready for the boost stage itself and sends busters with
        // isprinud true, so the opponent marks this side ready without waiting.
        if (immTurnChange_bl)
        {
            immTurnChange_bl = false;
            isAttackBlocked_bl=true;
            isMainTimerStart_bl=false; 
            opReadyForBoost_bl = true;
            sendToOpMySkillBusters_func(true);
            if (isPlayWithBot_bl)
            {
                botSkillsWork_func();
            }
        }
        // A skill asked for the opponent's active skills to be cleared; send the request.
        if (isDestBust_bl)
        {
            isDestBust_bl = false;
            needToDestroyBust_func();
        }
        // A skill dealt direct damage. Send it and play the health animation without closing the
        // round.
        if (isDamage_bl)
        {
            isDamage_bl = false;
            opDamage_func();
        }
        // A skill asked for a new question of the current type; the RPC restarts the mini-game on
        // both clients.
        if (changeQuest_bl)
        {
            changeQuest_bl = false;
            changeQuest_func();
        }
        // A skill changed the opponent's cooldown; send the amount.
        if (isCoolDownChanged)
        {
            isCoolDownChanged = false;
            changeCoolDown_func();
        }
        // Health-change animation. The delta labels drift down until they pass 0.43 of screen
        // height. The glow grows from 0.5 to 1 in about a second, then the text fades at 1.5 alpha
        // per second (about two thirds of a second) while the glow shrinks back toward 0.5.
        if (startHealthAnim_bl)
        {
            if (myhealthDiscrText_rect.y <= Screen.height * 0.43f)
            {
                myhealthDiscrText_rect.y += healthAnimSpSpeed_fl * Time.deltaTime;
                ophealthDiscrText_rect.y += healthAnimSpSpeed_fl * Time.deltaTime;
            }
            if (lightScale_fl < 1f)
            {
                lightScale_fl += 0.5f * Time.deltaTime;
            }
            else
            {
                healtDicr_col.a -= 1.5f * Time.deltaTime;
                if (lightScale_fl > 0.5f)
                {
                    lightScale_fl -= 0.5f * (Time.deltaTime * 2);
                }
                // Fade finished: copy real health into the displayed values. For example, 0.4
                // health left out of 100 is 0.4 percent and shows as '<1%' instead of '0%'. '<1'
                // likewise replaces the rounded number for any health strictly between 0 and 1.
                if (healtDicr_col.a <= 0)
                {
                    startHealthAnim_bl = false;
                    myHealthToShow_fl = myHealth_fl;
                    opHealthToShow_fl = opHealth_fl;

                    myPercHealthToShow_int = (int)System.Math.Round((myHealth_fl / myInintHealth_fl) * 100f, 0);
                    opPersHealthToShow_int = (int)System.Math.Round((opHealth_fl / opInitHealth_fl) * 100f, 0);
                    myPercHealthToShow_str = myPercHealthToShow_int.ToString() + "%";
                    opPersHealthToShow_str = opPersHealthToShow_int.ToString() + "%";
                    myHealthToShow_str = System.Math.Round(myHealthToShow_fl, 0).ToString();
                    opHealthToShow_str = System.Math.Round(opHealthToShow_fl, 0).ToString();
                    if ((myHealth_fl / myInintHealth_fl) * 100f < 1 && (myHealth_fl / myInintHealth_fl) * 100f > 0)
                    {
                        myPercHealthToShow_str = "<1%";
                    }
                    if ((opHealth_fl / opInitHealth_fl) * 100f < 1 && (opHealth_fl / opInitHealth_fl) * 100f > 0)
                    {
                        opPersHealthToShow_str = "<1%";
                    }
                    if (myHealthToShow_fl < 1 && myHealthToShow_fl > 0)
                    {
                        myHealthToShow_str = "<1";
                    }
                    if (opHealthToShow_fl < 1 && opHealthToShow_fl > 0)
                    {
                        opHealthToShow_str = "<1";
                    }
                    // An animation from direct skill damage ends here; an animation from a round
                    // goes on to finalize the round.
                    if (!isJustHealthDicr_bl)
                    {
                        finalazingGame_func();
                    }
                    else
                    {
                        isJustHealthDicr_bl = false;
                    }
                }
            }
            // Recentres the glow rects on the moving labels at the current scale. Their full size
            // is 0.1495 by 0.0969 of screen height.
            Vector2 myHealthCentrPoint_vec = calcMiddlePoint_func(myhealthDiscrText_rect);
            Vector2 opHealthCentrPoint_vec = calcMiddlePoint_func(ophealthDiscrText_rect);
            myLightHealth_rect = new Rect((myHealthCentrPoint_vec.x) - Screen.height * 0.1495f * lightScale_fl * 0.5f, (myHealthCentrPoint_vec.y) - Screen.height * 0.0969f * lightScale_fl * 0.5f, Screen.height * 0.1495f * lightScale_fl, Screen.height * 0.0969f * lightScale_fl);
            opLightHealth_rect = new Rect((opHealthCentrPoint_vec.x) - Screen.height * 0.1495f * lightScale_fl * 0.5f, (opHealthCentrPoint_vec.y) - Screen.height * 0.0969f * lightScale_fl * 0.5f, Screen.height * 0.1495f * lightScale_fl, Screen.height * 0.0969f * lightScale_fl);
        }

        // Set once the final plate is shown; it keeps the current mini-game stopped every frame.
        if (isGameStop_bl)
        {
            stopTheGame_func(questType_int);
        }
        // Sends the changed move count so the opponent's moveNumber_int matches.
        if (isRaundChanged_bl)
        {
            isRaundChanged_bl = false;
            sentMyRaund_func(moveNumber_int);
        }
    }

    /// <summary>
    /// Scene setup; the order of calls matters. Busters are reset before any skill code runs. Own
    /// stats are read from MainMenu_scr and global before bot setup, which uses myRatio_int.
    /// scaleRate_func runs before init_func because createFon_func needs scaleRate_fl. init_func
    /// creates skillsPos_rect before setSkillTextPict_func fills it.
    /// </summary>
    void Start()
    {
        entermenu_scr.admob.RequestInterstitial();
        entermenu_scr.admob.HideBanner();
        gamefunctions.isShow_bl = false;
        isWeFinish_bl = false;
        // Closing the room stops further players from joining this match.
        roomname_str = PhotonNetwork.room.name;
        PhotonNetwork.room.open = false;
        moveNumber_int = 0;
        // Each mini-game is a component on this object; startTheGame_func picks one by question
        // type.
        memGame = gameObject.AddComponent<memorygame_cl>();
        reactGame = gameObject.AddComponent<reactiongame_cl>();
        vargame = gameObject.AddComponent<vargame_cl>();
        datGame = gameObject.AddComponent<datagame_cl>();
        qubeGame = gameObject.AddComponent<qubegame_cl>();
        nullBusters_func();
        bustersAfterNull_func();
        myName_str = global.usernameGlobal_str;
        myRatio_int = global.userRatio_int;
        myAttack_fl = MainMenu_scr.attack_fl;
        myShield_fl = MainMenu_scr.shield_fl;
        // Shield is a fraction shown as a percentage, so 0.25 becomes '25%'.
        myShieldToShow_str = (System.Math.Round(myShield_fl * 100f, 0)).ToString() + "%";
        myHealth_fl = MainMenu_scr.health_fl;
        mySkills_int = new int[MainMenu_scr.skillIndexes_int.Length];
        mySkills_int = MainMenu_scr.skillIndexes_int;
        myLeague_int = global.userLeague_int;
        myCountry_str = global.userCountry_str;
        myPersType_str = MainMenu_scr.myWarChoice_str;
        // Element 0 of the warrior arrays holds the skeleton, followed by one part per outfit
        // index.
        myWar_go = new GameObject[MainMenu_scr.wepIndexes_int.Length + 1];
        myWar_sprite = new Sprite[MainMenu_scr.wepIndexes_int.Length + 1];
        myInintHealth_fl = myHealth_fl;
        myHealthToShow_fl = myHealth_fl;
        myHealthToShow_str = (System.Math.Round(myHealthToShow_fl, 0)).ToString();
        if (isPlayWithBot_bl)
        {
            playWithBotstart_func();
        }
        myCoolDawn_int = 0;
        opCoolDawn_int = 0;

        scaleRate_func();
        init_func();

        kategories_str = new string[katCount_int];
        mySkills_texture = new Texture2D[mySkills_int.Length];
        setSkillTextPict_func(true);
        mySkill_s = new skills[mySkills_int.Length];
        setSkillClass_func(true);
        players = PhotonNetwork.playerList;
        // Eight keys. Update waits until the opponent's table holds nine entries before reading
        // these values from it.
        infoToShare_htable = new ExitGames.Client.Photon.Hashtable() {
	        {"name",myName_str},
            {"ratio",myRatio_int},
            {"attack",myAttack_fl},
            {"shield",myShield_fl},
            {"health",myHealth_fl},
            {"type",myPersType_str},
            {"league",myLeague_int},
            {"country", myCountry_str}			
        };
        PhotonNetwork.player.SetCustomProperties(infoToShare_htable);
        sendMySkills_func();
        sendMyWar_func();
        // Only the master picks the coin reward, so both clients use the same value.
        if (PhotonNetwork.isMasterClient)
        {
            priceCoin_int = global.random2.Next(1, 5);
            finscreen_scr.priceMoney_int = priceCoin_int;
            photonView.RPC("sendpriceCoin_RPC", PhotonTargets.Others, priceCoin_int);
        }
        // In network games the opponent has eight seconds to appear; otherwise waitOp_IE moves to
        // the final scene.
        if (!isPlayWithBot_bl)
        {
            StartCoroutine(waitOp_IE(8f));
        }
    }

    /// <summary>
    /// Draws the scene on every GUI event. Later calls paint over earlier ones, so the skill panel,
    /// final plate, health deltas and category chooser appear above the main screen in that order.
    /// While either side is flagged as disconnected, nothing after the sound toggle is drawn.
    /// </summary>
    void OnGUI()
    {
        if (whaitingForOpp_bl)
        {
            GUI.DrawTexture(infoBoard_rect, fonx_t2d);
            GUI.skin = global.nadp1_skin;
            GUI.contentColor = global.color16_clr;
            GUI.skin.label.fontSize = global.textSize1_int;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.Label(infoBoard_rect, "Ждем подключения оппонента...");
        }
        // Only the waiting board is drawn until the opponent's data has been read.
        if (isDataLoading)
        {
            return;
        }
        onOffSound_func();
        if (!isOpDiscon_bl && !isMeDiscon_bl)
        {
            if (showTableText_bl)
            {
                drawInitScr_func(isMyTurn_bl);
            }
            if (showMainScreen_bl)
            {
                // The round plate is hidden while a skill effect or a skill description is
                // showing.
                if (!skillWorkShow.isPrimenSkillWork_bl && isShowRaundPlask_bl && !skillWorkShow.isSkDiscrShow_bl)
                {
                    drawRaunds_func();
                }
                drawUnitParam_func();
                // The turn text and attack button disappear once an attack is under way.
                if (!isAttackGoing_bl)
                {
                    startTurn_func();
                }
                if (isShowCategOnSvit_bl)
                {
                    showCategGUI_func();
                }
                if (isShowRaundFinDiscr_bl)
                {
                    showWinnersDiscr_func();
                }
            }
            if (isShowSkillPan_bl)
            {
                drawskillPannel_func(isMySkillToShowOtOp_bl);
            }
            if (isShowFinSvit_bl)
            {
                showPreFinScreen_func();
            }
            if (startHealthAnim_bl)
            {
                drawHealthAnim_func();
            }
            if (isShowKatCh_bl)
            {
                drawChCateg_func();
            }
        }
        else
        {
            return;
        }
    }
    /// <summary>
    /// Loads texts, sounds, skins and textures and computes every GUI rect. Sizes come from
    /// convScrSize_func, which scales by screen height, so proportions hold at any height.
    /// Horizontal positions are offsets from the screen centre.
    /// </summary>
    void init_func()
    {
        baseVoprRasp_func();
        isShowRaundPlask_bl = true;
        myPercHealthToShow_int = 100;
        opPersHealthToShow_int = 100;
        myPercHealthToShow_str = myPercHealthToShow_int.ToString() + "%";
        opPersHealthToShow_str = opPersHealthToShow_int.ToString() + "%";

        // Adds five AudioSources to this object, one per clip; only the clock loops.
        clock_as = (AudioSource)gameObject.AddComponent("AudioSource");
        winSound_as = (AudioSource)gameObject.AddComponent("AudioSource");
        loseSound_as = (AudioSource)gameObject.AddComponent("AudioSource");
        drawSound_as = (AudioSource)gameObject.AddComponent("AudioSource");
        startRaund_as = (AudioSource)gameObject.AddComponent("AudioSource");
        clock_as.clip = global.clockGoing_AC;
        winSound_as.clip = global.winSound_AC;
        loseSound_as.clip = global.loseSound_AC;
        drawSound_as.clip = global.drawSound_AC;
        startRaund_as.clip = global.startRaund_AC;
        clock_as.loop = true;

        // The category count comes from global.katNumber_int, and the chooser gets one rect and
        // one label per category.
        katCount_int = global.katNumber_int;
        vybCategCat_rect = new Rect[katCount_int];
        kategText_str = new string[katCount_int];

        isArrowsShow_bl = true;
        skillsPos_rect = new Rect[skillRectCount_int];
        skPrimButType_t2d = new Texture2D[skillTypeCount_int];
        skOpisButType_t2d = new Texture2D[skillTypeCount_int];
        warriorsZone_rect = new Rect(0, 0, Screen.width, Screen.height / 3);
        parametrsZone_rect = new Rect(0, Screen.height / 3, Screen.width, Screen.height / 4);

        firstInitSvitText_str = language_scr.gametext_str[9];
        secondInitSvitText_str = language_scr.gametext_str[10];
        secondSubInitSvitText_str = language_scr.gametext_str[11];
        cldown_str = language_scr.gametext_str[24];
        hodDeistv_str = language_scr.gametext_str[25];
        primenSkButTxt_str = language_scr.gametext_str[26];
        opisSkButTxt_str = language_scr.gametext_str[27];
        backSkButTxt_str = language_scr.gametext_str[40];
        attackButText_str = language_scr.gametext_str[41];
        yourMove_str = language_scr.gametext_str[42];
        yourMoveSub_str = language_scr.gametext_str[43];
        opMove_str = language_scr.gametext_str[44];
        opMoveSub_str = language_scr.gametext_str[45];
        vybCategMainText_str = language_scr.gametext_str[83];
        raundStatTxt_str = language_scr.gametext_str[143];
        skDiscrUnavailNadpTxt_str[0] = language_scr.additionalTxt_str[21];
        skDiscrUnavailNadpTxt_str[1] = language_scr.additionalTxt_str[22];
        skDiscrUnavailNadpTxt_str[2] = language_scr.additionalTxt_str[23];
        skDiscrUnavailNadpTxt_str[3] = language_scr.additionalTxt_str[24];
        // Round label with the number in rich-text colour. With moveNumber_int 0 and 5 rounds it
        // reads the stat text, then ' 1' in colour, then '/5'.
        raundTxt_str = raundStatTxt_str + "<color=#7f0f0f> " + (moveNumber_int + 1).ToString() + "</color>/" + global.gameRounds_int.ToString();
        ok_texture = Resources.Load<Texture2D>("pictures/other/ok");
        paramText_skin = Resources.Load<GUISkin>("skins/Text1_skin");
        initSvText_skin = Resources.Load<GUISkin>("skins/Text3InSv_skin");
        zatemn_skin = Resources.Load<GUISkin>("skins/zatemn_skin");
        skillBut_skin = Resources.Load<GUISkin>("skins/skillbut_skin");
        nadp1_skin = Resources.Load<GUISkin>("skins/nadp1_skin");
        nadp2_skin = Resources.Load<GUISkin>("skins/nadp2_skin");
        nadp3_skin = Resources.Load<GUISkin>("skins/nadp3_skin");
        nadp4_skin = Resources.Load<GUISkin>("skins/nadp4_skin");
        nadp5_skin = Resources.Load<GUISkin>("skins/nadp5_skin");
        nadp6_skin = Resources.Load<GUISkin>("skins/nadp6_skin");
        ordbut_skin = Resources.Load<GUISkin>("skins/ordbut_skin");

        paramFontSize_fl = convScrSize_func(0.028f);
        initSvTextSize_fl = convScrSize_func(0.034f);
        initSubSvTextSize = convScrSize_func(0.03f);
        skNaTextSize_fl = convScrSize_func(0.03f);
        sk2NaTextSize_fl = convScrSize_func(0.022f);
        skDiscrFontSize_fl = convScrSize_func(0.022f);
        timerFontSize_fl = convScrSize_func(0.052f);
        atButTSize_fl = convScrSize_func(0.0375f);
        skNamPar_clr = new Color(0.15294118f, 0.1254902f, 0.08627451f);
        text2_clr = new Color(0.7882353f, 0.23529412f, 0);
        float centreWidth_fl = Screen.width / 2;
        //sounds;
        soundOnOfficon_rect = global.createRect_func(0.173f, 0.477f, 0.045f, 0.038f);
        soundOn_t2d = Resources.Load<Texture2D>("pictures/more/sound/on");
        soundOff_t2d = Resources.Load<Texture2D>("pictures/more/sound/off");
        myHealthText_rect = global.createRect_func(-0.2099f, 0.435f, 0.05f, 0.04f);
        myAttackText_rect = global.createRect_func(-0.1557f, 0.435f, 0.05f, 0.04f);
        myShieldText_rect = global.createRect_func(-0.1050f, 0.435f, 0.06f, 0.04f);
        opHealthText_rect = global.createRect_func(0.0672f, 0.435f, 0.05f, 0.04f);
        opAttackText_rect = global.createRect_func(0.1224f, 0.435f, 0.05f, 0.04f);
        opShieldText_rect = global.createRect_func(0.1727f, 0.435f, 0.06f, 0.04f);
        allScreen_rect = new Rect(0, 0, Screen.width, Screen.height);
        firstTurnInitSv_rect = global.createRect_func(-0.2531f, 0.3286f, 0.5057f, 0.2776f);
        secondTurnInitSv_rect = global.createRect_func(-0.2531f, 0.2911f, 0.5057f, 0.4078f);
        firstInitText_rect = global.createRect_func(-0.1484f, 0.4224f, 0.31f, 0.0427f);
        secondInitText_rect = global.createRect_func(-0.1484f, 0.3849f, 0.2974f, 0.0427f);
        secondSubInitText_rect = global.createRect_func(-0.1672f, 0.4432f, 0.3333f, 0.0828f);
        skDiscrUnavailNadp_rect = global.createRect_func(-0.2f, 0.109f, 0.233f, 0.1f);
        skDiscrUnavailNadpOpis_rect = global.createRect_func(-0.027f, 0.109f, 0.233f, 0.1f);

        firstTurnInitSv_t2d = Resources.Load<Texture2D>("pictures/gamepict/vensvitfirst");
        secondTurnInitSv_t2d = Resources.Load<Texture2D>("pictures/gamepict/vensvitsecond");
        // The panel starts 0.909 of screen height above the top and slides down to 0, while the
        // arrow moves from -0.033 to 0.877 of screen height. At twice the screen height per
        // second, the slide takes under half a second.
        skPanTop_fl = convScrSize_func(-0.909f);
        SkArrTop_fl = convScrSize_func(-0.033f);
        startSkArrTop_fl = convScrSize_func(-0.033f);
        startSkPanelPoint_fl = convScrSize_func(-0.909f);
        finSkPanelPoint_fl = 0f;
        startArrPoint_fl = convScrSize_func(-0.033f);
        finArrPoint_fl = convScrSize_func(0.877f);
        // Resting arrows get pixel coordinates (isStay true). While moving, Update passes a
        // fraction of screen height instead.
        arrowsCoord_func(true, true, SkArrTop_fl);
        arrowsCoord_func(false, true, SkArrTop_fl);
        skPanelSpeed_fl = Screen.height * 2;
        // Health delta labels move down by one thirty-fifth of the screen height per second.
        healthAnimSpSpeed_fl = Screen.height / 35;
        skillPanel_t2d = Resources.Load<Texture2D>("pictures/gamepict/panel/skillpanel");
        mySkillArrow_t2d = Resources.Load<Texture2D>("pictures/gamepict/panel/myarrow");
        opSkillArrow_t2d = Resources.Load<Texture2D>("pictures/gamepict/panel/oparrow");
        skillZatemn_t2d = Resources.Load<Texture2D>("pictures/gamepict/panel/zatemn");
        polzStat_rect = new Rect(centreWidth_fl - convScrSize_func(0.24f), convScrSize_func(0.855f), convScrSize_func(0.482f), convScrSize_func(0.026f));
        polzStat_t2d = Resources.Load<Texture2D>("pictures/gamepict/panel/polzstat");
        polzDviz_t2d = Resources.Load<Texture2D>("pictures/gamepict/panel/polzdviz");
        procHealth_t2d = Resources.Load<Texture2D>("pictures/gamepict/hproc");
        startPolDvizPoint_fl = centreWidth_fl - convScrSize_func(0.236f);
        finPolDvizPoint_fl = centreWidth_fl + convScrSize_func(0.079f);
        polDvizPoint_fl = startPolDvizPoint_fl;


        lightSkill_t2d = Resources.Load<Texture2D>("pictures/gamepict/panel/skilllight");
        lightSkillSize_fl = convScrSize_func(0.363f);
        skillNameParamSv_rect = new Rect(centreWidth_fl - convScrSize_func(0.229f), 0, convScrSize_func(0.459f), convScrSize_func(0.185f));
        skillNameText_rect = new Rect(centreWidth_fl - convScrSize_func(0.2f), convScrSize_func(0.0068f), convScrSize_func(0.4f), convScrSize_func(0.03f));
        skillNameParamSv_t2d = Resources.Load<Texture2D>("pictures/gamepict/panel/nameparamsv");

        cldownStr_rect = new Rect(centreWidth_fl - convScrSize_func(0.084f), convScrSize_func(0.044f), convScrSize_func(0.106f), convScrSize_func(0.029f));
        hodDeistvNumb_rect = new Rect(centreWidth_fl - convScrSize_func(0.168f), convScrSize_func(0.074f), convScrSize_func(0.19f), convScrSize_func(0.029f));
        numbCld_rect = new Rect(centreWidth_fl + convScrSize_func(0.026f), convScrSize_func(0.0438f), convScrSize_func(0.07f), convScrSize_func(0.03f));
        numbHodDeistv_rect = new Rect(centreWidth_fl + convScrSize_func(0.026f), convScrSize_func(0.074f), convScrSize_func(0.07f), convScrSize_func(0.03f));
        primenSkButText_rect = new Rect(centreWidth_fl - convScrSize_func(0.17f), convScrSize_func(0.11f), convScrSize_func(0.12f), convScrSize_func(0.029f));
        opisSkButText_rect = new Rect(centreWidth_fl + convScrSize_func(0.049f), convScrSize_func(0.11f), convScrSize_func(0.112f), convScrSize_func(0.029f));
        primenSkBut_rect = new Rect(centreWidth_fl - convScrSize_func(0.183f), convScrSize_func(0.109f), convScrSize_func(0.15f), convScrSize_func(0.036f));
        opisSkBut_rect = new Rect(centreWidth_fl + convScrSize_func(0.040f), convScrSize_func(0.095f), convScrSize_func(0.15f), convScrSize_func(0.063f));
        // Button textures rama0 to rama3 and strela0 to strela3 match skill types 1 to 4.
        for (int i = 0; i < skillTypeCount_int; i++)
        {
            skPrimButType_t2d[i] = Resources.Load<Texture2D>("pictures/gamepict/panel/rama" + i);
            skOpisButType_t2d[i] = Resources.Load<Texture2D>("pictures/gamepict/panel/strela" + i);
        }
        skillDiscr_rect = new Rect(centreWidth_fl - convScrSize_func(0.183f), convScrSize_func(0.0083f), convScrSize_func(0.370f), convScrSize_func(0.087f));
        discrScrPrimBut_rect = new Rect(centreWidth_fl + convScrSize_func(0.036f), convScrSize_func(0.109f), convScrSize_func(0.15f), convScrSize_func(0.036f));
        discrScrPrimButText_rect = new Rect(centreWidth_fl + convScrSize_func(0.0484f), convScrSize_func(0.111f), convScrSize_func(0.123f), convScrSize_func(0.029f));
        discrScrBackBut_rect = new Rect(centreWidth_fl - convScrSize_func(0.1875f), convScrSize_func(0.096f), convScrSize_func(0.15f), convScrSize_func(0.063f));
        dicrScrBackButText_rect = new Rect(centreWidth_fl - convScrSize_func(0.134f), convScrSize_func(0.111f), convScrSize_func(0.108f), convScrSize_func(0.029f));
        skillDiscrFon_t2d = Resources.Load<Texture2D>("pictures/gamepict/panel/nameparamsv2");
        timerFonUp_rect = new Rect(centreWidth_fl - convScrSize_func(0.047f), convScrSize_func(0.4f), convScrSize_func(0.1f), convScrSize_func(0.07f));
        timerFonDown_rect = new Rect(centreWidth_fl - convScrSize_func(0.052f), convScrSize_func(0.91f), convScrSize_func(0.1f), convScrSize_func(0.070f));
        timerFon_t2d = Resources.Load<Texture2D>("pictures/gamepict/timerfon");

        vybCategFon_t2d = Resources.Load<Texture2D>("pictures/gamepict/vybfon");
        attackBut_rect = global.createRect_func(-0.1026f, 0.7016f, 0.2047f, 0.0563f);
        attackBut_t2d = Resources.Load<Texture2D>("pictures/gamepict/atbut");
        hovFonAtBut_t2d = Resources.Load<Texture2D>("pictures/gamepict/svechabut");
        nadpBAt_rect = new Rect(centreWidth_fl - convScrSize_func(0.207f), convScrSize_func(0.49f), convScrSize_func(0.414f), convScrSize_func(0.175f));
        nadpSub1BAt_rect = new Rect(centreWidth_fl - convScrSize_func(0.200f), convScrSize_func(0.54f), convScrSize_func(0.4f), convScrSize_func(0.12f));
        nadpSub2BAt_rect = new Rect(centreWidth_fl - convScrSize_func(0.200f), convScrSize_func(0.565f), convScrSize_func(0.4f), convScrSize_func(0.052f));
        vybCategSvit_rect = new Rect(centreWidth_fl - convScrSize_func(0.204f), convScrSize_func(0.244f), convScrSize_func(0.408f), convScrSize_func(0.506f));
        vybCategTimer_rect = new Rect(centreWidth_fl - convScrSize_func(0.052f), convScrSize_func(0.182f), convScrSize_func(0.104f), convScrSize_func(0.072f));
        vybCategMText_rect = global.createRect_func(-0.162f, 0.338f, 0.3234f, 0.0406f);
        showCategOnSvit_rect = global.createRect_func(-0.1969f, 0.5214f, 0.3938f, 0.0813f);
        showFinResDiscr_rect = global.createRect_func(-0.19f, 0.485f, 0.3828f, 0.156f);
        // Category buttons are stacked 0.052 of screen height apart, starting at 0.3974.
        for (int i = 0; i < katCount_int; i++)
        {
            vybCategCat_rect[i] = global.createRect_func(-0.1313f, 0.3974f + 0.052f * i, 0.2682f, 0.0422f);
            kategText_str[i] = global.nameOfKateg_func(i);
        }
        perSvitCat_t2d = Resources.Load<Texture2D>("pictures/gamepict/catsvit");

        gameRaundFon_rect = global.createRect_func(-0.1531f, 0f, 0.3f, 0.0766f);
        gameRaundTxt_rect = global.createRect_func(-0.1531f, 0.0050f, 0.3f, 0.0766f);

        myProcHealth_rect = global.createRect_func(-0.225f, 0.409f, 0.0708f, 0.0427f);
        myProcTxt_rect = global.createRect_func(-0.214f, 0.395f, 0.048f, 0.05f);

        opProcHealth_rect = global.createRect_func(0.0573f, 0.409f, 0.0708f, 0.0427f);
        opProcTxt_rect = global.createRect_func(0.0683f, 0.395f, 0.048f, 0.05f);

        lightHealthRed_t2d = Resources.Load<Texture2D>("pictures/gamepict/endgame/redlight");
        lightHealthGreen_t2d = Resources.Load<Texture2D>("pictures/gamepict/endgame/greenlight");
        mgMainQuest_Rect = global.createRect_func(-0.22f, 0.475f, 0.435f, 0.19f);
        mgMainQuestTSize_fl = Screen.height * 0.033f;

        finSvitShow_rect = global.createRect_func(-0.35f, 0.55f, 0.71f, 0.1745f);
        finVenzShow_rect = global.createRectLeft_func(0.197f, 0.062f, 0.339f, 0.02f);
        finWinLoseTxtShow_rect = global.createRectLeft_func(0, 0.015f, 0.71f, 0.05f);
        finTxtDiscrShow_rect = global.createRectLeft_func(0.229f, 0.076f, 0.277f, 0.06f);
        finSvitShow_t2d = Resources.Load<Texture2D>("pictures/gamepict/sv1");

        infoBoard_rect = global.createRect_func(-0.12f, 0.355f, 0.24f, 0.12f);
        fonx_t2d = Resources.Load<Texture2D>("pictures/menues/shop/fonx");

        // Needs scaleRate_fl, so scaleRate_func must have run first.
        createFon_func();

        teachMe_cl = gameObject.AddComponent<teach_cl>();

    }
    
    /// <summary>
    /// Converts a fraction of screen height to pixels; 0.5 on a 1080-pixel-tall screen gives 540.
    /// </summary>
    public static float convScrSize_func(float po)
    {
        return Screen.height * po;
    }
    /// <summary>
    /// Bot attack after its think time. The main timer is stopped first so it cannot also fire an
    /// automatic attack.
    /// </summary>
    IEnumerator botThinkAttack_IE(float delay)
    {
        yield return new WaitForSeconds(delay);
        isMainTimerStart_bl = false;
        startAttack_func();
    }

    /// <summary>
    /// Builds the bot opponent from the database instead of from room properties. It picks a bot
    /// name for a level derived from the player's rating, reads that bot's id, rating, league and
    /// country, and gives it a random class with starting stats and default skills. It then sets
    /// every loaded flag, so Update goes on as if network data had arrived.
    /// </summary>
    void playWithBotstart_func()
    {
        // Rating bands: up to 1000 is level 0, up to 1030 level 1, up to 1060 level 2, up to 1100
        // level 3, up to 1150 level 4, and above 1150 level 5. For example, rating 1045 gives
        // level 2.
        if (myRatio_int <= 1000)
        {
            botlevel_int = 0;
        }
        else if (myRatio_int <= 1030)
        {
            botlevel_int = 1;
        }
        else if (myRatio_int <= 1060)
        {
            botlevel_int = 2;
        }
        else if (myRatio_int <= 1100)
        {
            botlevel_int = 3;
        }
        else if (myRatio_int <= 1150)
        {
            botlevel_int = 4;
        }
        else if (myRatio_int > 1150)
        {
            botlevel_int = 5;
        }
        // One connection object serves all three queries; each query opens it and its finally
        // block closes it.
        System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(global.usersDBconn_str);
        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(@"SELECT botname FROM bots_table WHERE botlevel = @botlevel", connection);
        command.Parameters.AddWithValue("@botlevel", botlevel_int.ToString());
        System.Data.DataTable dt = new System.Data.DataTable();
        try
        {
            connection.Open();
            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(command);
            da.Fill(dt);

        }
        catch
        {
        }
        finally
        {
            connection.Close();
        }
        // If no rows came back, whether no bot exists at this level or the query threw and left
        // the table empty, go to the final scene flagged as opponent absent.
        if (dt.Rows.Count == 0)
        {
            finscreen_scr.isOpDontHere_bl = true;
            Application.LoadLevel("finGame_sc");
            return;
        }
        // Picks a random bot among the rows for this level, and its users_table row fills the
        // fields below. If that read throws, those fields keep their earlier values.
        int g = global.random2.Next(0, dt.Rows.Count);
        string name = dt.Rows[g]["botname"].ToString();
        System.Data.SqlClient.SqlCommand command2 = new System.Data.SqlClient.SqlCommand(@"SELECT * FROM users_table WHERE name = @name", connection);
        command2.Parameters.AddWithValue("@name", name);
        try
        {
            connection.Open();
            System.Data.SqlClient.SqlDataReader reader = command2.ExecuteReader();
            reader.Read();
            opId_int = (int)reader["id"];
            opRatio_int = (int)reader["ratio"];
            opLeague_int = (int)reader["league"];
            opCountry_str = reader["country"].ToString();
        }
        catch
        {
        }
        finally
        {
            connection.Close();
        }
        // Class number 1 to 3: 1 is ninja, 2 knight, 3 wizard. getStartParam takes the zero-based
        // index.
        int randWar = global.random2.Next(1, 4);
        global.unitParam_struct wa_st = global.getStartParam(randWar - 1);
        opName_str = name;
        opAttack_fl = wa_st.attack;
        opShield_fl = wa_st.shield;
        opShieldToShow_str = System.Math.Round((opShield_fl * 100f), 0).ToString() + "%";
        opHealth_fl = wa_st.health;
        if (randWar == 3)
        {
            opPersType_str = "wizard";
        }
        if (randWar == 2)
        {
            opPersType_str = "knight";
        }
        if (randWar == 1)
        {
            opPersType_str = "ninja";
        }
        opInitHealth_fl = opHealth_fl;
        opHealthToShow_fl = opHealth_fl;
        opHealthToShow_str = (System.Math.Round(opHealthToShow_fl, 0)).ToString();
        // Default skills for that class, in ascending index order. The arrays are sized to however
        // many rows return, which may be zero.
        System.Data.SqlClient.SqlCommand command3 = new System.Data.SqlClient.SqlCommand(@"SELECT skillindex FROM allskills_table WHERE isdefault = 1 AND warnumber = @warnumber ORDER BY skillindex", connection);
        command3.Parameters.AddWithValue("@warnumber", randWar.ToString());
        System.Data.DataTable dt2 = new System.Data.DataTable();
        try
        {
            connection.Open();
            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(command3);
            da.Fill(dt2);
        }
        catch
        {
        }
        finally
        {
            connection.Close();
        }
       
        int skNu = dt2.Rows.Count;
        opSkills_int = new int[skNu];
        opSkills_texture = new Texture2D[skNu];
        opSkills_s = new skills[skNu];
        for (int i = 0; i < skNu; i++)
        {
            opSkills_int[i] = (int)dt2.Rows[i]["skillindex"];
        }
        // Four sprite slots: the skeleton plus three outfit parts from global.getWepIndex. Their
        // games-to-broke counters start at 0.
        opWar_go = new GameObject[4];
        opWar_sprite = new Sprite[4];
        opNameClosInd_int = new int[3];
        opCloseGamesToBroke_int = new int[3];
        for (int i = 0; i < 3; i++)
        {
            opNameClosInd_int[i] = global.getWepIndex(randWar, i);
            opCloseGamesToBroke_int[i] = 0;
        }
        opGameCount_int = 10;
        // isDataLoading is cleared here as well, so OnGUI starts drawing at once in bot games.
        botRAnswVer_fl = (float)((global.rightAnswVer_func(botlevel_int)) * 100);
        isOpSkillLoad_bl = true;
        isOpWarLoaded_bl = true;
        weCanMakeDis_bl = true;
        isOpDataCollect_bl = true;
        isOpDiscon_bl = false;
        isMeDiscon_bl = false;
        isDataLoading = false;
    }

    /// <summary>
    /// Replaces the opponent's handshake RPCs in bot games by raising all four opponent-ready
    /// flags, so each stage waits only for this client.
    /// </summary>
    void botSkillsWork_func()
    {
        opReadyForPreBoost_bl = true;
        opReadyForBoost_bl = true;
        opReadyForAfterBoost_bl = true;
        opFinishCalac_bl = true;
    }

    /// <summary>
    /// Sends this player's stats; the receiving sendParam_RPC fills the op fields and marks
    /// opponent data as collected.
    /// </summary>
    void sendMyParams_func()
    {
        photonView.RPC("sendParam_RPC", PhotonTargets.Others, myName_str, myRatio_int, myAttack_fl, myShield_fl,
            myHealth_fl, myPersType_str);
    }

    /// <summary>
    /// Stores the sender's stats as the opponent's; starting and displayed health both begin at the
    /// received health.
    /// </summary>
    [RPC]
    void sendParam_RPC(string name, int ratio, float attack, float shield, float health, string ptype)
    {
        opName_str = name;
        opRatio_int = ratio;
        opAttack_fl = attack;
        opShield_fl = shield;
        opHealth_fl = health;
        opPersType_str = ptype;
        opInitHealth_fl = opHealth_fl;
        opHealthToShow_fl = opHealth_fl;
        opHealthToShow_str = (System.Math.Round(opHealthToShow_fl, 0)).ToString();

        isOpDataCollect_bl = true;

    }

    /// <summary>
    /// Sends outfit indices, their games-to-broke counters, the user id and the game count to the
    /// opponent.
    /// </summary>
    void sendMyWar_func()
    {
        photonView.RPC("sendWarCls_RPC", PhotonTargets.Others, MainMenu_scr.wepIndexes_int, MainMenu_scr.gamesToBroke_int, global.userId_int, global.userGameCount_int);
    }

    /// <summary>
    /// Sends skill indices and amounts; the receiver builds textures and skill objects later, in
    /// Update.
    /// </summary>
    void sendMySkills_func()
    {
        photonView.RPC("sendSkills_RPC", PhotonTargets.Others, mySkills_int, MainMenu_scr.skillAmount_int);
    }

    /// <summary>
    /// Sizes the opponent's texture and skill arrays to the received count. Update fills them once
    /// stats and outfit have also arrived.
    /// </summary>
    [RPC]
    void sendSkills_RPC(int[] skillInd_int, int[] skillAmount_int)
    {
        opSkills_int = skillInd_int;
        opSkillAmount_int = skillAmount_int;
        opSkills_texture = new Texture2D[skillInd_int.Length];
        opSkills_s = new skills[skillInd_int.Length];
        isOpSkillLoad_bl = true;
    }

    /// <summary>
    /// Sizes the opponent's outfit arrays from a count, with one extra sprite slot for the
    /// skeleton, and stores the id and game count.
    /// </summary>
    [RPC]
    void warClsCountGet_RPC(int count_int, int id, int gamecount)
    {
        opWar_go = new GameObject[count_int + 1];
        opWar_sprite = new Sprite[count_int + 1];
        opNameClosInd_int = new int[count_int];
        opCloseGamesToBroke_int = new int[count_int];
        opId_int = id;
        opGameCount_int = gamecount;
    }

    /// <summary>
    /// Outfit data from sendMyWar_func. The sprite arrays get one extra slot at index 0 for the
    /// skeleton, and the index arrays are replaced by the received arrays.
    /// </summary>
    [RPC]
    void sendWarCls_RPC(int[] closeIndex_int, int[] gamesToBroke_int, int id, int gamecount)
    {

        opWar_go = new GameObject[closeIndex_int.Length + 1];
        opWar_sprite = new Sprite[closeIndex_int.Length + 1];
        opNameClosInd_int = new int[closeIndex_int.Length];
        opCloseGamesToBroke_int = new int[closeIndex_int.Length];
        opNameClosInd_int = closeIndex_int;
        opCloseGamesToBroke_int = gamesToBroke_int;
        opId_int = id;
        opGameCount_int = gamecount;
        isOpWarLoaded_bl = true;

    }

    /// <summary>
    /// Reads the published keys from players[1]. The casts expect the types Start published: int
    /// ratio and league, float attack, shield and health. It also sets weCanMakeDis_bl, so
    /// disconnects now score the match.
    /// </summary>
    void getOpData()
    {
        opName_str = (players[1].customProperties["name"]).ToString();
        opRatio_int = (int)players[1].customProperties["ratio"];
        opAttack_fl = (float)players[1].customProperties["attack"];
        opShield_fl = (float)players[1].customProperties["shield"];
        opShieldToShow_str = (System.Math.Round((opShield_fl * 100f), 0)).ToString() + "%";
        opHealth_fl = (float)players[1].customProperties["health"];
        opPersType_str = (players[1].customProperties["type"]).ToString();
        opLeague_int = (int)players[1].customProperties["league"];
        opCountry_str = (players[1].customProperties["country"]).ToString();
        opInitHealth_fl = opHealth_fl;
        opHealthToShow_fl = opHealth_fl;
        opHealthToShow_str = (System.Math.Round(opHealthToShow_fl, 0)).ToString();
        weCanMakeDis_bl = true;
        isOpDataCollect_bl = true;

    }

    /// <summary>
    /// For own skills it also lays out the twelve-slot grid, three per row. Each column moves a
    /// slot right by 0.159 of screen height and each row down by 0.165. Slot 4 is column 1, row 1,
    /// so its left edge is the centre minus 0.068H and its top is at 0.332H. Rows wrap after slots
    /// 2, 5, 8 and 11.
    /// </summary>
    void setSkillTextPict_func(bool isMy_bl)
    {
        if (isMy_bl)
        {
            int x = 0;
            int y = 0;
            int itemsInRow_int = 3;
            for (int i = 0; i < mySkills_int.Length; i++)
            {
                // Textures load from pictures/skills/<class>/<skill index>.
                mySkills_texture[i] = Resources.Load<Texture2D>("pictures/skills/" + myPersType_str + "/" + mySkills_int[i]);
            }

            for (int i = 0; i < skillRectCount_int; i++)
            {
                float onXcoord_fl = 0.227f - (x) * 0.159f;
                float onYcoord_fl = 0.167f + (y) * 0.165f;
                skillsPos_rect[i] = new Rect((Screen.width / 2) - convScrSize_func(onXcoord_fl), convScrSize_func(onYcoord_fl), convScrSize_func(0.137f), convScrSize_func(0.137f));
                x++;
                if (i == (y * itemsInRow_int + (itemsInRow_int - 1)))
                {
                    y++;
                    x = 0;
                }
            }
        }
        else
        {
            for (int i = 0; i < opSkills_int.Length; i++)
            {
                opSkills_texture[i] = Resources.Load<Texture2D>("pictures/skills/" + opPersType_str + "/" + opSkills_int[i]);
            }
        }
    }
    /// <summary>
    /// Builds one skills object per index. The opponent branch writes into opSkills_s, which must
    /// already be sized to opSkills_int.
    /// </summary>
    void setSkillClass_func(bool isMy_bl)
    {
        if (isMy_bl)
        {
            for (int i = 0; i < mySkills_int.Length; i++)
            {
                mySkill_s[i] = new skills(mySkills_int[i]);
            }
        }
        else
        {
            for (int i = 0; i < opSkills_int.Length; i++)
            {
                opSkills_s[i] = new skills(opSkills_int[i]);
            }
        }
    }

    /// <summary>
    /// Photon callback after leaving the room: marks that a match was played and loads the main
    /// menu asynchronously.
    /// </summary>
    void OnLeftRoom()
    {
        finscreen_scr.wePlayAlready_bl = true;
        Application.LoadLevelAsync("MainMenu_sc");
    }

    /// <summary>
    /// Receives the master's coin reward and hands it to finscreen_scr.
    /// </summary>
    [RPC]
    void sendpriceCoin_RPC(int coins)
    {
        priceCoin_int = coins;
        finscreen_scr.priceMoney_int = priceCoin_int;
    }

    /// <summary>
    /// Closes a round once its health animation ends. It removes the result sprites, stops the
    /// mini-game, resets busters and clears shared screens, then checks for game end. If the game
    /// goes on, the turn either swaps or stays.
    /// </summary>
    void finalazingGame_func()
    {
        Destroy(myWinLosePict_GO);
        Destroy(opWinLosePict_GO);
        Destroy(drawPict_GO);
        stopTheGame_func(questType_int);
        nullBusters_func();
        gamefunctions.isShow_bl = false;
        gamefunctions.clearScreen_func();
        isShowCategOnSvit_bl = false;
        isShowRaundFinDiscr_bl = false;
        svitCategNadp_str = string.Empty;
        checkEndGame_func();
        if (!isGameEnd_bl)
        {
            // Both flags true: the master sends the swap to every client, and each raises
            // turnChanged_bl in turnChabge_RPC. The other client does nothing here and waits for
            // that RPC.
            if (PhotonNetwork.isMasterClient && isMyTurnChange_bl && isOpTurnChange_bl)
            {

                changeTurn_func();
            }
            // A skill kept the turn: each client raises turnChanged_bl locally without swapping.
            if (!isMyTurnChange_bl || !isOpTurnChange_bl)
            {
                turnChanged_bl = true;
            }
            raundTxt_str = raundStatTxt_str + "<color=#7f0f0f> " + (moveNumber_int + 1).ToString() + "</color>/" + global.gameRounds_int.ToString();
        }
        else
        {
            finishGame_func();
        }
        isArrowsShow_bl = true;
        isShowRaundPlask_bl = true;
    }

    /// <summary>
    /// After the delay, a still-missing opponent sends this client to the final scene flagged as
    /// opponent absent.
    /// </summary>
    IEnumerator waitOp_IE(float delay)
    {
        yield return new WaitForSeconds(delay);
        if (PhotonNetwork.playerList.Length < 2 && !isAllInRoom_bl)
        {
            finscreen_scr.isOpDontHere_bl = true;
            Application.LoadLevel("finGame_sc");
        }
    }
    /// <summary>
    /// Draws the sound icon and flips global.isSoundOff_bl on a click. The button has empty
    /// content, so only the icon shows.
    /// </summary>
    void onOffSound_func()
    {
        if (!global.isSoundOff_bl)
        {
            GUI.DrawTexture(soundOnOfficon_rect, soundOn_t2d);
        }
        else
        {
            GUI.DrawTexture(soundOnOfficon_rect, soundOff_t2d);
        }
        GUI.skin = global.ordbut_skin;
        GUI.color = Color.white;
        if (GUI.Button(soundOnOfficon_rect, GUIContent.none))
        {
            if (global.isSoundOff_bl)
            {
                global.isSoundOff_bl = false;
            }
            else
            {
                global.isSoundOff_bl = true;
            }
        }
    }
    /// <summary>
    /// Countdown shared by the attack and category timers. The display truncates elapsed seconds: a
    /// 35-second period with 12.7 seconds elapsed shows 23. When time runs out the display stops at
    /// 0 and the action runs. Action 1 starts the attack; action 2 closes the chooser, returns the
    /// background to z 0, and calls getTypeOfQuestion(0) for a random type.
    /// </summary>
    void timer_func(int time_int, float startTime_fl, float curTime_fl, int wth_int)
    {
        timeToShow_int = time_int - ((int)(curTime_fl - startTime_fl));
        if (time_int - (curTime_fl - startTime_fl) <= 0)
        {
            isMainTimerStart_bl = false;
            timeToShow_int = 0;
            if (wth_int == 1)
            {
                startAttack_func();
            }
            if (wth_int == 2)
            {
                isShowKatCh_bl = false;
                showMainScreen_bl = true;
                fonPicture_go.transform.position = new Vector3(fonPicture_go.transform.position.x, fonPicture_go.transform.position.y, 0);
                getTypeOfQuestion(0);
            }
        }
    }
    /// <summary>
    /// Scales the background sprite so its width spans the screen: scale = Screen.width /
    /// (scaleRate_fl * texture width).
    /// </summary>
    void createFon_func()
    {
        fonPicture_go = new GameObject("myfon");
        fonPicture_sprite = Resources.Load<Sprite>("pictures/gamepict/gamefons/fon1");
        fonPicture_go.AddComponent<SpriteRenderer>();
        float width_fl = fonPicture_sprite.texture.width;
        float scalingPor_fl = scaleRate_fl * width_fl;
        float scl_fl = Screen.width / scalingPor_fl;
        Vector3 scale_vec = new Vector3(scl_fl, scl_fl, 1f);
        fonPicture_go.transform.localScale = scale_vec;
        fonPicture_go.GetComponent<SpriteRenderer>().sprite = fonPicture_sprite;

    }
    /// <summary>
    /// Builds the sprite objects for stats, rocks and both warriors. The question background is
    /// created and given its SpriteRenderer first, because chPos_func and chPos2_func read its
    /// renderer.
    /// </summary>
    void createPictGO_func()
    {
        questFonPict_go = new GameObject("questfon");
        myAttackPict_go = new GameObject("myattackPict");
        myShieldPict_go = new GameObject("myshieldPict");
        myHealthPict_go = new GameObject("myhealthPict");
        opAttackPict_go = new GameObject("opattackPict");
        opShieldPict_go = new GameObject("opshieldPict");
        opHealthPict_go = new GameObject("ophealthPict");
        myRock_go = new GameObject("myrock");
        opRock_go = new GameObject("oprock");
        myWar_go[0] = new GameObject("myskel");

        questFonPict_sprite = Resources.Load<Sprite>("pictures/gamepict/questfon");
        AttackPict_sprite = Resources.Load<Sprite>("pictures/gamepict/attack");
        ShieldPict_sprite = Resources.Load<Sprite>("pictures/gamepict/shield");
        HealthPict_sprite = Resources.Load<Sprite>("pictures/gamepict/health");
        rock_sprite = Resources.Load<Sprite>("pictures/Warrirors/rock" + rockNumber_int);
        gameWiner_sprite = Resources.Load<Sprite>("pictures/gamepict/endgame/winpict");
        gameLoser_sprite = Resources.Load<Sprite>("pictures/gamepict/endgame/losepict");
        gameDraw_sprite = Resources.Load<Sprite>("pictures/gamepict/endgame/drawpict");
        myWar_sprite[0] = Resources.Load<Sprite>(global.getWarPictPath(myPersType_str, -1) + "/skel");

        questFonPict_go.AddComponent<SpriteRenderer>();
        myAttackPict_go.AddComponent<SpriteRenderer>();
        myShieldPict_go.AddComponent<SpriteRenderer>();
        myHealthPict_go.AddComponent<SpriteRenderer>();
        opAttackPict_go.AddComponent<SpriteRenderer>();
        opShieldPict_go.AddComponent<SpriteRenderer>();
        opHealthPict_go.AddComponent<SpriteRenderer>();
        myRock_go.AddComponent<SpriteRenderer>();
        opRock_go.AddComponent<SpriteRenderer>();
        myWar_go[0].AddComponent<SpriteRenderer>();

        questFonPict_go.GetComponent<SpriteRenderer>().sprite = questFonPict_sprite;
        questFonPict_go.transform.localScale = chScale_func((questFonPict_sprite), 0.244f);
        questFonPict_go.transform.position = chPos_func(Screen.height * 0.56f, 0, -1);

        myHealthPict_go.GetComponent<SpriteRenderer>().sprite = HealthPict_sprite;
        myHealthPict_go.transform.localScale = chScale_func(HealthPict_sprite, 0.05f);
        myHealthPict_go.transform.position = chPos_func(Screen.height * 0.44f, -Screen.height * 0.19f, -8);
        myAttackPict_go.GetComponent<SpriteRenderer>().sprite = AttackPict_sprite;
        myAttackPict_go.transform.localScale = chScale_func(AttackPict_sprite, 0.078f);
        myAttackPict_go.transform.position = chPos_func(Screen.height * 0.429f, -Screen.height * 0.134f, -8);
        myShieldPict_go.GetComponent<SpriteRenderer>().sprite = ShieldPict_sprite;
        myShieldPict_go.transform.localScale = chScale_func(ShieldPict_sprite, 0.059f);
        myShieldPict_go.transform.position = chPos_func(Screen.height * 0.44f, -Screen.height * 0.0924f, -8);

        myRock_go.GetComponent<SpriteRenderer>().sprite = rock_sprite;
        myRock_go.transform.localScale = chScale_func(rock_sprite, 0.268f);
        myRock_go.transform.position = chPos2_func(Screen.height * 0.47f, Screen.height * 0.0057f, -1);

        // Outfit parts are children of the skeleton. Their depth is -2 minus the part number for
        // the first three (-3, -4, -5) and -6 for any later part.
        for (int i = 1; i < myWar_go.Length; i++)
        {
            myWar_go[i] = new GameObject("myWarPart" + i);
            myWar_sprite[i] = Resources.Load<Sprite>(global.getWarPictPath(myPersType_str, -1) + "/" + MainMenu_scr.wepIndexes_int[i - 1]);
            myWar_go[i].AddComponent<SpriteRenderer>();
            myWar_go[i].GetComponent<SpriteRenderer>().sprite = myWar_sprite[i];
            myWar_go[i].transform.localScale = chScale_func(myWar_sprite[i], 0.39f);
            int numb = -2 - i;
            if (i > 3)
            {
                numb = -6;
            }
            myWar_go[i].transform.position = chPos2_func(Screen.height * 0.245f, -Screen.height * 0.015f, numb);
            myWar_go[i].transform.parent = myWar_go[0].transform;
        }



        opHealthPict_go.GetComponent<SpriteRenderer>().sprite = HealthPict_sprite;
        opHealthPict_go.transform.localScale = chScale_func(HealthPict_sprite, 0.05f);
        opHealthPict_go.transform.position = chPos_func(Screen.height * 0.44f, Screen.height * 0.092f, -8);
        opAttackPict_go.GetComponent<SpriteRenderer>().sprite = AttackPict_sprite;
        opAttackPict_go.transform.localScale = chScale_func(AttackPict_sprite, 0.078f);
        opAttackPict_go.transform.position = chPos_func(Screen.height * 0.429f, Screen.height * 0.143f, -8);
        opShieldPict_go.GetComponent<SpriteRenderer>().sprite = ShieldPict_sprite;
        opShieldPict_go.transform.localScale = chScale_func(ShieldPict_sprite, 0.059f);
        opShieldPict_go.transform.position = chPos_func(Screen.height * 0.44f, Screen.height * 0.185f, -8);
        // The opponent's rock and outfit parts are mirrored by negating the x scale.
        opRock_go.GetComponent<SpriteRenderer>().sprite = rock_sprite;
        opRock_go.transform.localScale = chScale_func(rock_sprite, 0.268f);
        opRock_go.transform.localScale = new Vector3(-(opRock_go.transform.localScale.x), opRock_go.transform.localScale.y, opRock_go.transform.localScale.z);
        opRock_go.transform.position = chPos3_func(Screen.height * 0.47f, -Screen.height * 0.0026f, -1);


        opWar_go[0] = new GameObject("opskel");
        opWar_sprite[0] = Resources.Load<Sprite>(global.getWarPictPath(opPersType_str, -1) + "/skel");
        opWar_go[0].AddComponent<SpriteRenderer>();
        for (int i = 1; i < opWar_go.Length; i++)
        {
            opWar_go[i] = new GameObject("opWarPart" + i);
            opWar_sprite[i] = Resources.Load<Sprite>(global.getWarPictPath(opPersType_str, -1) + "/" + opNameClosInd_int[i - 1]);
            opWar_go[i].AddComponent<SpriteRenderer>();
            opWar_go[i].GetComponent<SpriteRenderer>().sprite = opWar_sprite[i];
            opWar_go[i].transform.localScale = chScale_func(opWar_sprite[i], 0.39f);
            opWar_go[i].transform.localScale = new Vector3(-(opWar_go[i].transform.localScale.x), opWar_go[i].transform.localScale.y, opWar_go[i].transform.localScale.z);
            int numb = -2 - i;
            if (i > 3)
            {
                numb = -6;
            }
            opWar_go[i].transform.position = chPos3_func(Screen.height * 0.245f, Screen.height * 0.02f, numb);
            opWar_go[i].transform.parent = opWar_go[0].transform;
        }
    }
    /// <summary>
    /// Draws the panel at its current slide position. Skills, the lower timer and the skill info
    /// plate appear only once the slide has stopped.
    /// </summary>
    void drawskillPannel_func(bool ismy)
    {
        skillPanel_rect = new Rect((Screen.width / 2) - convScrSize_func(0.28f), skPanTop_fl, convScrSize_func(0.556f), convScrSize_func(1f));
        GUI.DrawTexture(skillPanel_rect, skillPanel_t2d);
        if (!showMySkillPan_bl && !hideMySkillPan_bl)
        {
            drawSkillsOnPanel_func(ismy);
            GUI.DrawTexture(timerFonDown_rect, timerFon_t2d);
            GUI.skin = nadp3_skin;
            GUI.contentColor = skNamPar_clr;
            GUI.skin.label.fontSize = (int)(timerFontSize_fl);
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.Label(timerFonDown_rect, timeToShow_int.ToString());
            if (isShowSkillNameSv_bl) { drawSkillName_func(); }
        }

    }
    /// <summary>
    /// Opening resets the panel above the screen, blocks the attack button and clears
    /// teach_cl.isTeachWork_bl. Closing starts the upward slide and unblocks the button. Either
    /// way, the highlight and info plate are cleared.
    /// </summary>
    void showHidePannel_func(bool ismy_bl, bool isShow_bl)
    {
        if (isShow_bl)
        {
            teach_cl.isTeachWork_bl = false;
            isAttackBlocked_bl = true;
            arrowsCoord_func(true, true, startArrPoint_fl);
            arrowsCoord_func(false, true, startArrPoint_fl);
            skPanTop_fl = startSkPanelPoint_fl;
            SkArrTop_fl = startArrPoint_fl;
            isMySkillToShowOtOp_bl = ismy_bl;
            isShowSkillPan_bl = true;
            showMySkillPan_bl = true;
        }
        else
        {
            isAttackBlocked_bl = false;
            hideMySkillPan_bl = true;
        }
        skS_int = -1;
        isShowSkillNameSv_bl = false;
    }

    /// <summary>
    /// With isStay true, the arrow rests at the left or right screen edge and top_fl is in pixels.
    /// Otherwise the rect comes from global.createRect_func and top_fl is a fraction of screen
    /// height.
    /// </summary>
    void arrowsCoord_func(bool ismy_bl, bool isStay_bl, float top_fl)
    {
        if (ismy_bl)
        {
            if (isStay_bl)
            {
                mySkillArrow_rect = new Rect(convScrSize_func(-0.002f), top_fl, convScrSize_func(0.188f), convScrSize_func(0.125f));
            }
            else
            {
                mySkillArrow_rect = global.createRect_func(-0.2469f, top_fl, 0.188f, 0.125f);
            }
        }
        else
        {
            if (isStay_bl)
            {
                opSkillArrow_rect = new Rect(Screen.width + convScrSize_func(-0.0063f) - convScrSize_func(0.185f), top_fl, convScrSize_func(0.188f), convScrSize_func(0.125f));
            }
            else
            {
                opSkillArrow_rect = global.createRect_func(0.0530f, top_fl, 0.188f, 0.125f);
            }
        }
    }
    void drawRaunds_func()
    {
        GUI.DrawTexture(gameRaundFon_rect, skillDiscrFon_t2d);
        GUI.skin = global.nadp3_skin;
        GUI.contentColor = Color.black;
        GUI.skin.label.fontSize = (int)(global.textSize9_fl);
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.Label(gameRaundTxt_rect, raundTxt_str);
    }
    /// <summary>
    /// Draws each skill icon as a button. A tap highlights it, places the apply button and
    /// unavailable text for the current view, and copies the skill into chosenSkill_chs. Own skills
    /// get a dark overlay when they cannot be applied now; the opponent's are never darkened.
    /// </summary>
    void drawSkillsOnPanel_func(bool ismy_bl)
    {
        if (ismy_bl)
        {
            for (int i = 0; i < mySkills_int.Length; i++)
            {
                if (i == skS_int)
                {
                    GUI.DrawTexture(lightSkil_rect, lightSkill_t2d);
                }
                GUI.DrawTexture(skillsPos_rect[i], mySkills_texture[i]);
                GUI.skin = global.ordbut_skin;
                GUI.contentColor = Color.white;
                if (GUI.Button(skillsPos_rect[i], GUIContent.none))
                {
                    skCentrX_fl = skillsPos_rect[i].x + skillsPos_rect[i].width * 0.5f;
                    skCentrY_fl = skillsPos_rect[i].y + skillsPos_rect[i].height * 0.5f;
                    lightSkil_rect = new Rect(skCentrX_fl - lightSkillSize_fl * 0.5f, skCentrY_fl - lightSkillSize_fl * 0.5f, lightSkillSize_fl, lightSkillSize_fl);
                    skS_int = i;
                    if (isShowSkDiscr_bl)
                    {
                        primSkButDraw_rect = discrScrPrimBut_rect;
                        primSkButDrawTxt_rect = discrScrPrimButText_rect;
                        skDiscrUnavailDraw_rect = skDiscrUnavailNadpOpis_rect;
                    }
                    else
                    {
                        primSkButDraw_rect = primenSkBut_rect;
                        primSkButDrawTxt_rect = primenSkButText_rect;
                        skDiscrUnavailDraw_rect = skDiscrUnavailNadp_rect;
                    }
                    isShowSkillNameSv_bl = true;
                    chosenSkill_chs.name_str = mySkill_s[i].showSkillName_str;
                    chosenSkill_chs.cooldown_int = mySkill_s[i].coolDownMoves_int;
                    chosenSkill_chs.active_int = mySkill_s[i].moveCountAct_int;
                    chosenSkill_chs.typeofskill_int = mySkill_s[i].skType_int;
                    chosenSkill_chs.discr_str = mySkill_s[i].discription_str;
                    chosenSkill_chs.skNumber_int = i;
                    chosenSkill_chs.isSkillUsed_bl = mySkill_s[i].isSkillUsed_bl;
                    chosenSkill_chs.isSkillMy_bl = true;
                    chosenSkill_chs.comCoolDown_int = myCoolDawn_int;
                }
                // A used skill, any shared cooldown above zero, or frozen skills darken the icon.
                if (mySkill_s[i].isSkillUsed_bl || myCoolDawn_int > 0 || skillsIsFrozen_bl)
                {
                    GUI.DrawTexture(skillsPos_rect[i], skillZatemn_t2d);
                }
                else
                {
                    // Type 4 skills apply only during a running mini-game of a type listed in
                    // usedInQuest_int. Other types apply only on this player's turn while spells
                    // are allowed.
                    if (mySkill_s[i].skType_int == 4)
                    {
                        if (!mySkill_s[i].usedInQuest_int.Contains(questType_int) || !isMiniGameGoing_bl)
                        {
                            GUI.DrawTexture(skillsPos_rect[i], skillZatemn_t2d);
                        }
                    }
                    else
                    {
                        if (!isMyTurn_bl || !canWeUseSpells_bl)
                        {
                            GUI.DrawTexture(skillsPos_rect[i], skillZatemn_t2d);
                        }
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < opSkills_int.Length; i++)
            {
                if (i == skS_int)
                {
                    GUI.DrawTexture(lightSkil_rect, lightSkill_t2d);
                }
                GUI.DrawTexture(skillsPos_rect[i], opSkills_texture[i]);
                GUI.skin = global.ordbut_skin;
                GUI.contentColor = Color.white;
                if (GUI.Button(skillsPos_rect[i], GUIContent.none))
                {
                    skCentrX_fl = skillsPos_rect[i].x + skillsPos_rect[i].width * 0.5f;
                    skCentrY_fl = skillsPos_rect[i].y + skillsPos_rect[i].height * 0.5f;
                    lightSkil_rect = new Rect(skCentrX_fl - lightSkillSize_fl * 0.5f, skCentrY_fl - lightSkillSize_fl * 0.5f, lightSkillSize_fl, lightSkillSize_fl);
                    if (isShowSkDiscr_bl)
                    {
                        primSkButDraw_rect = discrScrPrimBut_rect;
                        primSkButDrawTxt_rect = discrScrPrimButText_rect;
                        skDiscrUnavailDraw_rect = skDiscrUnavailNadpOpis_rect;
                    }
                    else
                    {
                        primSkButDraw_rect = primenSkBut_rect;
                        primSkButDrawTxt_rect = primenSkButText_rect;
                        skDiscrUnavailDraw_rect = skDiscrUnavailNadp_rect;
                    }
                    skS_int = i;
                    isShowSkillNameSv_bl = true;
                    chosenSkill_chs.name_str = opSkills_s[i].showSkillName_str;
                    chosenSkill_chs.cooldown_int = opSkills_s[i].coolDownMoves_int;
                    chosenSkill_chs.active_int = opSkills_s[i].moveCountAct_int;
                    chosenSkill_chs.typeofskill_int = opSkills_s[i].skType_int;
                    chosenSkill_chs.discr_str = opSkills_s[i].discription_str;
                    chosenSkill_chs.skNumber_int = i;
                    chosenSkill_chs.isSkillUsed_bl = opSkills_s[i].isSkillUsed_bl;
                    chosenSkill_chs.isSkillMy_bl = false;
                    chosenSkill_chs.comCoolDown_int = opCoolDawn_int;
                }
            }
        }
    }
    /// <summary>
    /// Info plate for the tapped skill. It shows either the name, cooldown and duration with a
    /// description button, or the description with a back button. The back button reuses the arrow
    /// texture rotated 180 degrees around its centre, and the second RotateAroundPivot rotates the
    /// GUI matrix back so later drawing is upright.
    /// </summary>
    void drawSkillName_func()
    {
        if (isShowSkDiscr_bl == false)
        {
            GUI.DrawTexture(skillNameParamSv_rect, skillNameParamSv_t2d);
            GUI.skin = nadp1_skin;
            GUI.skin.label.fontSize = (int)(Mathf.Floor(skNaTextSize_fl));
            GUI.skin.label.alignment = TextAnchor.LowerCenter;
            GUI.contentColor = skNamPar_clr;
            GUI.Label(skillNameText_rect, chosenSkill_chs.name_str);
            GUI.skin = nadp2_skin;
            GUI.skin.label.fontSize = (int)(Mathf.Floor(sk2NaTextSize_fl));
            GUI.skin.label.alignment = TextAnchor.UpperRight;

            GUI.Label(cldownStr_rect, cldown_str);
            GUI.Label(hodDeistvNumb_rect, hodDeistv_str);
            GUI.skin = nadp3_skin;
            GUI.skin.label.fontSize = (int)(Mathf.Floor(sk2NaTextSize_fl));
            GUI.skin.label.alignment = TextAnchor.UpperLeft;
            GUI.Label(numbCld_rect, chosenSkill_chs.cooldown_int.ToString());
            GUI.Label(numbHodDeistv_rect, chosenSkill_chs.active_int.ToString());

            // typeofskill_int runs from 1 to 4, so one is subtracted to index the arrow textures.
            GUI.DrawTexture(opisSkBut_rect, skOpisButType_t2d[chosenSkill_chs.typeofskill_int - 1]);
            GUI.skin = global.ordbut_skin;
            GUI.contentColor = Color.white;
            if (GUI.Button(opisSkBut_rect, GUIContent.none))
            {
                primSkButDraw_rect = discrScrPrimBut_rect;
                primSkButDrawTxt_rect = discrScrPrimButText_rect;
                skDiscrUnavailDraw_rect = skDiscrUnavailNadpOpis_rect;
                isShowSkDiscr_bl = true;
            }
            showSkillPrimBut_func();
            GUI.skin = nadp1_skin;
            GUI.skin.label.fontSize = (int)(Mathf.Floor(sk2NaTextSize_fl));
            GUI.skin.label.alignment = TextAnchor.MiddleLeft;
            GUI.contentColor = skNamPar_clr;
            GUI.Label(opisSkButText_rect, opisSkButTxt_str);

        }
        else
        {
            GUI.DrawTexture(skillNameParamSv_rect, skillDiscrFon_t2d);
            GUI.skin = nadp1_skin;
            GUI.skin.label.fontSize = (int)(Mathf.Floor(skDiscrFontSize_fl));
            GUI.skin.label.alignment = TextAnchor.UpperCenter;
            GUI.contentColor = skNamPar_clr;
            GUI.Label(skillDiscr_rect, chosenSkill_chs.discr_str);
            GUI.skin = global.ordbut_skin;
            GUI.contentColor = Color.white;
            GUIUtility.RotateAroundPivot(180f, new Vector2((discrScrBackBut_rect.x) + (discrScrBackBut_rect.width / 2f), (discrScrBackBut_rect.y) + (discrScrBackBut_rect.height / 2f)));
            GUI.DrawTexture(discrScrBackBut_rect, skOpisButType_t2d[chosenSkill_chs.typeofskill_int - 1]);
            if (GUI.Button(discrScrBackBut_rect, GUIContent.none))
            {
                primSkButDraw_rect = primenSkBut_rect;
                primSkButDrawTxt_rect = primenSkButText_rect;
                skDiscrUnavailDraw_rect = skDiscrUnavailNadp_rect;
                isShowSkDiscr_bl = false;
            }
            GUIUtility.RotateAroundPivot(180f, new Vector2((discrScrBackBut_rect.x) + (discrScrBackBut_rect.width / 2f), (discrScrBackBut_rect.y) + (discrScrBackBut_rect.height / 2f)));
            showSkillPrimBut_func();
            GUI.skin = nadp1_skin;
            GUI.skin.label.fontSize = (int)(Mathf.Floor(sk2NaTextSize_fl));
            GUI.contentColor = skNamPar_clr;
            GUI.skin.label.alignment = TextAnchor.MiddleLeft;
            GUI.Label(dicrScrBackButText_rect, backSkButTxt_str);

        }

    }

    /// <summary>
    /// Shows either the apply button or why it is unavailable, checked in order. Already used gives
    /// text 0; cooldown left gives text 1 plus the number of moves. Then come type checks: text 3
    /// for a type 4 skill outside its mini-game, text 2 for the others. For an opponent's unused
    /// skill with no cooldown, nothing is drawn.
    /// </summary>
    void showSkillPrimBut_func()
    {
        if (!chosenSkill_chs.isSkillUsed_bl)
        {
            if (chosenSkill_chs.comCoolDown_int <= 0)
            {
                if (chosenSkill_chs.typeofskill_int == 4)
                {
                    if (chosenSkill_chs.isSkillMy_bl)
                    {
                        if (mySkill_s[chosenSkill_chs.skNumber_int].usedInQuest_int.Contains(questType_int) && isMiniGameGoing_bl && !skillsIsFrozen_bl)
                        {
                            GUI.DrawTexture(primSkButDraw_rect, skPrimButType_t2d[chosenSkill_chs.typeofskill_int - 1]);
                            if (GUI.Button(primSkButDraw_rect, GUIContent.none))
                            {
                                startSkillWork_func(chosenSkill_chs.skNumber_int);
                            }
                            GUI.skin = nadp1_skin;
                            GUI.skin.label.fontSize = (int)(Mathf.Floor(sk2NaTextSize_fl));
                            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                            GUI.contentColor = skNamPar_clr;
                            GUI.Label(primSkButDrawTxt_rect, primenSkButTxt_str);
                        }
                        else
                        {
                            GUI.skin = nadp4_skin;
                            GUI.skin.label.fontSize = global.textSize2_int;
                            GUI.skin.label.alignment = TextAnchor.UpperCenter;
                            GUI.contentColor = global.color19_clr;
                            GUI.Label(skDiscrUnavailDraw_rect, skDiscrUnavailNadpTxt_str[3]);
                        }
                    }
                }
                else
                {
                    if (chosenSkill_chs.isSkillMy_bl)
                    {
                        if (isMyTurn_bl && canWeUseSpells_bl && !skillsIsFrozen_bl)
                        {
                            GUI.DrawTexture(primSkButDraw_rect, skPrimButType_t2d[chosenSkill_chs.typeofskill_int - 1]);
                            if (GUI.Button(primSkButDraw_rect, GUIContent.none))
                            {
                                startSkillWork_func(chosenSkill_chs.skNumber_int);
                            }
                            GUI.skin = nadp1_skin;
                            GUI.skin.label.fontSize = (int)(Mathf.Floor(sk2NaTextSize_fl));
                            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                            GUI.contentColor = skNamPar_clr;
                            GUI.Label(primSkButDrawTxt_rect, primenSkButTxt_str);
                        }
                        else
                        {
                            GUI.skin = nadp4_skin;
                            GUI.skin.label.fontSize = global.textSize2_int;
                            GUI.skin.label.alignment = TextAnchor.UpperCenter;
                            GUI.contentColor = global.color19_clr;
                            GUI.Label(skDiscrUnavailDraw_rect, skDiscrUnavailNadpTxt_str[2]);
                        }
                    }

                }
            }
            else
            {
                GUI.skin = nadp4_skin;
                GUI.skin.label.fontSize = global.textSize2_int;
                GUI.skin.label.alignment = TextAnchor.UpperCenter;
                GUI.contentColor = global.color19_clr;
                GUI.Label(skDiscrUnavailDraw_rect, skDiscrUnavailNadpTxt_str[1] + chosenSkill_chs.comCoolDown_int);
            }

        }
        else
        {
            GUI.skin = nadp4_skin;
            GUI.skin.label.fontSize = global.textSize2_int;
            GUI.skin.label.alignment = TextAnchor.UpperCenter;
            GUI.contentColor = global.color19_clr;
            GUI.Label(skDiscrUnavailDraw_rect, skDiscrUnavailNadpTxt_str[0]);
        }
    }

    /// <summary>
    /// Starts hiding the panel, unblocks the attack button and clears the highlight and info plate.
    /// </summary>
    void closeSkPan_func()
    {
        hideMySkillPan_bl = true;
        isAttackBlocked_bl = false;
        skS_int = -1;
        isShowSkillNameSv_bl = false;
    }

    /// <summary>
    /// Applies an own skill: mark it active, tell the opponent, close the panel and show the
    /// effect. Types 1 and 2 join the on-screen list of ongoing skills, and skillsStructure_func
    /// then applies the effect.
    /// </summary>
    void startSkillWork_func(int number)
    {
        mySkill_s[number].isSkillActive_bl = true;
        sendSkillActive_func(number);
        closeSkPan_func();
        skillWorkShow.funcEnter_func(false);
        skillWorkShow.showPrimSkill_t2d = mySkills_texture[number];
        skillWorkShow.isPrimenSkillWork_bl = true;
        if (mySkill_s[number].skType_int == 1 || mySkill_s[number].skType_int == 2)
        {
            skillWorkShow.mySkillGroup_t2d[skillWorkShow.mySkillCount_int] = mySkills_texture[number];
            skillWorkShow.mySkNumbers_int[skillWorkShow.mySkillCount_int] = number;
            skillWorkShow.mySkillCount_int++;
        }
        skillsStructure_func(number);
    }
    void sendSkillActive_func(int skNumb_int)
    {
        photonView.RPC("sendActiveSkill_RPC", PhotonTargets.Others, skNumb_int);
    }

    /// <summary>
    /// Mirrors the opponent applying a skill: marks it active and used, shows it, and adds types 1
    /// and 2 to the opponent's ongoing list.
    /// </summary>
    [RPC]
    void sendActiveSkill_RPC(int numb_int)
    {
        opSkills_s[numb_int].isSkillActive_bl = true;
        opSkills_s[numb_int].isSkillUsed_bl = true;
        skillWorkShow.funcEnter_func(false);
        skillWorkShow.showPrimSkill_t2d = opSkills_texture[numb_int];
        skillWorkShow.isPrimenSkillWork_bl = true;
        if (opSkills_s[numb_int].skType_int == 1 || opSkills_s[numb_int].skType_int == 2)
        {
            skillWorkShow.opSkillGroup_t2d[skillWorkShow.opSkillCount_int] = opSkills_texture[numb_int];
            skillWorkShow.opSkNumbers_int[skillWorkShow.opSkillCount_int] = numb_int;
            skillWorkShow.opSkillCount_int++;
        }
    }

    /// <summary>
    /// Adds the skill's cooldown to the shared one and sends the total; 1 move left plus a cooldown
    /// of 2 gives 3. Types 1 and 2 start a lasting effect and share the time divider. Types 3 and 4
    /// act at once and deactivate.
    /// </summary>
    void skillsStructure_func(int number_int)
    {
        myCoolDawn_int = myCoolDawn_int + mySkill_s[number_int].coolDownMoves_int;
        sentCoolDawnMoves_func(myCoolDawn_int);
        mySkill_s[number_int].isSkillUsed_bl = true;
        if (mySkill_s[number_int].skType_int == 1 || mySkill_s[number_int].skType_int == 2)
        {
            mySkill_s[number_int].tempEffect_func();
            sendSkillTempEffects_func();
        }
        if (mySkill_s[number_int].skType_int == 3)
        {
            mySkill_s[number_int].momentBust_func();
            mySkill_s[number_int].isSkillActive_bl = false;
        }
        if (mySkill_s[number_int].skType_int == 4)
        {
            mySkill_s[number_int].questBust_func();
            mySkill_s[number_int].isSkillActive_bl = false;
        }
    }

    /// <summary>
    /// Triggers active own skills whose conditions fit this round. whenItWork_st.isWinner must be 0
    /// or equal whoIsWinner_int, and isAttack must be 0 or this player's role (1 attacking, 2
    /// defending). Type 2 skills without isSkillNaber_bl deactivate and leave the list after three
    /// seconds. Skills without isSkillNaber_bl are shown as working on both clients.
    /// </summary>
    void checkSkillsWork_func(int whoIsWinner_int, bool ismyTurn_bl)
    {
        int myAppereance_int;
        if (ismyTurn_bl)
        {
            myAppereance_int = 1;
        }
        else
        {
            myAppereance_int = 2;
        }
        for (int i = 0; i < mySkill_s.Length; i++)
        {
            if (mySkill_s[i].isSkillActive_bl)
            {
                if (mySkill_s[i].whenItWork_st.isWinner == whoIsWinner_int || mySkill_s[i].whenItWork_st.isWinner == 0)
                {
                    if (mySkill_s[i].whenItWork_st.isAttack == myAppereance_int || mySkill_s[i].whenItWork_st.isAttack == 0)
                    {
                        if (!myBusterFrozen_bl && !opBusterFrozen_bl)
                        {
                            mySkill_s[i].triggEffect_func();
                            if (mySkill_s[i].skType_int == 2 && !mySkill_s[i].isSkillNaber_bl)
                            {
                                mySkill_s[i].isSkillActive_bl = false;
                                StartCoroutine(deleteSkill_delay(3f, i));
                            }

                            if (!mySkill_s[i].isSkillNaber_bl)
                            {
                                skillWorkShow.checkWorkSkill_func(true, i);
                                sendThatSkillWork_func(i);
                            }
                        }
                        else
                        {
                            if (mySkill_s[i].skillIndex_int == 240001)
                            {
                                skillWorkShow.checkWorkSkill_func(true, i);
                                sendThatSkillWork_func(i);
                            }
                        }
                    }
                }
            }
        }
    }
    void sendSkillTempEffects_func()
    {
        photonView.RPC("sendSkillTE_RPC", PhotonTargets.Others, timeDevider_fl);
    }

    /// <summary>
    /// Stores the opponent's time divider.
    /// </summary>
    [RPC]
    void sendSkillTE_RPC(float timeDevider)
    {
        opTimeDevider_fl = timeDevider;
    }
    void sendThatSkillWork_func(int sknumb)
    {
        photonView.RPC("sendWorkSkill_RPC", PhotonTargets.Others, sknumb);
    }

    /// <summary>
    /// Shows the opponent's skill as working on this client.
    /// </summary>
    [RPC]
    void sendWorkSkill_RPC(int sknumb)
    {
        skillWorkShow.checkWorkSkill_func(false, sknumb);
    }

    void sentCoolDawnMoves_func(int cldown)
    {
        photonView.RPC("sendCDown_RPC", PhotonTargets.Others, cldown);
    }

    /// <summary>
    /// Opponent's shared cooldown, used by the panel checks on their skills.
    /// </summary>
    [RPC]
    void sendCDown_RPC(int cdown)
    {
        opCoolDawn_int = cdown;
    }
    void sentMyRaund_func(int myr)
    {
        photonView.RPC("sendRaunds_RPC", PhotonTargets.Others, myr);
    }

    /// <summary>
    /// Adopts the opponent's move count after a skill changed it.
    /// </summary>
    [RPC]
    void sendRaunds_RPC(int myR)
    {
        moveNumber_int = myR;
    }
    void sendDeketeSkill_func(int skNumb)
    {
        photonView.RPC("deleteWorkSkill_RPC", PhotonTargets.Others, skNumb);
    }
    /// <summary>
    /// Removes the opponent's skill from the ongoing list on this client.
    /// </summary>
    [RPC]
    void deleteWorkSkill_RPC(int sknumb)
    {
        skillWorkShow.deleteWorkSkill_func(false, sknumb);
    }
    /// <summary>
    /// Ratio of screen pixels per world unit to sprite pixels per unit. orthographicSize is half
    /// the view height, so a 1080-pixel screen with size 5 gives 108 pixels per unit. With 100
    /// pixels per unit for sprites, the ratio is 1.08.
    /// </summary>
    void scaleRate_func()
    {
        float distanceFromCam_fl = Camera.main.orthographicSize;
        float heigthOfScreen_fl = Screen.height / (2f * distanceFromCam_fl);
        scaleRate_fl = heigthOfScreen_fl / global.pixelPerUnitForSprite_fl;
    }
    /// <summary>
    /// Uniform scale that makes a sprite pictHeightSize_fl of the screen height tall. With ratio
    /// 1.08, a 1080-pixel screen and a 200-pixel texture, 0.05 gives 54 / 216 = 0.25.
    /// </summary>
    Vector3 chScale_func(Sprite pict_sp, float pictHeightSize_fl)
    {
        Vector3 scaleToMul_vec;
        float height_fl = pict_sp.texture.height;
        float scalingPor_fl = scaleRate_fl * height_fl;
        float scl_fl = pictHeightSize_fl * Screen.height / scalingPor_fl;
        scaleToMul_vec = new Vector3(scl_fl, scl_fl, 1f);
        return scaleToMul_vec;
    }

    /// <summary>
    /// Converts a point heightRelShift_fl pixels below the screen top and widthRlCenterShift_fl
    /// pixels right of centre into world space, then replaces z to set draw depth.
    /// </summary>
    Vector3 chPos_func(float heightRelShift_fl, float widthRlCenterShift_fl, float z)
    {
        float questPictHeight_fl = questFonPict_go.renderer.bounds.size.y;
        Vector3 playerPos_vec = new Vector3(Screen.width / 2, Screen.height / 2, z);
        Vector3 screenPos_vec = new Vector3(Screen.width / 2 + widthRlCenterShift_fl, (Screen.height) - (heightRelShift_fl), 0);

        Vector3 worldPos_v3 = Camera.main.ScreenToWorldPoint(screenPos_vec);
        worldPos_v3 = new Vector3(worldPos_v3.x, worldPos_v3.y, z);
        return worldPos_v3;
    }

    /// <summary>
    /// Same as chPos_func, but measured from a quarter of the screen width, the own side.
    /// </summary>
    Vector3 chPos2_func(float heightRelShift_fl, float widthRlCenterShift_fl, float z)//left side
    {
        float questPictHeight_fl = questFonPict_go.renderer.bounds.size.y;
        Vector3 playerPos_vec = new Vector3(Screen.width / 2, Screen.height / 2, z);
        Vector3 screenPos_vec = new Vector3((Screen.width / 2) / 2 + widthRlCenterShift_fl, (Screen.height) - (heightRelShift_fl), 0);

        Vector3 worldPos_v3 = Camera.main.ScreenToWorldPoint(screenPos_vec);
        worldPos_v3 = new Vector3(worldPos_v3.x, worldPos_v3.y, z);
        return worldPos_v3;
    }
    /// <summary>
    /// Measured from three quarters of the screen width, the opponent's side.
    /// </summary>
    Vector3 chPos3_func(float heightRelShift_fl, float widthRlCenterShift_fl, float z)//right side
    {
        Vector3 screenPos_vec = new Vector3(Screen.width * 0.75f + widthRlCenterShift_fl, (Screen.height) - (heightRelShift_fl), 0);

        Vector3 worldPos_v3 = Camera.main.ScreenToWorldPoint(screenPos_vec);
        worldPos_v3 = new Vector3(worldPos_v3.x, worldPos_v3.y, z);
        return worldPos_v3;
    }

    /// <summary>
    /// Draws both stat rows, the upper timer, the skill arrows and the health percentage plates;
    /// attack values are rounded to whole numbers.
    /// </summary>
    void drawUnitParam_func()
    {
        GUI.skin = global.nadp6_skin;
        GUI.contentColor = Color.white;
        GUI.skin.label.fontSize = global.textSize2_int;
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.Label(myHealthText_rect, myHealthToShow_str);
        GUI.Label(myAttackText_rect, System.Math.Round(myAttack_fl, 0).ToString());
        GUI.contentColor = Color.black;
        GUI.Label(myShieldText_rect, myShieldToShow_str);
        GUI.contentColor = Color.white;
        GUI.Label(opHealthText_rect, opHealthToShow_str);
        GUI.Label(opAttackText_rect, System.Math.Round(opAttack_fl, 0).ToString());
        GUI.contentColor = Color.black;
        GUI.Label(opShieldText_rect, opShieldToShow_str);

        GUI.skin = nadp3_skin;
        GUI.contentColor = skNamPar_clr;
        GUI.skin.label.fontSize = (int)(timerFontSize_fl);
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;

        GUI.DrawTexture(timerFonUp_rect, timerFon_t2d);
        GUI.Label(timerFonUp_rect, timeToShow_int.ToString());
        if (isArrowsShow_bl)
        {
            GUI.DrawTexture(mySkillArrow_rect, mySkillArrow_t2d);
            GUI.DrawTexture(opSkillArrow_rect, opSkillArrow_t2d);
        }
        GUI.DrawTexture(myProcHealth_rect, procHealth_t2d);
        GUI.DrawTexture(opProcHealth_rect, procHealth_t2d);
        GUI.skin = nadp3_skin;
        GUI.contentColor = Color.white;
        GUI.skin.label.fontSize = (int)(global.textSize26_fl);
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.Label(myProcTxt_rect, myPercHealthToShow_str);
        GUI.Label(opProcTxt_rect, opPersHealthToShow_str);
    }
    /// <summary>
    /// Intro plate naming the first attacker. svitDelay is started once and ends the plate after
    /// initSvTime_fl seconds.
    /// </summary>
    void drawInitScr_func(bool ismyturn_bl)
    {
        GUI.skin = zatemn_skin;
        GUI.Box(allScreen_rect,GUIContent.none);
        GUI.skin = nadp1_skin;
        GUI.skin.label.fontSize = (int)(initSvTextSize_fl);
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.contentColor = Color.black;
        if (ismyturn_bl)
        {
            GUI.DrawTexture(firstTurnInitSv_rect, firstTurnInitSv_t2d);

            GUI.Label(firstInitText_rect, firstInitSvitText_str);
        }
        else
        {
            GUI.DrawTexture(secondTurnInitSv_rect, secondTurnInitSv_t2d);
            GUI.Label(secondInitText_rect, secondInitSvitText_str);
            GUI.skin = nadp2_skin;
            GUI.skin.label.fontSize = (int)(initSubSvTextSize);
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.Label(secondSubInitText_rect, secondSubInitSvitText_str);
        }
        if (startSvit_bl)
        {
            return;
        }
        StartCoroutine(svitDelay(initSvTime_fl));
    }
    /// <summary>
    /// Guard so svitDelay starts once, although drawInitScr_func runs on every GUI event.
    /// </summary>
    bool startSvit_bl;
    /// <summary>
    /// Raised when the turn for the next round is settled; Update then resets the turn-change flags
    /// and starts the attacker's timer or the bot's move.
    /// </summary>
    bool turnChanged_bl;
    /// <summary>
    /// After the intro, the main screen shows. The attacker gets a 35-second timer that starts the
    /// attack when it ends; on the bot's turn, its think coroutine starts instead.
    /// </summary>
    IEnumerator svitDelay(float delay)
    {
        startSvit_bl = true;
        yield return new WaitForSeconds(delay);
        showTableText_bl = false;
        showMainScreen_bl = true;
        if (isMyTurn_bl)
        {
            canWeUseSpells_bl = true;
            whatTimeCalcPer_int = attackTime_int;
            startTimePer_fl = Time.time;
            whatToHappend_int = 1;
            isMainTimerStart_bl = true;
        }
        else
        {
            if (isPlayWithBot_bl)
            {
                botMove_func();
            }
        }
    }

    /// <summary>
    /// Master only: draws who attacks first, shows its own plate and sends its isMyTurn_bl. A draw
    /// of 1 gives the first attack to the other player.
    /// </summary>
    void firstTurnWhoes_func()
    {
        if (!PhotonNetwork.isMasterClient)
        {
            return;
        }
        int first_int = global.getRandomNumber_func(0, 1);
        if (first_int == 1)
        {
            isMyTurn_bl = false;
        }
        else
        {
            isMyTurn_bl = true;
        }
        isNowFirstPlayer_bl = true;
        photonView.RPC("sendWhoesFirst_RPC", PhotonTargets.Others, isMyTurn_bl);
    }

    /// <summary>
    /// The parameter is the master's isMyTurn_bl, so true means the master attacks and this client
    /// waits.
    /// </summary>
    [RPC]
    void sendWhoesFirst_RPC(bool amINotFirst_bl)
    {
        if (amINotFirst_bl)
        {
            isMyTurn_bl = false;
        }
        else
        {
            isMyTurn_bl = true;
        }
        isNowFirstPlayer_bl = true;
    }

    /// <summary>
    /// Marks this side ready and tells the opponent.
    /// </summary>
    void readyToStart()
    {
        amIStart_bl = true;
        photonView.RPC("sendReadyToStart_RPC", PhotonTargets.Others);
    }

    [RPC]
    void sendReadyToStart_RPC()
    {
        amOpStart_bl = true;
        isOpShowOk_bl = true;
    }

    /// <summary>
    /// Sent to All, so the master toggles its own turn through the same RPC as the opponent.
    /// </summary>
    void changeTurn_func()
    {
        photonView.RPC("turnChabge_RPC", PhotonTargets.All);
    }

    /// <summary>
    /// Swaps the turn and raises turnChanged_bl for Update.
    /// </summary>
    [RPC]
    void turnChabge_RPC()
    {
        if (!isMyTurn_bl)
        {
            isMyTurn_bl = true;
        }
        else
        {
            isMyTurn_bl = false;
        }
        turnChanged_bl = true;
    }
    /// <summary>
    /// Whole-second countdown driven by Invoke. While one is running this only resets the seconds;
    /// otherwise it starts ticking. myTimer(3) ticks at 1 s (3 to 2), 2 s (to 1) and 3 s (to 0),
    /// and the tick at 4 s sets isTimerEnd_bl.
    /// </summary>
    void myTimer(int seconds)
    {
        if (!isTimerEnd_bl)
        {
            timerSeconds_fl = seconds;
        }
        else
        {
            isTimerEnd_bl = false;
            timerSeconds_fl = seconds;
            timer();
        }
    }
    void discrSec_timer()
    {
        if (timerSeconds_fl > 0 && !isTimerEnd_bl)
        {
            timer();
            timerSeconds_fl = timerSeconds_fl - 1;
        }
        else
        {
            isTimerEnd_bl = true;
        }
    }
    void timer()
    {
        Invoke("discrSec_timer", 1f);
    }

    /// <summary>
    /// Category chooser for the attacker. It hides the main screen and sets the background to z -8
    /// while open. A tap stops the 8-second timer and requests that category. Categories are
    /// numbered from 1 because 0 asks for a random type.
    /// </summary>
    void drawChCateg_func()
    {
        showMainScreen_bl = false;
        fonPicture_go.transform.position = new Vector3(fonPicture_go.transform.position.x, fonPicture_go.transform.position.y, -8);
        GUI.skin = zatemn_skin;
        GUI.Box(allScreen_rect, GUIContent.none);
        GUI.DrawTexture(vybCategSvit_rect, perSvitCat_t2d);
        GUI.skin = nadp3_skin;
        GUI.contentColor = skNamPar_clr;
        GUI.skin.label.fontSize = (int)(timerFontSize_fl);
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.DrawTexture(vybCategTimer_rect, timerFon_t2d);
        GUI.Label(vybCategTimer_rect, timeToShow_int.ToString());


        GUI.skin = nadp5_skin;
        GUI.contentColor = Color.black;
        GUI.skin.label.fontSize = (int)(skNaTextSize_fl);
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.Label(vybCategMText_rect, vybCategMainText_str);
        GUI.skin = datagame_cl.butSkin_sk;
        GUI.skin.button.normal.background = oi;
        GUI.skin.button.active.background = vybCategFon_t2d;
        GUI.contentColor = Color.white;
        for (int katrain_int = 0; katrain_int < katCount_int; katrain_int++)
        {
            if (GUI.Button(vybCategCat_rect[katrain_int], GUIContent.none))
            {
                isMainTimerStart_bl = false;
                isShowKatCh_bl = false;
                showMainScreen_bl = true;
                fonPicture_go.transform.position = new Vector3(fonPicture_go.transform.position.x, fonPicture_go.transform.position.y, 0);
                getTypeOfQuestion(katrain_int + 1);
            }
        }
        GUI.skin = nadp2_skin;
        GUI.contentColor = Color.black;
        GUI.skin.label.fontSize = (int)(paramFontSize_fl);
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        // Labels are drawn after all buttons so they sit on top of them.
        for (int katrain_int = 0; katrain_int < katCount_int; katrain_int++)
        {
            GUI.Label(vybCategCat_rect[katrain_int], kategText_str[katrain_int]);
        }
    }

    /// <summary>
    /// Sends a question type to every client, including this one.
    /// </summary>
    void sendToOpQuestKat_func(int number)
    {
        photonView.RPC("sendQuestType_RPC", PhotonTargets.All, number);
    }


    /// <summary>
    /// Shows whose move it is; the attacker also gets the attack button. GUI.Button is evaluated
    /// before isAttackBlocked_bl, so the button still draws while blocked, but its click does
    /// nothing.
    /// </summary>
    void startTurn_func()
    {
        if (isMyTurn_bl)
        {
            GUI.skin = nadp5_skin;
            GUI.skin.label.fontSize = (int)(Mathf.Floor(atButTSize_fl));
            GUI.skin.label.alignment = TextAnchor.UpperCenter;
            GUI.contentColor = Color.black;
            GUI.Label(nadpBAt_rect, yourMove_str);
            GUI.skin = nadp2_skin;
            GUI.skin.label.fontSize = (int)(Mathf.Floor(skNaTextSize_fl));
            GUI.skin.label.alignment = TextAnchor.LowerCenter;
            GUI.contentColor = Color.black;
            GUI.Label(nadpSub1BAt_rect, yourMoveSub_str);
            GUI.skin = datagame_cl.butSkin_sk;
            GUI.skin.button.normal.background = attackBut_t2d;
            GUI.skin.button.active.background = hovFonAtBut_t2d;
            GUI.contentColor = Color.white;
            if (GUI.Button(attackBut_rect, GUIContent.none) && !isAttackBlocked_bl)
            {
                isMainTimerStart_bl = false;
                startAttack_func();

            }
            GUI.skin = nadp1_skin;
            GUI.skin.label.fontSize = (int)(Mathf.Floor(atButTSize_fl));
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.contentColor = Color.black;

            GUI.Label(attackBut_rect, attackButText_str);

        }
        else
        {
            GUI.skin = nadp5_skin;
            GUI.skin.label.fontSize = (int)(Mathf.Floor(atButTSize_fl));
            GUI.skin.label.alignment = TextAnchor.UpperCenter;
            GUI.contentColor = Color.black;
            GUI.Label(nadpBAt_rect, opMove_str);
            GUI.skin = nadp2_skin;
            GUI.skin.label.fontSize = (int)(Mathf.Floor(skNaTextSize_fl));
            GUI.skin.label.alignment = TextAnchor.LowerCenter;
            GUI.contentColor = Color.black;
            GUI.Label(nadpSub2BAt_rect, opMoveSub_str);

        }
        if (isPlayWithBot_bl && (!isMyTurn_bl) && weDontStartBotAttack_bl)
        {
            weDontStartBotAttack_bl = false;
        }

    }

    /// <summary>
    /// The bot's think time comes from global.botThinkTime_func for its level, and the coroutine is
    /// kept in botThinkTime_IE.
    /// </summary>
    void botMove_func()
    {
        float sec_fl = (float)(global.botThinkTime_func(8, botlevel_int, 1));
        botThinkTime_IE = botThinkAttack_IE(sec_fl);
        StartCoroutine(botThinkTime_IE);
    }
    /// <summary>
    /// Stops skill use and starts the attack on both clients.
    /// </summary>
    void startAttack_func()
    {

        canWeUseSpells_bl = false;
        photonView.RPC("startAttack_RPC", PhotonTargets.All);
    }
    /// <summary>
    /// Marks the attack as started and under way and closes the panel; Update runs attackFaza_func
    /// next.
    /// </summary>
    [RPC]
    void startAttack_RPC()
    {
        isAttackStart_bl = true;
        isAttackGoing_bl = true;
        closeSkPan_func();
    }
    /// <summary>
    /// Decides how the question type is set. When moveNumber_int is 1 before the increment, or
    /// isShowPrinudVybCat_bl is set, the attacker gets the 8-second chooser and the defender a
    /// waiting label. In bot games this happens only on the player's own turn. Otherwise the master
    /// draws a random type, so the first attack (count 0) is random and the second lets the
    /// attacker choose.
    /// </summary>
    void attackFaza_func()
    {
        if ((moveNumber_int == 1 || isShowPrinudVybCat_bl) && (!isPlayWithBot_bl || isMyTurn_bl))
        {
            if (isMyTurn_bl)
            {
                isShowKatCh_bl = true;
                whatTimeCalcPer_int = categChoiceTime_int;
                startTimePer_fl = Time.time;
                whatToHappend_int = 2;
                isMainTimerStart_bl = true; 
            }
            else
            {
                isShowCategOnSvit_bl = true;
                svitCategNadp_str = language_scr.additionalTxt_str[27];
            }
        }
        else
        {
            if (PhotonNetwork.isMasterClient)
            {
                getTypeOfQuestion(0);
            }
        }

        isShowPrinudVybCat_bl = false;
        moveNumber_int++;
    }

    /// <summary>
    /// Asks every client to restart the mini-game of the current type.
    /// </summary>
    void changeQuest_func()
    {
        photonView.RPC("newQuest_RPC", PhotonTargets.All, questType_int);
    }
    /// <summary>
    /// Restarts the mini-game of the given type on this client.
    /// </summary>
    [RPC]
    void newQuest_RPC(int game)
    {
        startTheGame_func(game);

    }

    /// <summary>
    /// Type 0 means a weighted random draw that discourages repeating the previous type; any other
    /// value is used as is. The type is set here and sent to the opponent, and both sides raise
    /// questKatRes_bl so each shows the category and starts the game.
    /// </summary>
    void getTypeOfQuestion(int type_int)
    {

        int qType = 0;
        if (type_int == 0)
        {
           qType= verVypVopr_func(questType_int);
        }
        else
        {
            qType = type_int;
        }
        questType_int = qType;
        questKatRes_bl = true;
        photonView.RPC("sendQuestType_RPC", PhotonTargets.Others, questType_int);
    }
    /// <summary>
    /// Adopts the sender's question type and triggers the category display.
    /// </summary>
    [RPC]
    void sendQuestType_RPC(int number)
    {
        questType_int = number;
        questKatRes_bl = true;
    }

    /// <summary>
    /// Weighted draw among five types from base weights 40, 20, 20, 10, 10. Normally the previous
    /// type's weight is halved and the removed half is shared evenly among the other four. After
    /// two equal draws in a row its weight drops to 0 and its whole base weight is shared. With
    /// previous type 1 that gives 20, 25, 25, 15, 15, or 0, 30, 30, 20, 20. With no previous type
    /// (0), the base weights are used.
    /// </summary>
    int verVypVopr_func(int prvopr)
    {
        int numb = 0;
        float secVer = 0f;
        vvvopr = new global.numbvers[5];
        if (doublePovtVopr_int >= 1)
        {
            vvvopr[prvopr - 1].vers = 0;
            secVer = vvvoprBase[prvopr - 1].vers / (vvvopr.Length - 1);
        }
        else
        {
            if (prvopr != 0)
            {
                vvvopr[prvopr - 1].vers = vvvoprBase[prvopr - 1].vers / 2;
                secVer = vvvopr[prvopr - 1].vers / (vvvopr.Length - 1);
            }
        }
        for (int i = 0; i < vvvopr.Length; i++)
        {
            vvvopr[i].number = vvvoprBase[i].number;
            if ((i + 1) != prvopr)
            {
                vvvopr[i].vers = vvvoprBase[i].vers + secVer;
            }
        }
        numb = global.getNumbByVer_func(vvvopr);
        if (numb == prvopr)
        {
            doublePovtVopr_int++;
        }
        else
        {
            doublePovtVopr_int = 0;
        }
        return numb;
    }

    /// <summary>
    /// Base weights for types 1 to 5 are 40, 20, 20, 10 and 10, summing to 100.
    /// </summary>
    void baseVoprRasp_func()
    {
        for (int i = 0; i < vvvoprBase.Length; i++)
        {
            vvvoprBase[i].number = i + 1;
            if (i == 0)
            {
                vvvoprBase[i].vers = 40;
            }
            if (i == 1)
            {
                vvvoprBase[i].vers = 20;
            }
            if (i == 2)
            {
                vvvoprBase[i].vers = 20;
            }
            if (i == 3)
            {
                vvvoprBase[i].vers = 10;
            }
            if (i == 4)
            {
                vvvoprBase[i].vers = 10;
            }
        }
    }
    /// <summary>
    /// Type numbers map to mini-games: 1 vargame, 2 datGame, 3 reactGame, 4 memGame, 5 qubeGame.
    /// Any other value starts nothing.
    /// </summary>
    void startTheGame_func(int qType)
    {
        if (qType == 1)
        {
            vargame.startTheGame_func();
        }
        if (qType == 2)
        {
            datGame.startTheGame_func();
        }
        if (qType == 3)
        {
            reactGame.startTheGame_func();
        }
        if (qType == 4)
        {
            memGame.startTheGame_func();
        }
        if (qType == 5)
        {
            qubeGame.startTheGame_func();
        }
    }

    /// <summary>
    /// Plays the round sound unless muted, shows the category name, and starts its mini-game after
    /// global.timeToShowAftFn_int seconds.
    /// </summary>
    void showCateg_func(int qtype)
    {
        if (!global.isSoundOff_bl)
        {
            startRaund_as.Play();
        }
        svitCategNadp_str = global.rasvNameOfCateg_func(qtype);
        isShowCategOnSvit_bl = true;
        StartCoroutine(delayShowCat(global.timeToShowAftFn_int));

    }
    void showCategGUI_func()
    {
        GUI.skin = nadp5_skin;
        GUI.skin.label.fontSize = (int)(atButTSize_fl);
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.contentColor = datagame_cl.answerColor_clr;
        GUI.Label(showCategOnSvit_rect, svitCategNadp_str);
    }

    void showWinnersDiscr_func()
    {
        GUI.skin = nadp5_skin;
        GUI.skin.label.fontSize = (int)(global.textSize3_fl);
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.contentColor = datagame_cl.answerColor_clr;
        GUI.Label(showFinResDiscr_rect, winnersDiscrARaund_str);
    }

    /// <summary>
    /// Hides the category label and starts the mini-game for questType_int.
    /// </summary>
    IEnumerator delayShowCat(float delay)
    {
        yield return new WaitForSeconds(delay);
        isShowCategOnSvit_bl = false;
        startTheGame_func(questType_int);
    }

    /// <summary>
    /// Clears the running flag of the mini-game for the given type.
    /// </summary>
    void stopTheGame_func(int qType)
    {
        if (qType == 1)
        {
            vargame_cl.isGameGoing_bl = false;
        }
        if (qType == 2)
        {
            datagame_cl.isGameGoing_bl = false;
        }
        if (qType == 3)
        {
            reactiongame_cl.isGameGoing_bl = false;
        }
        if (qType == 4)
        {
            memorygame_cl.isGameGoing_bl = false;
        }
        if (qType == 5)
        {
            qubegame_cl.isGameGoing_bl = false;
        }
    }

    /// <summary>
    /// Effective attack and shield multiply the base stat by this side's buster and the opponent's
    /// buster on it. Damage on a win is attack times one minus the other side's shield, times
    /// myNinDouble_fl for a ninja. Damage when the non-attacking side wins is scaled by a factor
    /// from the attacker's class: the wizard factor, the ninja multiplier, or 0.5 for a knight.
    /// Attack 40 against shield 0.25 deals 30, or 45 for a ninja, and a winning defender whose
    /// attacker is a knight deals 15.
    /// </summary>
    void calcMyAndOppAttacks_func()
    {
        float myAtack_fl = myAttack_fl * myAttackBuster_fl * opMyAttckBuster_fl;
        float opAtack_fl = opAttack_fl * opAttackBuster_fl * myOpAttackBuster_fl;
        float myShld_fl = myShield_fl * myShieldBuster_fl * opMyShieldBuster_fl;
        float opShld_fl = opShield_fl * opShieldBuster_fl * myOpShieldBuster_fl;
        if (myPersType_str == "ninja")
        {
            myAttackForce_fl = myNinDouble_fl * myAtack_fl * (1f - opShld_fl);
        }
        if (myPersType_str == "wizard" || myPersType_str == "knight")
        {
            myAttackForce_fl = myAtack_fl * (1f - opShld_fl);
        }
        if (opPersType_str == "ninja")
        {
            opAttackForce_fl = opMyNinDouble_fl * opAtack_fl * (1f - myShld_fl);
        }
        if (opPersType_str == "wizard" || opPersType_str == "knight")
        {
            opAttackForce_fl = opAtack_fl * (1f - myShld_fl);
        }
        if (opPersType_str == "wizard")
        {
            myCAttackForce_fl = myAtack_fl * (1f - opShld_fl) * myCAwizz_fl;
        }
        if (opPersType_str == "ninja")
        {
            myCAttackForce_fl = myAtack_fl * (1f - opShld_fl) * myNinDouble_fl;
        }
        if (opPersType_str == "knight")
        {
            myCAttackForce_fl = myAtack_fl * (1f - opShld_fl) * 0.5f;
        }
        if (myPersType_str == "wizard")
        {
            opCAttackForce_fl = opAtack_fl * (1f - myShld_fl) * opMyCAwizz_fl;
        }
        if (myPersType_str == "ninja")
        {
            opCAttackForce_fl = opAtack_fl * (1f - myShld_fl) * opMyNinDouble_fl;
        }
        if (myPersType_str == "knight")
        {
            opCAttackForce_fl = opAtack_fl * (1f - myShld_fl) * 0.5f;
        }
    }

    /// <summary>
    /// Places win and lose sprites above the warriors for outcome 1 (this client won) or 2, with
    /// small sideways offsets per class number. A draw (3) puts one sprite at the centre. It plays
    /// the matching sound unless muted and hides the arrows and round plate.
    /// </summary>
    void whoWon_func(int numb)
    {
        isArrowsShow_bl = false;
        myWinLosePict_GO = new GameObject("mywlp");
        opWinLosePict_GO = new GameObject("opwlp");
        myWinLosePict_GO.AddComponent<SpriteRenderer>();
        opWinLosePict_GO.AddComponent<SpriteRenderer>();
        isShowRaundPlask_bl = false;
        float accMy_fl = 0;
        float accOp_fl = 0;
        if (numb == 1)
        {
            if (!global.isSoundOff_bl)
            {
                winSound_as.Play();
            }
            myWinLosePict_GO.GetComponent<SpriteRenderer>().sprite = gameWiner_sprite;
            opWinLosePict_GO.GetComponent<SpriteRenderer>().sprite = gameLoser_sprite;
            myWinLosePict_GO.transform.localScale = chScale_func(gameWiner_sprite, 0.14f);
            opWinLosePict_GO.transform.localScale = chScale_func(gameLoser_sprite, 0.14f);
            if (global.warrNumberByName(myPersType_str) == 1)
            {
                accMy_fl = 0.01f;
            }
            if (global.warrNumberByName(myPersType_str) == 2)
            {
                accMy_fl = 0.0152f;
            }
            if (global.warrNumberByName(myPersType_str) == 3)
            {
                accMy_fl = 0.0300f;
            }
            if (global.warrNumberByName(opPersType_str) == 1)
            {
                accOp_fl = 0f;
            }
            if (global.warrNumberByName(opPersType_str) == 2)
            {
                accOp_fl = -0.0052f;
            }
            if (global.warrNumberByName(opPersType_str) == 3)
            {
                accOp_fl = -0.0271f;
            }
            myWinLosePict_GO.transform.position = chPos2_func(Screen.height * 0.0536f, (Screen.height * accMy_fl), -8);
            opWinLosePict_GO.transform.position = chPos3_func(Screen.height * 0.0544f, (Screen.height * accOp_fl), -8);
        }
        if (numb == 2)
        {
            if (!global.isSoundOff_bl)
            {
                loseSound_as.Play();
            }
            myWinLosePict_GO.GetComponent<SpriteRenderer>().sprite = gameLoser_sprite;
            opWinLosePict_GO.GetComponent<SpriteRenderer>().sprite = gameWiner_sprite;
            myWinLosePict_GO.transform.localScale = chScale_func(gameLoser_sprite, 0.14f);
            opWinLosePict_GO.transform.localScale = chScale_func(gameWiner_sprite, 0.14f);
            if (global.warrNumberByName(myPersType_str) == 1)
            {
                accOp_fl = 0.0058f;
            }
            if (global.warrNumberByName(myPersType_str) == 2)
            {
                accOp_fl = 0.01f;
            }
            if (global.warrNumberByName(myPersType_str) == 3)
            {
                accOp_fl = 0.025f;
            }
            if (global.warrNumberByName(opPersType_str) == 1)
            {
                accMy_fl = 0.0042f;
            }
            if (global.warrNumberByName(opPersType_str) == 2)
            {
                accMy_fl = -0.005f;
            }
            if (global.warrNumberByName(opPersType_str) == 3)
            {
                accMy_fl = -0.025f;
            }
            myWinLosePict_GO.transform.position = chPos2_func(Screen.height * 0.0544f, (Screen.height * accOp_fl), -8);
            opWinLosePict_GO.transform.position = chPos3_func(Screen.height * 0.0536f, (Screen.height * accMy_fl), -8);
        }
        if (numb == 3)
        {
            if (!global.isSoundOff_bl)
            {
                drawSound_as.Play();
            }
            drawPict_GO = new GameObject("drawpl");
            drawPict_GO.AddComponent<SpriteRenderer>();
            drawPict_GO.GetComponent<SpriteRenderer>().sprite = gameDraw_sprite;
            drawPict_GO.transform.localScale = chScale_func(gameDraw_sprite, 0.14f);
            drawPict_GO.transform.position = chPos_func(Screen.height * 0.07f, 0, -8);
        }
        if (numb == 1)
        {
            whoIsWinner_str = "I won!";
        }
        if (numb == 2)
        {
            whoIsWinner_str = "I Lost!";
        }
        if (numb == 3)
        {
            whoIsWinner_str = "Draw!";
        }
    }

    /// <summary>
    /// Starts the health delta animation. The delta is displayed health minus real health, rounded:
    /// shown 80 with real 65.4 gives 15, labelled '-15' on a red glow. A negative delta becomes '+'
    /// on a green glow.
    /// </summary>
    void showHealthDicr_func()
    {
        healtDicrFSize_fl = convScrSize_func(0.035f);
        lightScale_fl = 0.5f;
        healtDicr_col = new Color(1, 1, 1);
        myDicrHealthToShow_fl = (float)System.Math.Round((myHealthToShow_fl - myHealth_fl), 0);
        opDicrHealthToShow_fl = (float)System.Math.Round((opHealthToShow_fl - opHealth_fl), 0);
        if (myDicrHealthToShow_fl > 0)
        {
            myDicrHealthToShow_str = "-" + System.Math.Abs(myDicrHealthToShow_fl);
        }
        if (myDicrHealthToShow_fl < 0)
        {
            myDicrHealthToShow_str = "+" + System.Math.Abs(myDicrHealthToShow_fl);
        }
        if (opDicrHealthToShow_fl > 0)
        {
            opDicrHealthToShow_str = "-" + System.Math.Abs(opDicrHealthToShow_fl);
        }
        if (opDicrHealthToShow_fl < 0)
        {
            opDicrHealthToShow_str = "+" + System.Math.Abs(opDicrHealthToShow_fl);
        }
        myhealthDiscrText_rect = global.createRect_func(-0.234f, 0.3427f, 0.0776f, 0.0469f);
        Vector2 myHealthCentrPoint_vec = calcMiddlePoint_func(myhealthDiscrText_rect);
        myLightHealth_rect = new Rect((myHealthCentrPoint_vec.x) - Screen.height * 0.1495f * lightScale_fl * 0.5f, (myHealthCentrPoint_vec.y) - Screen.height * 0.0969f * lightScale_fl * 0.5f, Screen.height * 0.1495f * lightScale_fl, Screen.height * 0.0969f * lightScale_fl);
        ophealthDiscrText_rect = global.createRect_func(0.0448f, 0.3427f, 0.0776f, 0.0469f);
        Vector2 opHealthCentrPoint_vec = calcMiddlePoint_func(ophealthDiscrText_rect);
        opLightHealth_rect = new Rect((opHealthCentrPoint_vec.x) - Screen.height * 0.1495f * lightScale_fl * 0.5f, (opHealthCentrPoint_vec.y) - Screen.height * 0.0969f * lightScale_fl * 0.5f, Screen.height * 0.1495f * lightScale_fl, Screen.height * 0.0969f * lightScale_fl);
        startHealthAnim_bl = true;
    }
    /// <summary>
    /// Centre point of a rect, used to anchor the health glows.
    /// </summary>
    Vector2 calcMiddlePoint_func(Rect textRect)
    {
        Vector2 centrPoint_vec;
        centrPoint_vec.x = textRect.x + (textRect.width * 0.5f);
        centrPoint_vec.y = textRect.y + (textRect.height * 0.5f);
        return centrPoint_vec;
    }
    /// <summary>
    /// Caps health at its starting value, so healing never shows above the maximum. A side's glow
    /// and delta are drawn only while its real health differs from the displayed value.
    /// </summary>
    void drawHealthAnim_func()
    {
        if (myHealth_fl > myInintHealth_fl)
        {
            myHealth_fl = myInintHealth_fl;
        }
        if (opHealth_fl > opInitHealth_fl)
        {
            opHealth_fl = opInitHealth_fl;
        }
        if (myHealth_fl != myHealthToShow_fl)
        {
            GUI.color = healtDicr_col;
            if (myDicrHealthToShow_fl > 0)
            {
                GUI.DrawTexture(myLightHealth_rect, lightHealthRed_t2d);
            }
            else
            {
                GUI.DrawTexture(myLightHealth_rect, lightHealthGreen_t2d);
            }
            GUI.color = Color.white;
            GUI.skin = nadp6_skin;
            GUI.skin.label.fontSize = (int)(Mathf.Floor(healtDicrFSize_fl));
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.contentColor = healtDicr_col;

            GUI.Label(myhealthDiscrText_rect, myDicrHealthToShow_str);
        }
        if (opHealth_fl != opHealthToShow_fl)
        {
            GUI.color = healtDicr_col;
            if (opDicrHealthToShow_fl > 0)
            {
                GUI.DrawTexture(opLightHealth_rect, lightHealthRed_t2d);
            }
            else
            {
                GUI.DrawTexture(opLightHealth_rect, lightHealthGreen_t2d);
            }
            GUI.color = Color.white;

            GUI.skin = nadp6_skin;
            GUI.skin.label.fontSize = (int)(Mathf.Floor(healtDicrFSize_fl));
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.contentColor = healtDicr_col;
            GUI.Label(ophealthDiscrText_rect, opDicrHealthToShow_str);
        }
    }
    /// <summary>
    /// Applies the round's damage. On a draw, the master removes 2 to 4.9 percent of each side's
    /// starting health and sends the fractions. Otherwise the loser of the mini-game takes the
    /// winner's damage, and raundUroun_fl keeps that amount for specSkillsEnd_func. It ends by
    /// marking this side ready for the after stage.
    /// </summary>
    void calcResults_func()
    {
        calcMyAndOppAttacks_func();
        // Coin flip for the wizard's extra hit; each client rolls its own, but only the master's
        // counts.
        int d = global.random2.Next(0, 2);

        if (whoIsWinner_int == 3)
        {
            if (PhotonNetwork.isMasterClient)
            {
                // Next(20, 50) returns 20 to 49, so 0.020 to 0.049 of starting health; with 200
                // health, 0.035 removes 7. The fractions are sent swapped so the other client
                // applies each to the matching side.
                float myp_fl = global.random2.Next(20, 50) * 0.001f;
                float opp_fl = global.random2.Next(20, 50) * 0.001f;
                myHealth_fl = myHealth_fl - (myInintHealth_fl * myp_fl);
                opHealth_fl = opHealth_fl - (opInitHealth_fl * opp_fl);
                sentDrawHealthDicr_func(opp_fl, myp_fl);
            }
        }
        else
        {
            if (isMyTurn_bl && whoIsWinner_int == 1)
            {
                opHealth_fl = opHealth_fl - myAttackForce_fl;
                raundUroun_fl = myAttackForce_fl;
            }
            if (isMyTurn_bl && whoIsWinner_int == 2)
            {
                myHealth_fl = myHealth_fl - opCAttackForce_fl;
                raundUroun_fl = opCAttackForce_fl;
                // When a wizard attacker loses and the master's flip is 0, the defender takes 1.65
                // times the wizard's base attack through the base shield; attack 40 and shield
                // 0.25 give 49.5. The other client applies the same hit through wizzWork_RPC.
                if (myPersType_str == "wizard")
                {
                    if (d == 0)
                    {
                        if (PhotonNetwork.isMasterClient)
                        {
                            opHealth_fl = opHealth_fl - 1.65f * (myAttack_fl * (1f - opShield_fl));
                            winnersDiscrARaund_str = winnersDiscrARaund_str + language_scr.additionalTxt_str[39];
                            wizzFuncWork_func(true);
                        }

                    }


                }
            }
            if (!isMyTurn_bl && whoIsWinner_int == 2)
            {
                myHealth_fl = myHealth_fl - opAttackForce_fl;
                raundUroun_fl = opAttackForce_fl;
            }
            if (!isMyTurn_bl && whoIsWinner_int == 1)
            {
                opHealth_fl = opHealth_fl - myCAttackForce_fl;
                raundUroun_fl = myCAttackForce_fl;
                if (opPersType_str == "wizard")
                {
                    if (d == 0)
                    {
                        if (PhotonNetwork.isMasterClient)
                        {
                            myHealth_fl = myHealth_fl - 1.65f * (opAttack_fl * (1f - myShield_fl));
                            winnersDiscrARaund_str = winnersDiscrARaund_str + language_scr.additionalTxt_str[39];
                            wizzFuncWork_func(false);
                        }
                    }

                }
            }

        }
        iReadyForAfterBoost_bl = true;
        sendFinCalcResult_func();
    }

    /// <summary>
    /// Tells the other client about the wizard's extra hit.
    /// </summary>
    void wizzFuncWork_func(bool ismy)
    {
        photonView.RPC("wizzWork_RPC", PhotonTargets.Others, ismy);
    }
    /// <summary>
    /// A true value means the master's wizard hit this client. A false value means this client's
    /// wizard hit the master.
    /// </summary>
    [RPC]
    void wizzWork_RPC(bool ismy)
    {
        if (ismy)
        {
            myHealth_fl = myHealth_fl - 1.65f * (opAttack_fl * (1f - myShield_fl));
        }
        else
        {
            opHealth_fl = opHealth_fl - 1.65f * (myAttack_fl * (1f - opShield_fl));
        }
        winnersDiscrARaund_str = winnersDiscrARaund_str + language_scr.additionalTxt_str[39];
    }

    /// <summary>
    /// Sends the draw fractions, already swapped for the receiver.
    /// </summary>
    void sentDrawHealthDicr_func(float myDicr, float opDicr)
    {
        photonView.RPC("drawHealthDicr_RPC", PhotonTargets.Others, myDicr, opDicr);
    }
    /// <summary>
    /// Subtracts the received fractions of starting health from each side.
    /// </summary>
    [RPC]
    void drawHealthDicr_RPC(float my, float op)
    {
        myHealth_fl = myHealth_fl - (myInintHealth_fl * my);
        opHealth_fl = opHealth_fl - (opInitHealth_fl * op);
    }

    /// <summary>
    /// Tells the opponent that this side finished the damage step.
    /// </summary>
    void sendFinCalcResult_func()
    {
        photonView.RPC("sendFCR_RPC", PhotonTargets.Others);
    }

    [RPC]
    void sendFCR_RPC()
    {
        opReadyForAfterBoost_bl = true;
    }

    /// <summary>
    /// Sets the game result. Own health at or below 0 is a loss and the opponent's is a win; if
    /// both reach 0, the win check runs second and decides. After the last round the higher health
    /// fraction wins: 50 of 200 (0.25) against 30 of 100 (0.3) is a loss with reason 6. Equal
    /// fractions set no result here.
    /// </summary>
    void checkEndGame_func()
    {
        if (myHealth_fl <= 0)
        {
            isGameEnd_bl = true;
            whoIsGameWinner_int = 2;
            finGameType1_int = 2;
            finGameType2_int = 4;
        }
        if (opHealth_fl <= 0)
        {
            isGameEnd_bl = true;
            whoIsGameWinner_int = 1;
            finGameType1_int = 1;
            finGameType2_int = 3;

        }
        if (moveNumber_int >= global.gameRounds_int)
        {
            if ((myHealth_fl / myInintHealth_fl) > (opHealth_fl / opInitHealth_fl))
            {
                isGameEnd_bl = true;
                whoIsGameWinner_int = 1;
                finGameType1_int = 1;
                finGameType2_int = 5;

            }
            else if ((opHealth_fl / opInitHealth_fl) > (myHealth_fl / myInintHealth_fl))
            {
                isGameEnd_bl = true;
                whoIsGameWinner_int = 2;
                finGameType1_int = 2;
                finGameType2_int = 6;
            }
        }

    }
    /// <summary>
    /// Ends the match. It clears the published properties, hands results to finscreen_scr to
    /// compute ratings, and shows the final plate. In network games the master writes results to
    /// the database while the opponent's properties are still present; otherwise this client only
    /// waits five seconds and loads the final scene.
    /// </summary>
    void finishGame_func()
    {
        isWeFinish_bl = true;
        infoToShare_htable = new ExitGames.Client.Photon.Hashtable() {
	        {"name",null},
            {"ratio",null},
            {"attack",null},
            {"shield",null},
            {"health",null},
            {"type",null},
            {"league",null},
            {"country", null}			
        };
        PhotonNetwork.player.SetCustomProperties(infoToShare_htable);
        finscreen_scr.startMe_func();
        finscreen_scr.whoIsWinner_int = whoIsGameWinner_int;
        finscreen_scr.myRatio_fl = myRatio_int;
        finscreen_scr.opRatio_fl = opRatio_int;
        finscreen_scr.myGameCount_fl = global.userGameCount_int + 1;
        finscreen_scr.opGameCount_fl = opGameCount_int + 1;
        finscreen_scr.offlineMode_bl = false;
        createFinSvit_func(finGameType1_int, finGameType2_int);
        finscreen_scr.ratioCalc_func();
        if (whoIsGameWinner_int == 2)
        {
            finscreen_scr.takeUmnPhraze_func();
        }
        if (!isPlayWithBot_bl)
        {
            if (PhotonNetwork.isMasterClient && players.Length > 1 && players[1].allProperties.Count == 9)
            {
                recInBdAfterGame_func();
            }
            else StartCoroutine(FinishDelay(5f));
        }
        else
        {
            recInBdAfterGame_func();
        }


    }

    /// <summary>
    /// Shuts down on-screen activity after an opponent disconnect: clears texts and screens, stops
    /// the clock, ends the mini-game flag and closes the panel.
    /// </summary>
    void closeAllThinks_func()
    {
        gamefunctions.isShow_bl = false;
        winnersDiscrARaund_str = string.Empty;
        global.soundClockTurnOn_bl = false;
        gamefunctions.clearScreen_func();
        clock_as.Stop();
        isMiniGameGoing_bl = false;
        closeSkPan_func();
    }

    /// <summary>
    /// Loads the final scene after the delay.
    /// </summary>
    IEnumerator FinishDelay(float delay)
    {
        yield return new WaitForSeconds(delay);
        Application.LoadLevel("finGame_sc");
    }

    /// <summary>
    /// Writes the outcome for both players. It lowers outfit and skill counters, deletes rows that
    /// reach zero, updates rating, league and game counts, and credits the winner's win and coins.
    /// Then it writes the log and statistics. Every command opens and closes the shared connection,
    /// and a command that throws is passed over while the rest still run.
    /// </summary>
    void recInBdAfterGame_func()
    {
        System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(global.usersDBconn_str);
        // Own outfit counters are set from the values read at menu time minus one; the opponent's
        // are decremented in the database itself.
        for (int i = 0; i < MainMenu_scr.wepIndexes_int.Length; i++)
        {
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(@"UPDATE userscloses_table SET gamestobroke = @gtb WHERE playerid = @pid AND wepindex = @wepindex", connection);
            command.Parameters.Add(new System.Data.SqlClient.SqlParameter("@gtb", System.Data.SqlDbType.Int));
            command.Parameters["@gtb"].Value = MainMenu_scr.gamesToBroke_int[i] - 1;
            command.Parameters.AddWithValue("@pid", global.userId_int);
            command.Parameters.AddWithValue("@wepindex", MainMenu_scr.wepIndexes_int[i].ToString());
            try
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            catch
            {
            }
            finally
            {
                connection.Close();
            }

        }
        for (int i = 0; i < opNameClosInd_int.Length; i++)
        {
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(@"UPDATE userscloses_table SET gamestobroke = gamestobroke - 1 WHERE playerid = @pid AND wepindex = @wepindex", connection);
            command.Parameters.AddWithValue("@pid", opId_int);
            command.Parameters.AddWithValue("@wepindex", opNameClosInd_int[i].ToString());
            try
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            catch
            {
            }
            finally
            {
                connection.Close();
            }

        }
        // Removes rows whose counter has reached zero or below, for both players.
        System.Data.SqlClient.SqlCommand command2 = new System.Data.SqlClient.SqlCommand(@"DELETE FROM userscloses_table WHERE playerid = @pid AND gamestobroke <= 0", connection);
        command2.Parameters.AddWithValue("@pid", global.userId_int);
        System.Data.SqlClient.SqlCommand command3 = new System.Data.SqlClient.SqlCommand(@"DELETE FROM userscloses_table WHERE playerid = @pid AND gamestobroke <= 0", connection);
        command3.Parameters.AddWithValue("@pid", opId_int);
        try
        {
            connection.Open();
            command2.ExecuteNonQuery();
            command3.ExecuteNonQuery();
        }
        catch
        {
        }
        finally
        {
            connection.Close();
        }
        // For used skills, the own amount becomes the menu-time amount minus one;
        // MainMenu_scr.skillAmount_int shares indices with mySkill_s. The opponent's amount is
        // decremented in the database.
        for (int i = 0; i < mySkill_s.Length; i++)
        {
            if (mySkill_s[i].isSkillUsed_bl)
            {
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(@"UPDATE usersstuffs_table SET skillamount = @skam WHERE playerid = @pid AND skillindex = @skillindex", connection);
                command.Parameters.Add(new System.Data.SqlClient.SqlParameter("@skam", System.Data.SqlDbType.Int));
                command.Parameters["@skam"].Value = MainMenu_scr.skillAmount_int[i] - 1;
                command.Parameters.AddWithValue("@pid", global.userId_int);
                command.Parameters.AddWithValue("@skillindex", mySkill_s[i].skillIndex_int.ToString());
                try
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                }
                catch
                {
                }
                finally
                {
                    connection.Close();
                }
            }

        }
        for (int i = 0; i < opSkills_s.Length; i++)
        {
            if (opSkills_s[i].isSkillUsed_bl)
            {
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(@"UPDATE usersstuffs_table SET skillamount = skillamount - 1 WHERE playerid = @pid AND skillindex = @skillindex", connection);
                command.Parameters.AddWithValue("@pid", opId_int);
                command.Parameters.AddWithValue("@skillindex", opSkills_s[i].skillIndex_int.ToString());
                try
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                }
                catch
                {
                }
                finally
                {
                    connection.Close();
                }
            }

        }
        System.Data.SqlClient.SqlCommand command4 = new System.Data.SqlClient.SqlCommand(@"DELETE FROM usersstuffs_table WHERE playerid = @pid AND skillamount <= 0", connection);
        command4.Parameters.AddWithValue("@pid", global.userId_int);
        System.Data.SqlClient.SqlCommand command5 = new System.Data.SqlClient.SqlCommand(@"DELETE FROM usersstuffs_table WHERE playerid = @pid AND skillamount <= 0", connection);
        command5.Parameters.AddWithValue("@pid", opId_int);
        try
        {
            connection.Open();
            command4.ExecuteNonQuery();
            command5.ExecuteNonQuery();
        }
        catch
        {
        }
        finally
        {
            connection.Close();
        }
        System.Data.SqlClient.SqlCommand command6;
        System.Data.SqlClient.SqlCommand command7;
        // whoIsWinner_int 2 means this client lost, so the opponent gets the win and the coins;
        // otherwise this client does. Ratings come from finscreen_scr after ratioCalc_func.
        if (finscreen_scr.whoIsWinner_int == 2)
        {
            command6 = new System.Data.SqlClient.SqlCommand(@"UPDATE users_table SET ratio = @rat, gamecount = gamecount + 1, league = @league WHERE id = @id", connection);
            command6.Parameters.AddWithValue("@league", finscreen_scr.myNewLeague_int);
            command6.Parameters.AddWithValue("@id", global.userId_int.ToString());

            command7 = new System.Data.SqlClient.SqlCommand(@"UPDATE users_table SET ratio = @rat, gamecount = gamecount + 1, gamewon = gamewon + 1, league = @league ,dragcoins = dragcoins + @coins WHERE id = @id", connection);
            command7.Parameters.AddWithValue("@league", finscreen_scr.opNewLeague_int);
            command7.Parameters.AddWithValue("@coins", priceCoin_int);
            command7.Parameters.AddWithValue("@id", opId_int.ToString());
        }
        else
        {
            command6 = new System.Data.SqlClient.SqlCommand(@"UPDATE users_table SET ratio = @rat, gamecount = gamecount + 1, gamewon = gamewon + 1, league = @league ,dragcoins = dragcoins + @coins WHERE id = @id", connection);
            command6.Parameters.AddWithValue("@league", finscreen_scr.myNewLeague_int);
            command6.Parameters.AddWithValue("@coins", priceCoin_int);
            command6.Parameters.AddWithValue("@id", global.userId_int.ToString());
            command7 = new System.Data.SqlClient.SqlCommand(@"UPDATE users_table SET ratio = @rat, gamecount = gamecount + 1, league = @league WHERE id = @id", connection);
            command7.Parameters.AddWithValue("@league", finscreen_scr.opNewLeague_int);
            command7.Parameters.AddWithValue("@id", opId_int.ToString());
        }
        command6.Parameters.Add(new System.Data.SqlClient.SqlParameter("@rat", System.Data.SqlDbType.Int));
        command6.Parameters["@rat"].Value = finscreen_scr.myRoundRatio_dc;
        command7.Parameters.Add(new System.Data.SqlClient.SqlParameter("@rat", System.Data.SqlDbType.Int));
        command7.Parameters["@rat"].Value = finscreen_scr.opRoundRatio_dc;
        try
        {
            connection.Open();
            command6.ExecuteNonQuery();
            command7.ExecuteNonQuery();
        }
        catch
        {
        }
        finally
        {
            connection.Close();
        }
        string whoIsName_str;
        if (whoIsGameWinner_int == 1)
        {
            whoIsName_str = myName_str;
        }
        else
        {
            whoIsName_str = opName_str;
        }
        // The log records rounds as moveNumber_int + 1 and the winner's name.
        writeGameFinInLogs_func(isDiscon_int, moveNumber_int + 1, whoIsName_str);
        recordStat_func();
        StartCoroutine(FinishDelay(5f));
    }

    /// <summary>
    /// Records the class pairing and whether this client won, then each used skill with the other
    /// side's class and whether its owner won.
    /// </summary>
    void recordStat_func()
    {
        int war1 = global.warrNumberByName(myPersType_str);
        int war2 = global.warrNumberByName(opPersType_str);
        bool firPl;
        if (whoIsGameWinner_int == 1)
        {
            firPl = true;
        }
        else
        {
            firPl = false;
        }
        saveStat_da.wartype1_int = war1;
        saveStat_da.wartype2_int = war2;
        saveStat_da.isFirstWin_bl = firPl;
        saveStat_da.writeAllData();
        for (int i = 0; i < mySkill_s.Length; i++)
        {
            if (mySkill_s[i].isSkillUsed_bl)
            {
                saveStat_da.writeSkillWork_func(mySkill_s[i].skillIndex_int,war2,firPl);
            }
        }
        for (int i = 0; i < opSkills_s.Length; i++)
        {
            if (opSkills_s[i].isSkillUsed_bl)
            {
                saveStat_da.writeSkillWork_func(opSkills_s[i].skillIndex_int, war1, !firPl);
            }
        }
    }

    /// <summary>
    /// The opponent left. This acts only before finishing, with distinct names and once opponent
    /// data is known. If health already decides the match, it finishes normally; otherwise this
    /// client wins with reason 7 and the log marks a disconnect.
    /// </summary>
    void OnPhotonPlayerDisconnected()
    {
        if (!isWeFinish_bl)
        {
            if (!(opName_str == myName_str))
            {
                if (weCanMakeDis_bl)
                {
                    checkEndGame_func();
                    if (isGameEnd_bl)
                    {
                        Debug.Log("d");
                        finishGame_func();
                    }
                    else
                    {
                        isDiscon_int = 1;
                        isGameEnd_bl = true;
                        closeAllThinks_func();
                        whoIsGameWinner_int = 1;
                        finGameType1_int = 1;
                        finGameType2_int = 7;
                        finishGame_func();
                    }
                }
            }
        }
    }

    /// <summary>
    /// This client lost its connection. The same checks apply, but with no decided result it is a
    /// loss with reason 8.
    /// </summary>
    void OnDisconnectedFromPhoton()
    {
        if (!isWeFinish_bl)
        {
            if (!(opName_str == myName_str))
            {
                if (weCanMakeDis_bl)
                {
                    checkEndGame_func();
                    if (isGameEnd_bl)
                    {
                        finishGame_func();
                    }
                    else
                    {
                        isGameEnd_bl = true;
                        whoIsGameWinner_int = 2;
                        finGameType1_int = 2;
                        finGameType2_int = 8;
                        finishGame_func();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Going to the background tells the opponent and quits the application; returning tells the
    /// opponent it resumed.
    /// </summary>
    public void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            photonView.RPC("sendIAmPause_RPC", PhotonTargets.Others);
            Application.Quit();
        }
        if (!paused)
        {
            photonView.RPC("sendIAmNotPause_RPC", PhotonTargets.Others);
        }
    }

    [RPC]
    void sendIAmPause_RPC()
    {
        Debug.Log("Op on pause");
    }

    /// <summary>
    /// The opponent resumed: clears isOpPaused_bl and logs it.
    /// </summary>
    [RPC]
    void sendIAmNotPause_RPC()
    {
        isOpPaused_bl = false;
        Debug.Log("Op NOOOO pause");
    }

    /// <summary>
    /// Draws 40-pixel icons of active skills at a fifth of the screen height, own skills from the
    /// left edge and the opponent's from the right.
    /// </summary>
    void showActiveSkills()
    {
        int xx = 0;
        int op = 0;
        for (int i = 0; i < mySkill_s.Length; i++)
        {
            if (mySkill_s[i].isSkillActive_bl)
            {
                GUI.DrawTexture(new Rect(xx * 40, Screen.height / 5, 40, 40), mySkills_texture[i]);
                xx = xx + 1;
            }
        }
        for (int i = 0; i < opSkills_s.Length; i++)
        {
            if (opSkills_s[i].isSkillActive_bl)
            {
                GUI.DrawTexture(new Rect(Screen.width - 40 * (1 + op), Screen.height / 5, 40, 40), opSkills_texture[i]);
                op = op + 1;
            }
        }
    }

    /// <summary>
    /// Sets startDelay, then clears showSk_bl after the delay.
    /// </summary>
    IEnumerator StartDelay(float delay)
    {
        startDelay = true;
        yield return new WaitForSeconds(delay);
        showSk_bl = false;
    }

    /// <summary>
    /// Sends this client's busters, its turn-change flag and isprinud, then marks itself ready for
    /// the boost stage.
    /// </summary>
    void sendToOpMySkillBusters_func(bool isprinud_bl)
    {
        photonView.RPC("sendSkillBusters_RPC", PhotonTargets.Others, myAttackBuster_fl, myShieldBuster_fl, myOpAttackBuster_fl, myOpShieldBuster_fl, myHealthBuster_fl, myOpHealtheBuster_fl, myCAwizz_fl, myNinDouble_fl, isMyTurnChange_bl, myUronBuster_fl, isprinud_bl);
        iReadyForBoost_bl = true;
    }

    /// <summary>
    /// Stores the values under the op names. The sender's own busters become opAttackBuster_fl and
    /// its peers, and what its skills do to this side becomes opMyAttckBuster_fl and its peers.
    /// With isprinud true, this side is also marked ready, so neither side waits.
    /// </summary>
    [RPC]
    void sendSkillBusters_RPC(float opAttackB_fl, float opShieldB_fl, float opMyAttackB_fl, float opMyShieldB_fl, float opHealthB_fl, float opMyHealthB_fl, float caWizz_fl, float ninDouble_fl, bool isTChB_bl, float uronB_fl, bool isprinud)
    {
        opMyAttckBuster_fl = opMyAttackB_fl;
        opMyShieldBuster_fl = opMyShieldB_fl;
        opAttackBuster_fl = opAttackB_fl;
        opShieldBuster_fl = opShieldB_fl;
        opHealthBuster_fl = opHealthB_fl;
        opMyHealthBuster_fl = opMyHealthB_fl;
        opUronBuster_fl = uronB_fl;
        isOpTurnChange_bl = isTChB_bl;
        opMyCAwizz_fl = caWizz_fl;
        opMyNinDouble_fl = ninDouble_fl;
        opReadyForBoost_bl = true;
        if (isprinud)
        {
            iReadyForBoost_bl = true;
        }
    }

    /// <summary>
    /// Runs the before-effects of active skills marked isUseBefore_bl, which can freeze skills, and
    /// sends the frozen state after each one. It then sends myBusterFrozen_bl, which marks this
    /// side ready for the pre-boost stage.
    /// </summary>
    void checkSkillsBefore_func()
    {
        hl = string.Empty;
        for (int i = 0; i < mySkill_s.Length; i++)
        {
            if (mySkill_s[i].isSkillActive_bl && mySkill_s[i].isUseBefore_bl)
            {
                mySkill_s[i].specSkillBefore_func();
                sendFrozeYourSkills_func(skillsIsFrozen_bl);
            }
        }
        sendToOpMyBeforeSkillBusters_func();
    }
    /// <summary>
    /// Sends the frozen-buster flag and marks this side ready for stage 1.
    /// </summary>
    void sendToOpMyBeforeSkillBusters_func()
    {
        photonView.RPC("sendPreSkillBusters_RPC", PhotonTargets.Others, myBusterFrozen_bl);
        iReadyForPreBoost_bl = true;
    }

    /// <summary>
    /// Stores the opponent's frozen flag and marks them ready for stage 1.
    /// </summary>
    [RPC]
    void sendPreSkillBusters_RPC(bool frozenB_bl)
    {
        opBusterFrozen_bl = frozenB_bl;
        opReadyForPreBoost_bl = true;
    }

    /// <summary>
    /// Sends skillsIsFrozen_bl to the opponent.
    /// </summary>
    void sendFrozeYourSkills_func(bool isFroze)
    {
        photonView.RPC("sendFrozSkills_RPC", PhotonTargets.Others, skillsIsFrozen_bl);
    }

    /// <summary>
    /// Adopts the sender's frozen state for this client's skills, and hl collects a text trail of
    /// the values received.
    /// </summary>
    [RPC]
    void sendFrozSkills_RPC(bool frozenB_bl)
    {
        skillsIsFrozen_bl = frozenB_bl;
        hl = hl + skillsIsFrozen_bl.ToString();
    }

    /// <summary>
    /// Runs after-effects of active skills marked isUseAfter_bl, using the same winner and role
    /// matching as checkSkillsWork_func.
    /// </summary>
    void checkSkillsAfter_func(int whoIsWinner_int, bool ismyTurn_bl)
    {
        int myAppereance_int;
        if (ismyTurn_bl)
        {
            myAppereance_int = 1;
        }
        else
        {
            myAppereance_int = 2;
        }
        for (int i = 0; i < mySkill_s.Length; i++)
        {
            if (mySkill_s[i].isSkillActive_bl && mySkill_s[i].isUseAfter_bl)
            {
                if (mySkill_s[i].whenItWork_st.isWinner == whoIsWinner_int || mySkill_s[i].whenItWork_st.isWinner == 0)
                {
                    if (mySkill_s[i].whenItWork_st.isAttack == myAppereance_int || mySkill_s[i].whenItWork_st.isAttack == 0)
                    {
                        mySkill_s[i].specSkillAfter_func();
                        isMyskillActive_bl = true;
                        workSkillNumber_int = i;
                        showSk_bl = true;
                        startDelay = false;

                    }
                }
            }
        }
    }

    /// <summary>
    /// Sends the after-health busters and marks this side ready for stage 4.
    /// </summary>
    void sendToOpMySkillsAfter_func()
    {
        photonView.RPC("sendAfterSkillBusters_RPC", PhotonTargets.Others, myAfterHealthBuster_fl, myOpAfterHealtheBust_fl);
        iFinishcalc_bl = true;
    }

    /// <summary>
    /// Stores the opponent's after-health busters and marks them ready for stage 4.
    /// </summary>
    [RPC]
    void sendAfterSkillBusters_RPC(float opHealthB_fl, float opMyHealthB_fl)
    {
        opAfterHaelthBuster_fl = opHealthB_fl;
        opMyAfterHealthBust_fl = opMyHealthB_fl;
        opFinishCalac_bl = true;
    }

    /// <summary>
    /// Makes every skill except index 360002 usable again and restores its full duration.
    /// </summary>
    void activeAllSkills_func()
    {
        for (int i = 0; i < mySkill_s.Length; i++)
        {
            if (mySkill_s[i].skillIndex_int != 360002)
            {
                mySkill_s[i].isSkillUsed_bl = false;
                mySkill_s[i].moveCountAct_int = mySkill_s[i].permMoveCountAct_int;
            }
        }
    }
    /// <summary>
    /// End-of-round tick. The shared cooldown drops by one, but not below zero. Unfrozen active
    /// skills lose a move and run their per-move effect; at zero they clear lasting effects and
    /// leave the list after three seconds. While frozen, only skill 230001 counts down, and its
    /// expiry unfreezes skills on both clients. Each skill's count and the cooldown are sent on
    /// every pass of the loop.
    /// </summary>
    void dicrSkillActiveMoves_func()
    {
        if (myCoolDawn_int > 0)
        {
            myCoolDawn_int = myCoolDawn_int - 1;
        }
        for (int i = 0; i < mySkill_s.Length; i++)
        {
            if (mySkill_s[i].isSkillActive_bl)
            {
                if (!myBusterFrozen_bl && !opBusterFrozen_bl)
                {
                    mySkill_s[i].moveCountAct_int = mySkill_s[i].moveCountAct_int - 1;
                    mySkill_s[i].workSkill_func();
                    if (mySkill_s[i].moveCountAct_int <= 0)
                    {
                        mySkill_s[i].clearPermEff_func();
                        mySkill_s[i].isSkillActive_bl = false;
                        StartCoroutine(deleteSkill_delay(3f, i));
                    }
                }
                else
                {
                    if (mySkill_s[i].skillIndex_int == 230001)
                    {
                        mySkill_s[i].moveCountAct_int = mySkill_s[i].moveCountAct_int - 1;
                        if (mySkill_s[i].moveCountAct_int <= 0)
                        {
                            skillsIsFrozen_bl = false;
                            sendFrozeYourSkills_func(skillsIsFrozen_bl);
                            mySkill_s[i].isSkillActive_bl = false;
                            StartCoroutine(deleteSkill_delay(3f, i));
                        }
                    }
                }
            }
            sendToOpSkMoveCount_func(i, mySkill_s[i].moveCountAct_int, mySkill_s[i].naberSkillCount_int, isDeviderWork_bl);
            sentCoolDawnMoves_func(myCoolDawn_int);
        }
    }
    void sendToOpSkMoveCount_func(int number, int mCount, int naberCount, bool isTimeDeviderWork)
    {
        photonView.RPC("changeMoveCountWorkSkill_RPC", PhotonTargets.Others, number, mCount, naberCount, isTimeDeviderWork);
    }

    /// <summary>
    /// Updates the opponent's skill durations and their time-divider flag.
    /// </summary>
    [RPC]
    void changeMoveCountWorkSkill_RPC(int sknumb, int mCount, int naberC, bool opTimeDevW)
    {
        opSkills_s[sknumb].moveCountAct_int = mCount;
        opSkills_s[sknumb].naberSkillCount_int = naberC;
        isOpDeviderWord_bl = opTimeDevW;
    }

    /// <summary>
    /// After the delay, removes the skill from the ongoing list on both clients.
    /// </summary>
    IEnumerator deleteSkill_delay(float delay, int nmb)
    {
        yield return new WaitForSeconds(delay);
        skillWorkShow.deleteWorkSkill_func(true, nmb);
        sendDeketeSkill_func(nmb);
    }
    /// <summary>
    /// Per-round reset: multipliers to 1, flat health values to 0, ninja multiplier to 1.5, outcome
    /// to 4. A time divider whose Work flag is set keeps its value through one reset, since only
    /// the flag is cleared; the next reset returns it to 1.
    /// </summary>
    void nullBusters_func()
    {
        whoIsWinner_int = 4;
        myAttackBuster_fl = 1f;
        myShieldBuster_fl = 1f;
        myHealthBuster_fl = 0f;
        opAttackBuster_fl = 1f;
        opShieldBuster_fl = 1f;
        opHealthBuster_fl = 0f;
        myOpAttackBuster_fl = 1f;
        myOpShieldBuster_fl = 1f;
        myOpHealtheBuster_fl = 0f;
        opMyShieldBuster_fl = 1f;
        opMyAttckBuster_fl = 1f;
        opMyHealthBuster_fl = 0f;
        myUronBuster_fl = 0f;
        opUronBuster_fl = 0f;
        myCAwizz_fl = 1f;
        opMyCAwizz_fl = 1f;
        myNinDouble_fl = 1.5f;
        opMyNinDouble_fl = 1.5f;
        myBusterFrozen_bl = false;
        opBusterFrozen_bl = false;
        additionTime_int = 0;
        if (isDeviderWork_bl) { isDeviderWork_bl = false; } else { timeDevider_fl = 1f; }
        if (isOpDeviderWord_bl) { isOpDeviderWord_bl = false; } else { opTimeDevider_fl = 1f; }

        fiftFift_bl = false;
        twoAnsw_bl = false;
        changeQuest_bl = false;
        myCoolDownCh_int = 0;
        opCoolDownCh_int = 0;
        isCoolDownChanged = false;
        myAfterHealthBuster_fl = 0f;
        opAfterHaelthBuster_fl = 0f;
        myOpAfterHealtheBust_fl = 0f;
        opMyAfterHealthBust_fl = 0f;
    }

    /// <summary>
    /// Adds both sides' flat health busters and a share of the round's damage; round damage 30 with
    /// myUronBuster_fl 0.5 adds 15.
    /// </summary>
    void specSkillsEnd_func()
    {
        myHealth_fl = myHealth_fl + myHealthBuster_fl + opMyHealthBuster_fl + raundUroun_fl * myUronBuster_fl;
        opHealth_fl = opHealth_fl + opHealthBuster_fl + myOpHealtheBuster_fl + raundUroun_fl * opUronBuster_fl;
    }

    /// <summary>
    /// Adds the after-skill health values from both sides.
    /// </summary>
    void specSkillsEnd2_func()
    {
        myHealth_fl = myHealth_fl + myAfterHealthBuster_fl + opMyAfterHealthBust_fl;
        opHealth_fl = opHealth_fl + opAfterHaelthBuster_fl + myOpAfterHealtheBust_fl;
    }

    /// <summary>
    /// Allows the turn to change again by default.
    /// </summary>
    void bustersAfterNull_func()
    {
        isMyTurnChange_bl = true;
        isOpTurnChange_bl = true;
    }

    /// <summary>
    /// Asks the opponent's client to clear its own active skills.
    /// </summary>
    void needToDestroyBust_func()
    {
        photonView.RPC("destBust_RPC", PhotonTargets.Others);
    }
    [RPC]
    void destBust_RPC()
    {
        killAllBusters_func();
    }

    /// <summary>
    /// Clears lasting effects of every active own skill and removes each from the list after two
    /// seconds.
    /// </summary>
    void killAllBusters_func()
    {
        for (int i = 0; i < mySkill_s.Length; i++)
        {
            if (mySkill_s[i].isSkillActive_bl)
            {
                mySkill_s[i].clearPermEff_func();
                mySkill_s[i].isSkillActive_bl = false;
                StartCoroutine(deleteSkill_delay(2f, i));
            }
        }
    }

    /// <summary>
    /// Sends the skill damage held in opHelathDamage_fl, which the opponent subtracts from its own
    /// health. Both sides play the health animation marked as direct damage, so the round stays
    /// open, and finish if the game is now decided.
    /// </summary>
    void opDamage_func()
    {
        photonView.RPC("sendDamage_RPC", PhotonTargets.Others, opHelathDamage_fl);
        isJustHealthDicr_bl = true;
        showHealthDicr_func();
        checkEndGame_func();
        if (isGameEnd_bl)
        {
            finishGame_func();
        }
    }

    /// <summary>
    /// Subtracts the opponent's skill damage and plays the same animation.
    /// </summary>
    [RPC]
    void sendDamage_RPC(float damage_fl)
    {
        myHealth_fl = myHealth_fl - damage_fl;
        isJustHealthDicr_bl = true;
        showHealthDicr_func();
        checkEndGame_func();
        if (isGameEnd_bl)
        {
            finishGame_func();
        }
    }
    /// <summary>
    /// Sends the cooldown change that this player's skill puts on the opponent.
    /// </summary>
    void changeCoolDown_func()
    {
        photonView.RPC("changecooldown_RPC", PhotonTargets.Others, opCoolDownCh_int);
    }

    /// <summary>
    /// Adds the opponent-imposed moves to this client's shared cooldown.
    /// </summary>
    [RPC]
    void changecooldown_RPC(int count_int)
    {
        myCoolDawn_int = myCoolDawn_int + count_int;
    }
    /// <summary>
    /// Shows the final plate. It removes the question background, keeps the mini-game stopped,
    /// hides the arrows, hides the turn panel by setting isAttackGoing_bl, and stops the timer.
    /// </summary>
    void createFinSvit_func(int typeA, int typeB)
    {
        Destroy(questFonPict_go);
        isGameStop_bl = true;
        isArrowsShow_bl = false;
        isAttackGoing_bl = true;
        isMainTimerStart_bl = false;
        isShowCategOnSvit_bl = false;
        whatToShowOnFinSvit_func(typeA, typeB);
        isShowFinSvit_bl = true;
    }

    /// <summary>
    /// Rects inside BeginGroup are relative to the plate's top left corner.
    /// </summary>
    void showPreFinScreen_func()
    {
        GUI.DrawTexture(finSvitShow_rect, finSvitShow_t2d);
        GUI.BeginGroup(finSvitShow_rect);
        GUI.color = Color.black;
        GUI.DrawTexture(finVenzShow_rect, skillWorkShow.venz_t2d);
        GUI.color = Color.white;
        GUI.skin = global.nadp3_skin;
        GUI.contentColor = Color.black;
        GUI.skin.label.fontSize = (int)(global.textSize8_fl);
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.Label(finWinLoseTxtShow_rect, globalWinLoseTxt_str);
        GUI.contentColor = global.color21_clr;
        GUI.skin.label.fontSize = global.textSize6_int;
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.Label(finTxtDiscrShow_rect, finTxtDiscr_txt);
        GUI.EndGroup();
    }

    /// <summary>
    /// Maps the two final codes to language texts: typeA 1 or 2 picks the heading, and typeB 1 to 8
    /// picks the reason.
    /// </summary>
    void whatToShowOnFinSvit_func(int typeA, int typeB)
    {
        if (typeA == 1)
        {
            globalWinLoseTxt_str = language_scr.gametext_str[151];
        }
        if (typeA == 2)
        {
            globalWinLoseTxt_str = language_scr.gametext_str[152];
        }
        if (typeB == 1)
        {
            finTxtDiscr_txt = language_scr.gametext_str[153];
        }
        if (typeB == 2)
        {
            finTxtDiscr_txt = language_scr.gametext_str[154];
        }
        if (typeB == 3)
        {
            finTxtDiscr_txt = language_scr.gametext_str[155];
        }
        if (typeB == 4)
        {
            finTxtDiscr_txt = language_scr.gametext_str[156];
        }
        if (typeB == 5)
        {
            finTxtDiscr_txt = language_scr.gametext_str[157];
        }
        if (typeB == 6)
        {
            finTxtDiscr_txt = language_scr.gametext_str[158];
        }
        if (typeB == 7)
        {
            finTxtDiscr_txt = language_scr.additionalTxt_str[25];
        }
        if (typeB == 8)
        {
            finTxtDiscr_txt = language_scr.additionalTxt_str[26];
        }
    }
    /// <summary>
    /// Inserts the match log row and keeps the returned id. In bot games the rating loss for a
    /// defeat is computed in advance and logged; rating 1050 with a computed 1040 logs 10.
    /// </summary>
    void writeGameStartInLogs_func()
    {
        int isBot_int;
        int ratiodicr_int;
        if (isPlayWithBot_bl)
        {
            isBot_int = 1;
            finscreen_scr.whoIsWinner_int = 2;
            finscreen_scr.myRatio_fl = myRatio_int;
            finscreen_scr.opRatio_fl = opRatio_int;
            finscreen_scr.myGameCount_fl = global.userGameCount_int + 1;
            finscreen_scr.opGameCount_fl = opGameCount_int + 1;
            finscreen_scr.offlineMode_bl = false;
            finscreen_scr.ratioFormula_func();
            ratiodicr_int = myRatio_int -  (int)finscreen_scr.myRoundRatio_dc; 
        }
        else
        {
            isBot_int = 0;
            ratiodicr_int = 0;
        }

        System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(global.usersDBconn_str);
        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(@"INSERT INTO gamelogs_table (withbot, player1,player2, war1, war2, ratiodicr) Output Inserted.id VALUES(@withbot,@player1,@player2, @war1, @war2, @ratiodicr)", connection);
        command.Parameters.Add(new System.Data.SqlClient.SqlParameter("@withbot", System.Data.SqlDbType.Int));
        command.Parameters["@withbot"].Value = isBot_int;
        command.Parameters.Add(new System.Data.SqlClient.SqlParameter("@player1", System.Data.SqlDbType.NVarChar, 15));
        command.Parameters["@player1"].Value = myName_str;
        command.Parameters.Add(new System.Data.SqlClient.SqlParameter("@player2", System.Data.SqlDbType.NVarChar, 15));
        command.Parameters["@player2"].Value = opName_str;
        command.Parameters.Add(new System.Data.SqlClient.SqlParameter("@war1", System.Data.SqlDbType.NVarChar, 10));
        command.Parameters["@war1"].Value = myPersType_str;
        command.Parameters.Add(new System.Data.SqlClient.SqlParameter("@war2", System.Data.SqlDbType.NVarChar, 10));
        command.Parameters["@war2"].Value = opPersType_str;
        command.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ratiodicr", System.Data.SqlDbType.Int));
        command.Parameters["@ratiodicr"].Value = ratiodicr_int;
        try
        {
            connection.Open();
            logName_int = (int)command.ExecuteScalar();
        }
        catch
        {
        }
        finally
        {
            connection.Close();
        }
    }
    /// <summary>
    /// Completes the log row with the disconnect flag, rounds played, the finished marker and the
    /// winner's name.
    /// </summary>
    void writeGameFinInLogs_func(int servFault,int raunds,string wonname)
    {
        System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(global.usersDBconn_str);
        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(@"UPDATE gamelogs_table SET isServFault = @isServFault, raundplay = @raundplay, finish = @finish, whowon = @whowon WHERE id = @id", connection);
        command.Parameters.Add(new System.Data.SqlClient.SqlParameter("@isServFault", System.Data.SqlDbType.Int));
        command.Parameters["@isServFault"].Value = servFault;
        command.Parameters.Add(new System.Data.SqlClient.SqlParameter("@raundplay", System.Data.SqlDbType.Int));
        command.Parameters["@raundplay"].Value = raunds;
        command.Parameters.Add(new System.Data.SqlClient.SqlParameter("@finish", System.Data.SqlDbType.Int));
        command.Parameters["@finish"].Value = 1;
        command.Parameters.Add(new System.Data.SqlClient.SqlParameter("@whowon", System.Data.SqlDbType.NVarChar, 15));
        command.Parameters["@whowon"].Value = wonname;
        command.Parameters.AddWithValue("@id", logName_int.ToString());
        try
        {
            connection.Open();
            command.ExecuteNonQuery();
            
        }
        catch
        {
        }
        finally
        {
            connection.Close();
        }
        
    }
        //-----МиниГаме--------

    [RPC]
    void checkSync_RPC(string typeOfSync)
    {
        // Sets the matching opponent-synced flag in syncme_cl for the named mini-game; any other
        // name is ignored.
        if (typeOfSync == "reaction")
        {
            syncme_cl.isOpReactSync_bl = true;
        }
        if (typeOfSync == "memory")
        {
            syncme_cl.isOpSync_bl = true;
        }
        if (typeOfSync == "var")
        {
            syncme_cl.isOpVarSync_bl = true;
        }
        if (typeOfSync == "date")
        {
            syncme_cl.isOpDateSync_bl = true;
        }
        if (typeOfSync == "qube")
        {
            syncme_cl.isOpQubeSync_bl = true;
        }
    }

    /// <summary>
    /// Stores one stick type sent by the opponent. When the last index arrives, the memory game's
    /// display starts.
    /// </summary>
    [RPC]
    void sendStickData_RPC(int sendtype_int, int i)
    {
        memGame.type_int[i] = sendtype_int;
        if (i == (memorygame_cl.stickNumber_int - 1))
        {
            memGame.isReadyToStickPlay_bl = true;
            memorygame_cl.stTimeToSh_fl = Time.time;
            memorygame_cl.startShowStick_bl = true;
            memorygame_cl.isStartShowStickFinish_bl = true;
        }
    }

    /// <summary>
    /// Records the opponent's stick choice and time, then marks them ready.
    /// </summary>
    [RPC]
    void sendStickChoice_RPC(int whatAnswer_int, int numberOfStick_int, float time_fl)
    {

        memGame.opAnswer_int = whatAnswer_int;
        memorygame_cl.opFishki_int[numberOfStick_int] = whatAnswer_int;
        memorygame_cl.opTime_fl = time_fl;
        memGame.amOpReady_bl = true;
    }

    //--------- React --------------

    [RPC]
    void sendTypeOfPict_RPC(int type)
    {
        // Picture set chosen by the opponent for the reaction game.
        reactiongame_cl.typeOfPictures_int = type;
    }
    /// <summary>
    /// Opponent's reaction time and whether they were right.
    /// </summary>
    [RPC]
    void sendFinalTimeRes_RPC(float time, bool isOpRight)
    {
        reactiongame_cl.opResult_fl = time;
        reactiongame_cl.isOprRight_bl = isOpRight;
        reactiongame_cl.isWeHaveOpResult_bl = true;
    }

    //-----Var ---------

    [RPC]
    void sendQuestion_RPC(int engId_int, int rightAnswer_int, string mQuest_str, string answer1, string answer2, string answer3, string answer4, int rn0, int rn1, int rn2, int rn3)
    {
        // English clients use the sent question and answers directly. Others look up the
        // translated row with the same engid and place its four answers at the positions rn0 to
        // rn3 chosen by the sender. If the lookup throws, the sent English text is used in its
        // sent order. The right-answer number comes from the sender in every case.
        if (global.language_str == "en")
        {
            vargame_cl.rightAnswer_int = rightAnswer_int;
            vargame_cl.theQuestion_str = mQuest_str;
            vargame_cl.answer_str[0] = answer1;
            vargame_cl.answer_str[1] = answer2;
            vargame_cl.answer_str[2] = answer3;
            vargame_cl.answer_str[3] = answer4;
            vargame_cl.weHaveQuestion_bl = true;
            vargame_cl.questionStart_bl = true;
            vargame_cl.startTime_fl = Time.time;
        }
        else
        {
            string table_str = "quest1_" + global.language_str;
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(global.questDBconn_str);
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(@"SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY id ASC) AS rownumber, * FROM " + table_str + ") AS hey WHERE engid = @engid", connection);
            command.Parameters.AddWithValue("@engid", engId_int);
            try
            {
                connection.Open();
                System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader();
                reader.Read();
                vargame_cl.theQuestion_str = reader["question"].ToString();
                vargame_cl.answer_str[rn0] = reader["answer1"].ToString();
                vargame_cl.answer_str[rn1] = reader["answer2"].ToString();
                vargame_cl.answer_str[rn2] = reader["answer3"].ToString();
                vargame_cl.answer_str[rn3] = reader["answer4"].ToString();
            }
            catch
            {
                vargame_cl.rightAnswer_int = rightAnswer_int;
                vargame_cl.theQuestion_str = mQuest_str;
                vargame_cl.answer_str[0] = answer1;
                vargame_cl.answer_str[1] = answer2;
                vargame_cl.answer_str[2] = answer3;
                vargame_cl.answer_str[3] = answer4;
            }
            finally
            {
                connection.Close();
            }
            vargame_cl.rightAnswer_int = rightAnswer_int;
            vargame_cl.weHaveQuestion_bl = true;
            vargame_cl.questionStart_bl = true;
            vargame_cl.startTime_fl = Time.time;
        }
    }
    /// <summary>
    /// Opponent's answer and time for the choice question.
    /// </summary>
    [RPC]
    void sendAnswer_RPC(int answer_int, float time_fl)
    {
        vargame_cl.opAnswer_int = answer_int;
        vargame_cl.opResult_fl = time_fl;
        vargame_cl.isOpAnswer_bl = true;
    }
    /// <summary>
    /// Answer 6 marks that the opponent ran out of time.
    /// </summary>
    [RPC]
    void sendWeLoseTime_RPC(float time)
    {
        vargame_cl.opSpendAllTime_bl = true;
        vargame_cl.opAnswer_int = 6;
        vargame_cl.opResult_fl = time;
    }

    //-------Data-------------

    
    [RPC]
    void sendDataQuestion_RPC(int engId_int, int rightAnswer_int, string mQuest_str)
    {
       // Works like sendQuestion_RPC, except the translated row also supplies its own right
       // answer; the sent values are used if the lookup throws.
       if (global.language_str == "en")
        {
            datagame_cl.rightAnswer_int = rightAnswer_int;
            datagame_cl.theQuestion_str = mQuest_str;
            datagame_cl.weHaveQuestion_bl = true;
            datagame_cl.questionStart_bl = true;
            datagame_cl.startTime_fl = Time.time; 
        }
        else
        {
            string table_str = "quest2_" + global.language_str;
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(global.questDBconn_str);
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(@"SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY id ASC) AS rownumber, * FROM " + table_str + ") AS hey WHERE engid = @engid", connection);
            command.Parameters.AddWithValue("@engid", engId_int);
            try
            {
                connection.Open();
                System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader();
                reader.Read();
                datagame_cl.theQuestion_str = reader["question"].ToString();
                datagame_cl.rightAnswer_int = (int)reader["rightanswer"];
                datagame_cl.weHaveQuestion_bl = true;
                datagame_cl.questionStart_bl = true;
                datagame_cl.startTime_fl = Time.time; 
            }
            catch
            {
                datagame_cl.rightAnswer_int = rightAnswer_int;
                datagame_cl.theQuestion_str = mQuest_str;
                datagame_cl.weHaveQuestion_bl = true;
                datagame_cl.questionStart_bl = true;
                datagame_cl.startTime_fl = Time.time; 
            }
            finally
            {
                connection.Close();
            }
        }
    }
    /// <summary>
    /// The opponent's time is shown rounded to two decimals, so 3.14159 becomes '3.14'.
    /// </summary>
    [RPC]
    void sendDataAnswer_RPC(float answer_fl, float time_fl,float opAnswAcB_fl)
    {
        datagame_cl.isOpAnswer_bl = true;
        datagame_cl.opAnsw_fl = answer_fl;
        datagame_cl.opAnswAc_fl = opAnswAcB_fl;
        datagame_cl.opTime_fl = time_fl;
        datagame_cl.opTimeToShow_str = System.Math.Round((decimal)datagame_cl.opTime_fl, 2).ToString();

        datagame_cl.isOpShow_bl = true;
    }
    /// <summary>
    /// The opponent ran out of time on the number question.
    /// </summary>
    [RPC]
    void sendWeLoseTimeDataq_RPC()
    {
        datagame_cl.opSpendAllTime_bl = true;
    }
    //------------QUBE-------------
    [RPC]
    void sendRandQubeData_RPC(int type_int, int i, int j)
    {
        // Stores a cube cell in layer 0 at [j, i]. The cell with both indices equal to
        // peacesCount_int - 1 marks the puzzle as ready.
        qubeGame.rightAnswVar_int[0, j, i] = type_int;
        if ((i == qubegame_cl.peacesCount_int - 1) && (j == qubegame_cl.peacesCount_int - 1))
        {
            qubeGame.weHaveQ_bl = true;
        }
    }

    /// <summary>
    /// Opponent's cube result and time.
    /// </summary>
    [RPC]
    void sendMyAnswerQG_RPC(bool isRight_bl, float time_fl)
    {
        qubegame_cl.isOpRight_bl = isRight_bl;
        qubegame_cl.opTime_fl = time_fl;
        qubegame_cl.isOpAnswer_bl = true;
    }
}
