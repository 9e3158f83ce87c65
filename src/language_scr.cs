/*
 * Builds the game's user-facing text tables for one language: a single method allocates ten shared
 * static string arrays and then fills them with either English or Russian text. Other code reads a
 * message by picking an array and an index, so each index is a fixed key whose meaning must match
 * across both language branches. Nothing is loaded from files; every string is a literal in this
 * method. Until the method has run, every array field is null. After a call with an unrecognised
 * code, the arrays exist but every element is null.
 */
using UnityEngine;
/// <summary>
/// Plain class with no base type, so it must be created with new before its one instance method can
/// fill the tables. All the data lives in static fields, so every instance and every reader shares
/// one set of tables. Calling the method through any instance replaces them for the whole program.
/// </summary>
public class language_scr {
    /// <summary>
    /// Main text table, allocated with 200 slots. The filled keys are 0-11, 24-27, 40-93 and
    /// 103-165. Slots 12-23, 28-39, 94-102 and 166-199 are never assigned by either branch and read
    /// as null.
    /// </summary>
    static public string[] gametext_str;
    /// <summary>
    /// Secondary table with 150 slots. Only keys 0-6 are filled, with labels for skill details, so
    /// keys 7-149 stay null in both languages.
    /// </summary>
    static public string[] gametext2_str;
    /// <summary>
    /// Item names, 100 slots. Keys 0-8 are set to empty text and keys 9-37 get names. Keys 38-99
    /// are never assigned and read as null, which is different from the empty text in 0-8.
    /// </summary>
    static public string[] stuffsnames_str;
    /// <summary>
    /// Skill names, 100 slots. Keys 0-35 are filled in three groups of twelve, and keys 36-99 stay
    /// null. Each key pairs with the same key in skillDiscr_str.
    /// </summary>
    static public string[] skillsNames_str;
    /// <summary>
    /// Skill descriptions, indexed exactly like skillsNames_str. Key n here describes the skill
    /// named at key n there, so both arrays must be edited together when a skill is added or moved.
    /// </summary>
    static public string[] skillDiscr_str;
    /// <summary>
    /// League names, allocated with exactly six slots, and both branches fill all six (0-5).
    /// Reading key 6 or higher throws IndexOutOfRangeException rather than returning null.
    /// </summary>
    static public string[] leagues_str;
    /// <summary>
    /// Miscellaneous text with 40 slots. Keys 0-19 and 21-39 are filled, key 20 is skipped in both
    /// branches, and key 39 is the last usable slot.
    /// </summary>
    static public string[] additionalTxt_str;
    /// <summary>
    /// Extra text with 40 slots, of which only keys 0-4 are filled. Keys 5-39 read as null.
    /// </summary>
    static public string[] additionalTxt2_str;
    /// <summary>
    /// Login and registration messages, 20 slots. Keys 0-13 are filled and keys 14-19 stay null.
    /// </summary>
    static public string[] logErrors_str;
    /// <summary>
    /// Tutorial text with 80 slots. Keys 0-73 are filled except key 28, which neither branch
    /// assigns. Keys are not in screen order in the source, so the key, not the position in the
    /// code, decides which hint is meant.
    /// </summary>
    static public string[] teaches_str;



    /// <summary>
    /// Allocates fresh arrays and then runs the language branch whose code matches mylang_str. The
    /// two checks are separate ifs, and "eng" and "rus" can't both match, so at most one branch
    /// runs. C# string == is an ordinal, case-sensitive comparison, so "ENG" or "en" matches
    /// nothing. A null argument compares false without throwing. In either case the method returns
    /// with every array allocated but full of nulls.
    /// </summary>
    public void MyLanguage_func(string mylang_str) { 
 // Allocation happens before the language check and on every call, so switching language never
 // leaves text from the previous language behind. Each field gets a new array object. Any reader
 // that kept a reference to an old array keeps seeing the old strings, while readers that go
 // through the static field see the new ones.
 gametext_str=new string[200];
 gametext2_str=new string[150];
 stuffsnames_str=new string[100];
 skillsNames_str=new string[100];
 skillDiscr_str=new string[100];
 // Sized to exactly the six leagues. Adding a seventh league name without enlarging this array
 // would throw IndexOutOfRangeException at the assignment, inside whichever branch is running.
 leagues_str=new string[6];
 additionalTxt_str=new string[40];
 additionalTxt2_str=new string[40];
 // Capacity 20 against 14 used keys (0-13), leaving room for six more messages before the array
 // must grow.
 logErrors_str=new string[20];
 // Capacity 80 against a highest used key of 73. Keys 74-79 can take new tutorial lines without
 // resizing.
 teaches_str = new string[80];



     // English branch. Every key it assigns should also be assigned in the Russian branch below. A
     // key set in only one branch reads as null in the other language, and whatever displays it
     // gets null instead of text.
     if (mylang_str == "eng")
     {
         //=================== Main menu
         leagues_str[0] = "Rabbit league";
         // League names fill keys 0-5 in the same key order in both languages, so a league's key
         // is the same whichever language is active.
         leagues_str[1] = "Inspire league";
         leagues_str[2] = "Fear league";
         leagues_str[3] = "Tiger league";
         leagues_str[4] = "Death league";
         leagues_str[5] = "Dragon league";




         // Login-screen labels occupy keys 0-8 of the main table; keys 9-11 come later in the
         // source, after the skill descriptions.
         gametext_str[0] = "Login";
         gametext_str[1] = "Password";
         gametext_str[2] = "Stay signed in";
         gametext_str[3] = "Sign in";
         gametext_str[4] = "Register";
         gametext_str[5] = "Sign in with Google";
         gametext_str[6] = "E-mail";
         gametext_str[7] = "Back";

         // Key 8 holds the same text as key 5 in English. The Russian branch keeps key 8 in
         // English while translating key 5, so the two keys are separate slots that can differ.
         gametext_str[8] = "Sign in with Google";

// errors:
         logErrors_str[0] = "Do not leave the field empty";
         // Error and status messages for login and registration, in keys 0-13. Not every entry is
         // an error; key 8, for example, reports a completed registration. The keys are fixed, so
         // whatever picks a message must use the same number in both languages.
         logErrors_str[1] = "Passwords are not equal";
         // The length of 5 is only stated in this text; nothing in this method checks a nickname.
         // Changing the number here changes only what the player reads.
         logErrors_str[2] = "Nickname must consist of 5 symbols or more";
         logErrors_str[3] = "Use only the characters (a-z,0-9,_,-) in the login";
         logErrors_str[4] = "Wrong email format";
         logErrors_str[5] = "Username is already taken";
         logErrors_str[6] = "Connection troubls, try again later";
         logErrors_str[7] = "Wrong password";
         logErrors_str[8] = "Registration completed";
         logErrors_str[9] = "Please update your client";
         logErrors_str[10] = "Nickname is already logged on";
         // The password minimum of 6 appears only in this message, as with the nickname length at
         // key 2.
         logErrors_str[11] = "Password must consist of 6 symbols or more";
         logErrors_str[12] = "Illegal characters in password";
         logErrors_str[13] = "It is not allowed to register too often";
         //======================= index2

         gametext_str[103] = "Play";
         // Main-menu buttons use keys 103-106. Keys 94-102 between the question-type block and
         // this one are never assigned and stay null.
         gametext_str[104] = "Fair";
         gametext_str[105] = "Submit question";  //присланный вопрос
         gametext_str[106] = "Support";           //поддержать игру
         //==========================
//         =================Выбори Героя:
         gametext_str[107] = "Wizard";
         // Hero names occupy keys 107-109, and the talent text for each follows three keys later
         // (110-112) in the same order. The pairing is by position only, so reordering one group
         // without the other mismatches hero and talent.
         gametext_str[108] = "Ninja";
         gametext_str[109] = "Knight";

         // Key 110 goes with the hero at 107, 111 with 108, and 112 with 109, since each
         // description sits exactly three keys after its name.
         gametext_str[110] = "There is a chance to deal damage when attack failed";
         gametext_str[111] = "Damage dealt on attack and damage taken on counterattack is x1.5";
         gametext_str[112] = "Strong defense allows to half damae taken on counterattack";
         // Keys 113-117 label the hero-select screen's controls and its player-search state.
         gametext_str[113] = "Start";
         gametext_str[114] = "Back";
         gametext_str[115] = "Choose your hero";
         gametext_str[116] = "Player Search...";
         gametext_str[117] = "Abort";

         //=============== shop - index3:
         gametext_str[118] = "Attack:";
         // Stat labels at 118-120 end with a colon and no trailing space, unlike some labels
         // elsewhere in this table that end in ": ", so any number placed after them needs its own
         // spacing.
         gametext_str[119] = "Shield:";
         gametext_str[120] = "Health:";
         gametext_str[121] = "Try on";  //Надеть
         gametext_str[122] = "Take off";  //Снять
         gametext_str[123] = "Add Coins";  //Добавить монет
         gametext_str[124] = "Buy";  //Купить
         gametext_str[125] = "Back";  //Назад
         gametext_str[126] = "In total:"; //все вместе
         // Filter panel text runs from 127 to 138. Keys 128-134 name the filter fields and
         // options, and 135-136 are the panel's cancel and apply buttons.
         gametext_str[127] = "Filter"; // фильтр
         gametext_str[128] = "Hero"; // Фильтр Герой
         gametext_str[129] = "Equipment type"; // Фильтр Тип вещей
         gametext_str[130] = "Weapon class"; // Фильтр Тип оружия
         gametext_str[131] = "Skill category"; // Фильтр Категория умений
         gametext_str[132] = "Additional"; // Фильтр Дополнительно
         gametext_str[133] = "Weapon"; // Фильтр Оружие
         gametext_str[134] = "Skill"; // Фильтр Умение
         gametext_str[135] = "Cancel";// Отмена
         gametext_str[136] = "Apply";// Применить
         gametext_str[137] = "Show my stuffs"; // Показать мои вещи
         gametext_str[138] = "Show unavailable";// Показывать недоступные
         gametext_str[139] = "Confirm the purchase";//Подтвердить покупку
         gametext_str[140] = "Hm... No";// Хм... Нет
         gametext_str[141] = "Take it!";//Беру
         gametext_str[142] = "Quantity";//Выберите количество
         // Key 143 is the last of the contiguous 103-143 run. The next keys, 144 and 145, are
         // assigned further down, after the logo names, which does not affect the result because
         // assignments simply fill slots.
         gametext_str[143] = "Round";//Round

         //============== Имена вещей
         stuffsnames_str[0] = "";
         // Keys 0-8 get empty text instead of being left null. Code reading any of them gets a
         // zero-length string, whereas unassigned keys from 38 up give null.
         stuffsnames_str[1] = "";
         stuffsnames_str[2] = "";
         stuffsnames_str[3] = "";
         stuffsnames_str[4] = "";
         stuffsnames_str[5] = "";
         stuffsnames_str[6] = "";
         stuffsnames_str[7] = "";
         stuffsnames_str[8] = "";
         // Named items occupy keys 9-37, and the Russian branch fills the same range, so an item
         // key gives the matching name in either language.
         stuffsnames_str[9] = "Shade of mercenary";
         stuffsnames_str[10] = "Assassin's step";
         stuffsnames_str[11] = "Medalion of courage";
         stuffsnames_str[12] = "Crouching tiger";
         stuffsnames_str[13] = "Seal of wisdom";
         stuffsnames_str[14] = "Mask of elusiveness";
         stuffsnames_str[15] = "Sai";
         stuffsnames_str[16] = "Stealth mask";
         stuffsnames_str[17] = "Quaterstaff of mercenary";
         stuffsnames_str[18] = "Nunchaks of agility";
         stuffsnames_str[19] = "Sliver knight";
         stuffsnames_str[20] = "Royal guard";
         stuffsnames_str[21] = "Mantle of chaos";
         stuffsnames_str[22] = "Mantle of destruction";
         stuffsnames_str[23] = "Butcher's sword";
         stuffsnames_str[24] = "Twilight blade";
         stuffsnames_str[25] = "Helm of fearlessness";
         stuffsnames_str[26] = "Crusader's \u00A0helm";
         stuffsnames_str[27] = "Axe of force";
         stuffsnames_str[28] = "Mace of truth";
         stuffsnames_str[29] = "Blade of honor";
         stuffsnames_str[30] = "Poleaxe of destruction";
         stuffsnames_str[31] = "Magician's beard";
         stuffsnames_str[32] = "Flaming beard";
         stuffsnames_str[33] = "Ice rod";
         stuffsnames_str[34] = "Wizard's staff";
         stuffsnames_str[35] = "Lightning lord";
         stuffsnames_str[36] = "Magic hammer";
         stuffsnames_str[37] = "Fire death";

         //========== Named skills spells:
         skillsNames_str[0] = "Stealthiness";
         // First skill group: names at 0-11 and, interleaved below, descriptions at the same keys
         // in skillDiscr_str. The source alternates a block of names with a block of descriptions
         // for each group of twelve.
         skillsNames_str[1] = "Shuriken";
         skillsNames_str[2] = "Disorientation";
         skillsNames_str[3] = "Intimidation";
         skillsNames_str[4] = "Cunning";
         skillsNames_str[5] = "Mortal strike";
         skillsNames_str[6] = "Ruthless slayer";
         skillsNames_str[7] = "Poisoned arrow";
         skillsNames_str[8] = "Blindness";
         skillsNames_str[9] = "Final battle";
         skillsNames_str[10] = "Overhand strike";
         skillsNames_str[11] = "Survivability";
         // Descriptions are matched to names by key alone: skillDiscr_str[0] belongs to
         // skillsNames_str[0], and so on up to 11 for this group.
         skillDiscr_str[0] = "No counterattack if you fail your attack";
         skillDiscr_str[1] = "+40% of weapons damage if attack was successfull";
         skillDiscr_str[2] = "Reduce opponents defense to 0";
         skillDiscr_str[3] = "Change undesired question";
         skillDiscr_str[4] = "Allows to answer twice";
         // The numbers in skill descriptions (4 rounds, 4x damage here; 40%, 3%, 50% nearby) are
         // display text only. Nothing in this file ties them to the values the game actually uses,
         // so changing game balance means editing these strings by hand.
         skillDiscr_str[5] = "Your hero does 4x damage in case you win 4 rounds in a row";
         skillDiscr_str[6] = "Successful counterattack deals x3 damage";
         skillDiscr_str[7] = "Starting from next round opponent looses 3% of max HP per move";
         skillDiscr_str[8] = "Foe only defends and his counterattack probability equals 50%";
         skillDiscr_str[9] = "Sets your defence to 0 while its percentage x3 is added to your attack";
         skillDiscr_str[10] = "In case of successful attack attack once more with damage increased by 20%.\u00A0";
         skillDiscr_str[11] = "Half of the damage dealt is restored health";

         // Second skill group, keys 12-23, with descriptions at the same keys just below.
         skillsNames_str[12] = "Tactics";
         skillsNames_str[13] = "Never surrender";
         skillsNames_str[14] = "Concentration";
         skillsNames_str[15] = "Another sword";
         skillsNames_str[16] = "Domination";
         skillsNames_str[17] = "Shields up!";
         skillsNames_str[18] = "Appeal to honor";
         skillsNames_str[19] = "Fight with shield";
         skillsNames_str[20] = "Mortal combat";
         skillsNames_str[21] = "Heal";
         skillsNames_str[22] = "Fearless";
         skillsNames_str[23] = "Release";
         // Key 12's extra 20 seconds and the exception for the reaction game are stated only here;
         // the text carries no link to the timer logic.
         skillDiscr_str[12] = "Adds 20 seconds in questions (besides reaction game)";
         skillDiscr_str[13] = "If you loose you are to attack again";
         skillDiscr_str[14] = "15% bonus attack and 20% bonus defense";
         skillDiscr_str[15] = "50/50 in question";
         skillDiscr_str[16] = "Cooldonw is decreased by 4 (could be negative) in case of lost round";
         skillDiscr_str[17] = "Heros HP cant go below 1HP";
         skillDiscr_str[18] = "Casting is banned, all active spells are freezed";
         skillDiscr_str[19] = "Decreases attack by 20% to increase defence by 100%";
         skillDiscr_str[20] = "You attack 4 times ingnoring defence and counterhits. Then enemy does the same twice";
         // The trailing Russian comment is this entry's meaning in the other language; the Russian
         // branch's own key 21 is worded differently, so both should be read when changing the
         // effect.
         skillDiscr_str[21] = "Restores quarters of missing HP. Opponents turn to attack";//Восстановление четверти здоровья. Атака переходит к сопернику
         skillDiscr_str[22] = "Time to answer is halfed, damage is x4";
         skillDiscr_str[23] = "Cancels all opponents active spells";

         // Third skill group, keys 24-35. This is the last range filled in both skill arrays,
         // leaving 36-99 null.
         skillsNames_str[24] = "Magic arrow";
         skillsNames_str[25] = "Vigilance";
         skillsNames_str[26] = "Weakness";
         skillsNames_str[27] = "Insight";
         skillsNames_str[28] = "Illusion";
         skillsNames_str[29] = "Fire shield";
         skillsNames_str[30] = "Fireball";
         skillsNames_str[31] = "Mental domination";
         skillsNames_str[32] = "Magic shield";
         skillsNames_str[33] = "Paralysis";
         skillsNames_str[34] = "Magic tornado";
         skillsNames_str[35] = "Freeze";
         // The percentages and multipliers in keys 24-35 (50%, 25%, 3 times, 30%, 115%, 4 moves)
         // are fixed literals; neither language branch derives them from anything else.
         skillDiscr_str[24] = "Deals 50% of your weapon's damage ignoring defense";
         skillDiscr_str[25] = "First digit is revealed (numerical questions only)";
         skillDiscr_str[26] = "Opponents damage reduced by 25%";
         skillDiscr_str[27] = "Your accuracy increased 3 times (numerical questions only)";
         skillDiscr_str[28] = "Round is replayed in case you lost it";
         skillDiscr_str[29] = "30% of the damage dealt to you is returned";
         skillDiscr_str[30] = "Deals 115% of your weapon's damage";
         skillDiscr_str[31] = "Allows to choose question type";
         skillDiscr_str[32] = "Blocks any opponents hit (only hit)";
         skillDiscr_str[33] = "Increases opponents cooldown by 4 moves";
         skillDiscr_str[34] = "Makes all spells to be available during this fight again";
         skillDiscr_str[35] = "Opponents counterattack equals to zero and you attack 4 times in a row";
         // Turn-order messages use keys 9-11 of the main table. Keys 12-23 are skipped and remain
         // null in both languages.
         gametext_str[9] = "You move first";             
         gametext_str[10] = "You go second";
         gametext_str[11] = "You can choose the type of question in your turn";//Вы ходите вторым, поэтому можите выбрать тип вопроса
         // Skill-card labels sit at 24-27; keys 28-39 between this block and the next are never
         // filled.
         gametext_str[24] = "Cooldown:";//Кулдаун:
         gametext_str[25] = "Effects, moves:"; // Действует ходов:
         gametext_str[26] = "Apply";//Применить
         gametext_str[27] = "Description";//Описание

         // Keys 40-45 hold the text for the battle turn. In this branch key 41 is assigned once;
         // the Russian branch assigns it twice.
         gametext_str[40] = "Back"; // Назад
         gametext_str[41] = "Attack";
         gametext_str[42] = "Your attack";
         gametext_str[43] = "Cast a spell or attack immediately";
         gametext_str[44] = "Wait a bit";  //Подождите
         gametext_str[45] = "Opponent is thinking";  //Ваш соперник думает.
         
         // Key 83 is assigned here, apart from the neighbouring 79-82, which are set further down;
         // order in the source does not matter because each line only fills its own slot.
         gametext_str[83] = "Pick category";// Выберите категорию

         // gametext2_str holds only these seven labels (0-6), describing a skill's duration, type
         // and cooldown in the detail view.
         gametext2_str[0] = "Moves Remaining"; //Ходов действия
         gametext2_str[1] = "Type"; // Тип
         gametext2_str[2] = "Permanent"; //Перманентный
         gametext2_str[3] = "One-off";  //Разовый
         // The English text ends in a tab escape (\t) where the Russian key 4 has the whole word
         // and no tab. Any display that measures or compares this label gets different characters
         // per language.
         gametext2_str[4] = "Immediat\t";//Моментальный
         gametext2_str[5] = "Questions"; //Вопросы 
         gametext2_str[6] = "Cooldown"; //Кулдаун

         // Short question-category names at 84-88, followed five keys later by their longer titles
         // at 89-93 in the same order, so key k and key k+5 name the same category.
         gametext_str[84] = "Variant";   // С вариантами
         gametext_str[85] = "Numerical";  //Числовой
         gametext_str[86] = "Reaction";   //На реакцию
         gametext_str[87] = "Memorization";//На память
         gametext_str[88] = "Observation";//На внимательность

         // Long category titles. Key 89 matches 84, 90 matches 85, and so on through 93 matching
         // 88.
         gametext_str[89] = "Variant question"; //Вопрос с вариантами ответов
         gametext_str[90] = "Numerical question"; //Числовой вопрос
         gametext_str[91] = "Reaction game";//Игра на реакцию
         gametext_str[92] = "Memory game"; //Игра на память
         gametext_str[93] = "Observation game"; //Игра на внимательность

         // The label at key 47 ends with a space, so appending a number directly gives readable
         // text such as "Time: 15" without extra formatting.
         gametext_str[46] = "Right answer:";   //Правильный ответ:
         gametext_str[47] = "Time: "; // Время: осталось секунд

         // Key 54 is a prompt whose Russian form ends with a colon and expects one of the object
         // names at keys 48-53 or 55-78 to follow. The English form ends with an ellipsis instead.
         gametext_str[54] = "Select a picture of...";  //Выберите карточку с изображением 

         // English object names at 48-53 are standalone uppercase nouns. The Russian entries at
         // the same keys are inflected to continue the key 54 prompt, so the two languages'
         // strings can't be swapped for one another by position alone.
         gametext_str[48] = "FINCH";  //Амадины
         gametext_str[49] = "PIGEON";  // голубя(ДАТ.ПАД.)
         gametext_str[50] = "CANARY";// канарейки
         gametext_str[51] = "HUMMINGBIRD";// колибри
         gametext_str[52] = "PARRAT";// попугая
         gametext_str[53] = "TIT"; // синицы

         // Keys 55-66 are flag captions and 67-78 are logo captions, all continuing the key 54
         // prompt. Together with 48-53 they form one run of object names from 48 to 78,
         // interrupted only by the prompt itself at 54.
         gametext_str[55] = "JAPANESE Flag";  //Флаг ЯПОНИИ
         gametext_str[56] = "ARMENIAN Flag";  // АРМЕНИИ
         gametext_str[57] = "SPANISH Flag"; // ИСПАНИИ
         gametext_str[58] = "RUSSIAN Flag";  // РОССИИ
         gametext_str[59] = "AUSTRIAN Flag";// АВСТРИИ
         gametext_str[60] = "FRENCH Flag"; //ФРАНЦИИ
         gametext_str[61] = "CZECH Flag"; // ЧЕХИИ
         gametext_str[62] = "POLISH Flag"; // ПОЛЬШИ
         gametext_str[63] = "KIRGHIZ Flag"; //КИРГИЗИИ
         gametext_str[64] = "MOROCCAN Flag"; //МОРОККО
         gametext_str[65] = "HUNGARIAN Flag"; //ВЕНГРИИ
         gametext_str[66] = "DUTCH Flag";  //НИДЕРЛАНДОВ
         gametext_str[67] = "SUBARU Logo";  // - маркера
         gametext_str[68] = "VW Logo";  // - маркера
         gametext_str[69] = "HONDA Logo";  // - маркера
         gametext_str[70] = "CHEVROLET Logo";  // - маркера
         gametext_str[71] = "BENTLEY Logo";  // - маркера
         gametext_str[72] = "JAGUAR Logo";  // - маркера
         gametext_str[73] = "INFINITY Logo";  // - маркера
         gametext_str[74] = "CITROEN Logo";  // - маркера
         gametext_str[75] = "TOYOTA Logo";  // - маркера
         gametext_str[76] = "SKODA Logo";  // - маркера
         gametext_str[77] = "HYUNDAI Logo";  // - маркера
         gametext_str[78] = "MERCEDES Logo"; // - маркера
         // Answer feedback words are placed at 144-145, after the shop range that ends at 143,
         // even though they are written here among the mini-game texts.
         gametext_str[144] = "Right";//Верно
         gametext_str[145] = "Wrong";//Не Верно
         // Mini-game instructions occupy keys 79-81, and key 82 is a counter label ending with a
         // space so a number can be appended directly.
         gametext_str[79] = "Find a picture, which completes the figure to the right to the black square";						//Найдите картинку, которая дополняет фигуру справа до черного квадрата
         gametext_str[80] = "Chose next pawns color"; 	//Выберете цвет следующей пешки
         gametext_str[81] = "Memorize as many elements as you can"; //Запомните как можно больше элементов
         gametext_str[82] = "Pawns: ";// Пешек:

         // Round-outcome messages at 146-150. Key 150 embeds a carriage-return and line-feed pair,
         // so it shows as two lines wherever line breaks are honoured.
         gametext_str[146] = "Prepare to next move!";// Приготвьтесь к следующему ходу
         gametext_str[147] = "Game is over!";  // Игра окончена
         gametext_str[148] = "You won round!";  // Вы выиграли раунд
         gametext_str[149] = "You lost round!";   // Проиграли, неудачник
         gametext_str[150] = "Round is tied!\r\n(Each hero takes minor damage)";
         // This is the final slot (39) of additionalTxt_str, and it starts with a line break. When
         // appended to another message, it therefore begins on its own line rather than running
         // on.
         additionalTxt_str[39] = "\r\nWizard's talent is triggered";// Сработала способность мага
         //=========================================
         gametext_str[151] = "Victory!";     // Победа
         // Game-over texts at 151-158. Keys 151-152 are the result, and 153-158 give reasons;
         // 155-156 and 157-158 each come as a pair of opposite outcomes.
         gametext_str[152] = "Defeat";
         gametext_str[153] = "Opponent disconnected";
         gametext_str[154] = "You were disconnected";
         gametext_str[155] = "Opponent is defeated";
         gametext_str[156] = "Your hero is defeated";
         gametext_str[157] = "You have more HP percentage left";
         gametext_str[158] = "Your opponent has more HP percentage left";



         // Purchase outcome messages at 159-161, used by the coin and purchase flow.
         gametext_str[159] = "Coins were added";// Монеты добавлены
         gametext_str[160] = "Purchase cancelled";   //Покупка отменена
         gametext_str[161] = "Some troubles appeared";  //Возникли проблемы

         // Key 165 is the highest key filled in the main table; keys 166-199 remain null in both
         // languages.
         gametext_str[162] = "Back"; // Назад
         gametext_str[163] = "Hurrah!";  // Ура, в любой локации
         gametext_str[164] = "Defeated!";  // повержен
         gametext_str[165] = "One More";// Еше одну

             //==============================
         additionalTxt_str[0] = "Will be available in";//Будет доступна в 
         // The English key 0 has no trailing space while the Russian key 0 ends with one. Text
         // appended straight after it is therefore spaced differently depending on language.
         additionalTxt_str[1] = "This item is already bought";// Эта вещь уже куплена
         additionalTxt_str[2] = "You could purchase this item"; // Доступна для покупки
         additionalTxt_str[3] = "Not enough coins"; // Не хватает монет
         additionalTxt_str[4] = "Refill"; // Пополнить
         additionalTxt_str[5] = "Discr.";                //Описание
         additionalTxt_str[6] = "Collection - ";//В коллекции - 

         // Keys 7-12 are menu and dialog labels. Key 11 repeats the wording of gametext_str[135]
         // and additionalTxt_str[36], but they are separate slots.
         additionalTxt_str[7] = "Characters"; // Персонажи
         additionalTxt_str[8] = "Exit"; // Выход
         additionalTxt_str[9] = "Menu"; // Меню
         additionalTxt_str[10] = "Save"; // Сохранить
         additionalTxt_str[11] = "Cancel"; // Отмена
         // English key 12 is " X" with one leading space; the Russian branch uses " X " with
         // spaces on both sides, so widths and concatenations differ slightly.
         additionalTxt_str[12] = " X";

         // Keys 13-19 cover save and purchase feedback and equipment-slot names. Key 20 is skipped
         // in both branches, so additionalTxt_str[20] is always null after this method.
         additionalTxt_str[13] = "Purchase completed";// Покупка совершена
         additionalTxt_str[14] = "Saved";  // Сохранено
         additionalTxt_str[15] = "Trouble with connection"; // Проблема подключения
         additionalTxt_str[16] = "Body";  // Тело
         additionalTxt_str[17] = "Head";   // Привет, голова
         additionalTxt_str[18] = "Arms";  // Привет, руки
         additionalTxt_str[19] = "Additional";  // Дополнительно
         // Keys 21-24 are skill-panel status labels. Key 22 ends with a space so a cooldown count
         // can be appended directly.
         additionalTxt_str[21] = "Used";  // Использован
         additionalTxt_str[22] = "Cooldown: ";//Кулдаун
         additionalTxt_str[23] = "Not your turn"; // Нельзя, не ваш ход
         additionalTxt_str[24] = "In questions";// В вопросах
         // Keys 25 and 26 carry the same meaning as gametext_str[153] and [154] but live in a
         // different array, so changing one pair does not change the other.
         additionalTxt_str[25] = "Opponent disconnected";// Соперник отключился
         additionalTxt_str[26] = "You were disconnected";// Вы отключились
         additionalTxt_str[27] = "Opponent is choosing question type";// Соперник выбирает категорию вопросов
         // Key 28 is the infinity sign in both languages. It is a single non-ASCII character, so
         // the source file must be saved in an encoding such as UTF-8 for it to survive.
         additionalTxt_str[28] = "∞";
         // The English text breaks onto a second line with \r\n. The Russian key 29 has no line
         // break, so the same message wraps differently per language.
         additionalTxt_str[29] = "Connection is lost,\r\ntrying to reconnect...";//Вы потеряли соединение,\r\nпробуем восстановить

         // Keys 30-32 form one prompt with two answer buttons; key 30 contains an embedded line
         // break.
         additionalTxt_str[30] = "Liked the game? \r\n Rate it and we'll make our app even better!";// Вам нравится игра? \r\n оцените и мы сделаем ее еще круче
         additionalTxt_str[31] = "Yes! I'm in"; //Да, я с Вами!
         additionalTxt_str[32] = "No! I'm lazy";//Нет, мне лень
         
         // Keys 33-38 belong to the feedback form: its prompt, footnote, send and cancel buttons,
         // confirmation and rate-limit notice. Key 33 ends with an asterisk that the key 34
         // footnote starts with.
         additionalTxt_str[33] = "Describe an issue*"; 			// "Опишите проблему*"
         additionalTxt_str[34] = "*We will reward you for each reported bug";//*мы вознаградим за каждую сообщенную ошибку
         additionalTxt_str[35] = "Send";//Отправить
         additionalTxt_str[36] = "Cancel"; // отмена
         additionalTxt_str[37] = "Your message has been sent. If you countered some troubles we'll fix them shortly. If you reported a bug it will be repaired as soon as possible and we'll give you an appropriate reward. Thank you for the feedback!";// "Ваше сообщение отправлено, если у вас возникли проблемы мы постараемся их быстро решить, а если вы сообщили о баге, мы избавимся от него в кратчайшие сроки, а вам назначим награду. Спасибо за уделенное время!"
         additionalTxt_str[38] = "Not allowed to send messages too often, try again later"; // нельзя так часто отправлять сообщения, попробуйте позже
         //=============================== index 4
         additionalTxt2_str[0] = "Temporarily unavailable"; 							// "Пока недоступно"
         // additionalTxt2_str fills only keys 0-4. Key 1 is the caption of a mini-game shown
         // during opponent search, and 2-4 are its record label and result words.
         additionalTxt2_str[1] = "Test your maths, while opponent is being searched!";//"Пока мы подбираем вам соперника, сыграйте в игру!"
         // The record label ends with a space so a count can be concatenated directly. The Russian
         // counterpart adds a colon before the space and a word meaning "in a row".
         additionalTxt2_str[2] = "Record: ";							// "Рекорд подряд"
         additionalTxt2_str[3] = "RIGHT";//верно
         additionalTxt2_str[4] = "WRONG";//неверно

         //Teaching:

         teaches_str[0] = "Mind Guardians welcomes you! Let us introduce you to the game basics before your adventure starts";
         // Tutorial lines are keyed, not sequential: key 72 is written among keys 5 and 6, 67
         // after 17, and so on. The method just fills slots, so the source order has no effect on
         // the result.
         teaches_str[1] = "By clicking 'x' you will skip the tutorial. To continue it just find question mark on the screen";
         teaches_str[2] = "If you cant wait to start a game, just click Play button. Or lets continue";
         teaches_str[3] = "These two fields indicate your league with rating and available coins. Click on the league icon to see its full list";
         teaches_str[4] = "These are Messages and Settings buttons. Click on them for the details";
         teaches_str[5] = "Entrance to the fair. You could spend your coins to buy spells and equipment there";
         // Key 72 is a main-menu hint placed among keys 0-8, which cover the main-menu tutorial,
         // even though its number is far from them.
         teaches_str[72] = "If you countered any trouble or found a bug, please send us the details by clicking here";
         teaches_str[6] = "You could earn coins by sending us good questions. Feel free to do so! (Not available yet)";
         teaches_str[7] = "If you liked our project you could support it in several ways (Not available yet)";
         teaches_str[8] = "For actions to be allowed please complete or close tutorial";

         // Keys 9-17 and 67 cover the battle introduction. Keys 17 and 67 both read as closing
         // lines; 17 mentions the 30-coin reward, which appears in this text only.
         teaches_str[9] = "In this game you are to overcome your opponent in mind battle. Lets find out how";
         teaches_str[10] = "In the beginning player to act first is randomly determined. Player to go second is allowed to choose second round competition category";
         teaches_str[11] = "This is the playing field. Pick an Arrow for details or X to explorer it yourslef";
         teaches_str[12] = "Scroll swiftly over your hero (which is to the left) to open skill panel";
         teaches_str[13] = "All the available skills are presented here. Go to Main menu-Settings-Characters to explore them out of the game";
         teaches_str[14] = "Wish to learn about skill yourself? Feel free to push X. Pick an arrow for us to tell you about them";
         teaches_str[15] = "You could look through opponents skills as well. Once you accomplished all the actions, pick 'Attack' button for round to begin";
         teaches_str[16] = "Wish to learn more about rounds - pick an arrow, if you are fed up and want to proceed to real fights, just push an X";
         teaches_str[17] = "As a reward for completed training we present you 30 coins. Spend them wisely in our fair. Into the battle!";
         teaches_str[67] = "Thank you for completion of the tutorial. Feel free to come back to the here if unclear moments appear. Good luck!";

         // Keys 18-27, 29-30 and 63-66 describe the playing field and rounds. Key 28 falls in the
         // middle of this run but is never assigned, so teaches_str[28] is null in both languages.
         teaches_str[18] = "Your and your opponents hero are depicted on the playing field. Also there are several things we are going to learn about";
         teaches_str[19] = "Your health points. You loose if it is reduced to 0. And your attack - damage you deal to the opponent";
         teaches_str[20] = "And defense - percentage of the damage blocked. There is a percentage of the healthpoints left above the heart. We'll talk about it later";
         teaches_str[21] = "Information field indicates what is going on. Just look at it to get the details";
         teaches_str[22] = "Timer indicates time left for the current action. It is stoppe while opponents turn";
         teaches_str[23] = "Current round and rounds to play. Game is over when all the rounds are completed";
         teaches_str[24] = "If both heros are still alive, victory goes to the one with highest percentage of the healthpoints left (shown above the heart)";
         teaches_str[25] = "Pick one of your skills. Remember: each character has its own set of skills - visit the market to see them all";
         teaches_str[26] = "Brief descriprion: spell's name, its cooldown (number of rounds you'll be forbidden to cast) and the number of the rounds it will be active";
         teaches_str[27] = "In total there are four skill types. Pick Arrow for the details or X to skip";
         // Jumps from key 27 to 29; anything asking for key 28 receives null.
         teaches_str[29] = "You can read about skill here and apply it if its possible. Lets do it and find out what will happen!";
         teaches_str[30] = "If the spell is not instant it is depicted on this panel. It will be triggered if all the conditions are met";
         // Keys 63-66 explain how a round resolves into damage and are placed here by meaning, not
         // number.
         teaches_str[63] = "Every roung is a mini-battle between opponents. They compete in a mini-game which is determined randomly";
         teaches_str[64] = "Won this mini-battle you either attack (if it is your turn) or counterattack (in case of opponents turn)";
         teaches_str[65] = "Every character possesses its own set of abilities and parameters which influence the damage dealt and taken";
         teaches_str[66] = "Casted spells also influence the damage. Current HP is reduced by the amount of total damage and the next round begins";

         // Keys 31-34 match the four skill types to colours, and keys 35-36 cover the hero-select
         // screen. The colour-to-type pairing is text only and has to agree with however skill
         // cards are actually coloured.
         teaches_str[31] = "Orange color indicates instant skill which triggers immediately after casting";
         teaches_str[32] = "Purple means that spell somehow manipulates the question itself and is to be used during the certain battles";
         teaches_str[33] = "Green means the spell will be activated once all the requirements given in the description are met";
         teaches_str[34] = "Finally, if the color is blue, the spell works during the certain amount of rounds. Thats all you need to know about different spell types!";
         teaches_str[35] = "You are to pick character here. Every hero owns certain features. Choose your hero to find out more";
         teaches_str[36] = "Once you picked a hero Start button appears here. Press it to launch opponents search";

         // Connection and app-minimising warnings at 70-71, and the training-battle prompt at 68.
         teaches_str[70] = "Please use only reliable internet connection otherwise it may cause you to loose the game";
         teaches_str[71] = "Also dont minimize the app during the game. Otherwise you'll loose the game";
         teaches_str[68] = "Want to try training battle - pick an arroow. Otherwise push X";

         // Keys 37-61 and 69 explain the training battle, the market, and the character settings
         // screen. Key 69 is written after 61 but numbered out of sequence.
         teaches_str[37] = "Its your first time in the game so take the training before facing an opponent";
            teaches_str[38] = "Marketplace. You can spend here your coins to buy skills and items.";
        teaches_str[39] = "If you don’t have enough coins for the desired thing you can add them by clicking this button.";
        teaches_str[40] = "Items and skills are placed on these shelves.You could pick any for details.";
        teaches_str[41] = "Remember: items and skills both can be applied certain amount of times.";
        teaches_str[42] = "You could try items, put them off and observe characteristics changes here.";
        teaches_str[43] = "Many items are interchangable: putting one on you automatically take off another.";
        teaches_str[44] = "As soon as you liked heros looking, push Buy button to get chosen items.";
        teaches_str[45] = "Go to Main menu-Settings-Characters to put bought items on.";
        teaches_str[46] = "Filters: you can switch between spells, items, characters and so on";
        teaches_str[47] = "In case you counter any difficulties or just want to ask something feel free to write to help@gamesupport.example";
        teaches_str[48] = "Unlike items, spells have description and are to be bought seperatelly.";
        teaches_str[49] = "Pressing Buy you could specify the desired amount and complete the deal.";
        teaches_str[50] = "All the spells bought will be available in the game. Its up to you use them or not.";
        teaches_str[51] = "You could pick the character you want to update.";
        teaches_str[52] = "Switch between spells and weapons.";
        teaches_str[53] = "In case weapon is picked you could specify its type.";
        teaches_str[54] = "Switch between showing bought and unavailable goods.";
        teaches_str[55] = "Characters settings: you could adjust heros: put bought items on, find out more about parameters and so on.";
        teaches_str[56] = "Log out button.";
        teaches_str[57] = "This room has the same structure as Market place. All the items bought are on thees shelves.";
        teaches_str[58] = "Put on/off any item and press Save to confirm.";
        // Key 59 refers to the fourth number in an item's description. That count is only
        // described here; this text does not fix which value is shown there.
        teaches_str[59] = "Every item has durability - fourth number in its description insicates number of games it will last.";
        teaches_str[60] = "Use filters to change characters and to switch between items and skills displaying";
        teaches_str[61] = "In case you pick skills displaying, their remaining amount and description will be shown";
        teaches_str[69] = "Remember that you have certain amount of each spell which is reduced when spell is used during a game";
        
          // Key 62 prompts registration and is numbered after the market keys although written at
          // the end.
          teaches_str[62] = "For beginning you are to complete simple registration, it won't take too long";
        
         // Key 73 is the highest tutorial key assigned; slots 74-79 remain null.
         teaches_str[73] = "Go to Main menu-Settings-Characters to see all your items and skills";
  
     }
     // Russian branch. It is a separate if rather than an else, but because the same variable
     // can't equal both codes, at most one of the two branches fills the tables on any call.
     if (mylang_str == "rus")
     { 
         //=================== Main menu
         leagues_str[0] = "Лига Кролика";
         // Same six league keys as English, in the same order, so key n names the same league in
         // both languages.
         leagues_str[1] = "Лига Вдохновения";
         leagues_str[2] = "Лига Страха";
         leagues_str[3] = "Лига Тигра";
         leagues_str[4] = "Лига Смерти";
         leagues_str[5] = "Лига Дракона";


         // Russian login labels at the same keys 0-8 as English.
         gametext_str[0] = "Логин";  
         gametext_str[1] = "Пароль";
         gametext_str[2] = "Запомнить";
         gametext_str[3] = "Войти";
         gametext_str[4] = "Регистрация";
         gametext_str[5] = "Войти через Google";
         gametext_str[6] = "E-mail";
         gametext_str[7] = "Назад";

         // Key 8 keeps the English text even in the Russian branch, unlike key 5, which is
         // translated. A Russian player reading key 8 sees English.
         gametext_str[8] = "Sign in with Google";

// errors:
         logErrors_str[0] = "Не оставляйте поля пустыми";
         // Russian error messages mirror English keys 0-13 one for one, so a status code maps to
         // the same key regardless of language.
         logErrors_str[1] = "Пароли не совпадают";
         logErrors_str[2] = "Логин должен быть не короче 5 символов";
         logErrors_str[3] = "В логине используйте только символы (a-z,0-9,_,-)";
         logErrors_str[4] = "Неправильный e-mail";
         logErrors_str[5] = "Такое имя пользователя уже занято";
         logErrors_str[6] = "Проблема с подключением к серверу, попробуйте позднее";
         logErrors_str[7] = "Неверный пароль";
         logErrors_str[8] = "Регистарция прошла успешно";
         logErrors_str[9] = "Версия игры устарела, пожалуйста обновитесь";
         logErrors_str[10] = "Пользователь с таким именем уже есть на сервере";
         logErrors_str[11] = "Пароль должен быть не короче 6 символов";
         // The Russian key 12 names the allowed characters, while the English key 12 only says the
         // characters are not allowed, so the two messages give the player different detail.
         logErrors_str[12] = "В пароле используйте только символы (a-z,0-9,_,-)";
         logErrors_str[13] = "Нельзя регистрироваться так часто";
         //======================= index2

         gametext_str[103] = "Играть";
         // Main-menu buttons at 103-106, matching English keys.
         gametext_str[104] = "Ярмарка";
         gametext_str[105] = "Прислать вопрос";  //присланный вопрос
         gametext_str[106] = "Поддержать";           //поддержать игру
         //==========================
//         =================Выбор героя:
         gametext_str[107] = "Маг"; 
         // Hero names and talents keep the same 107-112 layout as English: each name's talent is
         // three keys later.
         gametext_str[108] = "Ниндзя";
         gametext_str[109] = "Рыцарь";

         gametext_str[110] = "При неудачной атаке есть шанс нанести урон сопернику";
         gametext_str[111] = "Наносит x1.5 урон при победе на своей атаке, получает x1.5 контратаку";
         gametext_str[112] = "Блокирует половину контрудара";
         gametext_str[113] = "Начать";
         gametext_str[114] = "Назад";
         gametext_str[115] = "Выберите героя";
         gametext_str[116] = "Поиск игрока...";
         gametext_str[117] = "Прервать";

         //=============== shop - index3:
         gametext_str[118] = "Атака:";
         gametext_str[119] = "Защита:";
         gametext_str[120] = "Здоровье:";
         gametext_str[121] = "Надеть";
         gametext_str[122] = "Снять";
         gametext_str[123] = "Добавить монеты";
         gametext_str[124] = "Купить";
         gametext_str[125] = "Назад";
         gametext_str[126] = "Итог:";
         gametext_str[127] = "Фильтр"; // фильтр
         gametext_str[128] = "Герой"; // Фильтр Герой
         gametext_str[129] = "Тип вещей"; // Фильтр Тип вещей
         gametext_str[130] = "Тип оружия"; // Фильтр Тип оружия
         gametext_str[131] = "Категория умений"; // Фильтр Категория умений
         gametext_str[132] = "Дополнительно"; // Фильтр Дополнительно
         gametext_str[133] = "Оружие"; // Фильтр Оружие
         gametext_str[134] = "Умение"; // Фильтр Умение
         gametext_str[135] = "Отмена";// Отмена
         gametext_str[136] = "Применить";// Применить
         gametext_str[137] = "Показать мои вещи"; // Показать мои вещи
         gametext_str[138] = "Показывать недоступные";// Показывать недоступные
         gametext_str[139] = "Подтвердить покупку";//Подтвердить покупку
         gametext_str[140] = "Хм... Нет";// Хм... Нет
         gametext_str[141] = "Беру";//Беру
         gametext_str[142] = "Выберите количество";//Выберите количество
         gametext_str[143] = "Раунд";


         //============== Имена вещей
         stuffsnames_str[0] = "";
         // Keys 0-8 are empty text and 9-37 are names, mirroring the English item table so any
         // item key works in both languages.
         stuffsnames_str[1] = "";
         stuffsnames_str[2] = "";
         stuffsnames_str[3] = "";
         stuffsnames_str[4] = "";
         stuffsnames_str[5] = "";
         stuffsnames_str[6] = "";
         stuffsnames_str[7] = "";
         stuffsnames_str[8] = "";
         stuffsnames_str[9] =  "Тень наемника";
         stuffsnames_str[10] = "Поступь ассасина";
         stuffsnames_str[11] = "Медальон храбрости";
         stuffsnames_str[12] = "Крадущийся тигр";
         stuffsnames_str[13] = "Печать мудрости";
         stuffsnames_str[14] = "Маска неуловимости";
         stuffsnames_str[15] = "Саи";
         stuffsnames_str[16] = "Маска скрытности";
         stuffsnames_str[17] = "Шест наёмника";
         stuffsnames_str[18] = "Нунчаки ловкости";
         stuffsnames_str[19] = "Серебряный рыцарь";
         stuffsnames_str[20] = "Королевский гвардеец";
         stuffsnames_str[21] = "Мантия хаоса";
         stuffsnames_str[22] = "Мантия разрушения";
         stuffsnames_str[23] = "Меч мясника";
         stuffsnames_str[24] = "Сумеречный клинок";
         stuffsnames_str[25] = "Шлем бесстрашия";
         stuffsnames_str[26] = "Шлем крестоносца";
         stuffsnames_str[27] = "Топор силы";
         stuffsnames_str[28] = "Палица истины";
         stuffsnames_str[29] = "Клинок чести";
         stuffsnames_str[30] = "Секира разрушения";
         stuffsnames_str[31] = "Борода колдуна";
         stuffsnames_str[32] = "Огненная борода";
         stuffsnames_str[33] = "Ледяной жезл";
         stuffsnames_str[34] = "Посох чародея";
         stuffsnames_str[35] = "Повелитель молний";
         stuffsnames_str[36] = "Магический молот";
         stuffsnames_str[37] = "Огенная смерть";

         //========== Named skills spells:
         skillsNames_str[0] = "Скрытность";
         // Russian skill names and descriptions at keys 0-35, in the same name-then-description
         // grouping as English. Keys match, but the wording is not a literal translation.
         skillsNames_str[1] = "Сюрикен";
         skillsNames_str[2] = "Дизориентация";
         skillsNames_str[3] = "Запугивание";
         skillsNames_str[4] = "Хитрость";
         skillsNames_str[5] = "Смертельный удар";
         skillsNames_str[6] = "Безжалостный убийца";
         skillsNames_str[7] = "Отравленная стрела";
         skillsNames_str[8] = "Ослепление";
         skillsNames_str[9] = "Последний бой";
         skillsNames_str[10] = "Удар сверху";
         skillsNames_str[11] = "Живучесть";
         skillDiscr_str[0] = "При поражении в атаке нет контрудара";
         skillDiscr_str[1] = "При удачной атаке наносится +40% урона от оружия";
         skillDiscr_str[2] = "Защита соперника снижается до 0";
         skillDiscr_str[3] = "Заменяет негодный вопрос";
         skillDiscr_str[4] = "Позволяет дать два ответа на вопрос";
         // The Russian key 5 adds that armour is taken into account, which the English key 5 does
         // not mention. Readers see different detail depending on language.
         skillDiscr_str[5] = "При победе в четырех раундах подряд, герой наносит смертельный удар (4х урон, броня учитывается)";
         skillDiscr_str[6] = "Сила удачной контратаки увеличивается в 3 раза";
         skillDiscr_str[7] = "Соперник теряет по 3% от max HP в каждый свой ход, начиная со след.";
         skillDiscr_str[8] = "Соперник только отбивается, вероятность его контратаки равна 50%";
         skillDiscr_str[9] = "Защита твоего героя обнуляется, зато её процент*3 добавляется к атаке";
         skillDiscr_str[10] = "Если атака удачна, атакуешь еще один раз, каждый раз твой урон возрастает на 20%";
         skillDiscr_str[11] = "Половина нанесенного урона добавляется к твоему здоровью";

         skillsNames_str[12] = "Тактика";
         skillsNames_str[13] = "Не сдаваться";
         skillsNames_str[14] = "Сосредоточенность";
         skillsNames_str[15] = "Второй меч";
         skillsNames_str[16] = "Превосходство";
         skillsNames_str[17] = "Поднять щиты";
         skillsNames_str[18] = "Воззвание к чести";
         skillsNames_str[19] = "Бой с щитом";
         skillsNames_str[20] = "Бой насмерть";
         skillsNames_str[21] = "Лечение";
         skillsNames_str[22] = "Отсутствие страха";
         skillsNames_str[23] = "Освобождение";
         skillDiscr_str[12] = "Добавляет 20 секунд на обдумывание(в вопросах, кроме игры на реакцию)";
         skillDiscr_str[13] = "При поражении ход снова твой";
         skillDiscr_str[14] = "Аткака возрастает на 15%, защита возрастает на 20%";
         skillDiscr_str[15] = "50/50 в вопросе с варинтами ответов";
         skillDiscr_str[16] = "Проиграв бой, ты уменьшаешь свой куллдаун на доп. 4(уходит в минус)";
         skillDiscr_str[17] = "Здоровье героя не может опуститься ниже 1";
         skillDiscr_str[18] = "Никакие умения не действут, а которые работают замораживаются";
         skillDiscr_str[19] = "Отнимает 20% атаки и прибавляет 100% защиты";
         skillDiscr_str[20] = "твои 4 хода нападения подряд без защиты и контрудара, а затем 2 раза от соперника то же самое";
         skillDiscr_str[21] = "Восстанавливает четверть отсутствующего хп. Очередь атаки переходит к сопернику.";//Восстановление четверти здоровья. Атака переходит к сопернику
         skillDiscr_str[22] = "Время раздумья сокращается в 2 раза, но нанесенный урон увеличивается в 4 раза";
         skillDiscr_str[23] = "Все работающие умения убираются у соперника";

         skillsNames_str[24] = "Волшебная стрела";
         skillsNames_str[25] = "Зоркость";
         skillsNames_str[26] = "Слабость";
         skillsNames_str[27] = "Проницатетльность";
         skillsNames_str[28] = "Иллюзия";
         skillsNames_str[29] = "Огненный щит";
         skillsNames_str[30] = "Огненный шар";
         skillsNames_str[31] = "Воздействие на разум";
         skillsNames_str[32] = "Магический щит";
         skillsNames_str[33] = "Паралич";
         skillsNames_str[34] = "Магический вихрь";
         skillsNames_str[35] = "Заморозка";
         skillDiscr_str[24] = "Наносит 50% урона от оружия, игнорируя защиту";
         skillDiscr_str[25] = "Открывается первая цифра ответа на числовой вопрос, время восстанавливается";
         skillDiscr_str[26] = "Нанесенный противником урон снижается на 25%";
         skillDiscr_str[27] = "Точность ответа на числовой вопрос увеличивается в 3 раза";
         skillDiscr_str[28] = "В случае поражения раунд переигрывается";
         skillDiscr_str[29] = "30% от нанесенноги соперником урона, получает он сам";
         skillDiscr_str[30] = "Наносит 115% урона от оружия\u00A0";
         skillDiscr_str[31] = "Позволяет выбрать категорию вопроса";
         skillDiscr_str[32] = "Блокирует любой урон соперника";
         skillDiscr_str[33] = "Кулдаун соперника увеличивается на 4 хода";
         // The Russian key 34 describes a different effect from the English key 34, and key 35
         // differs similarly. Any change to these skills' behaviour means rewriting both
         // languages' entries, not just one.
         skillDiscr_str[34] = "Выпадают 2 случайных использованных скилла";
         skillDiscr_str[35] = "4 хода твоей атаки, контратака соперника нулевая";
         // Turn-order and skill-card labels at 9-11 and 24-27 mirror the English keys; keys 12-23
         // and 28-39 stay null here too.
         gametext_str[9] = "Вы ходите первым";
         gametext_str[10] = "Вы ходите вторым";
         gametext_str[11] = "И сможете выбрать тип вопроса в свой ход";//Вы ходите вторым, поэтому можите выбрать тип вопроса
         gametext_str[24] = "Кулдаун:";//Кулдаун:
         gametext_str[25] = "Действует ходов:"; // Действует ходов:
         gametext_str[26] = "Применить";//Применить
         gametext_str[27] = "Описание";//Описание

         gametext_str[40] = "Назад"; // Назад
         // Key 41 is assigned twice in a row. The second assignment on the next line overwrites
         // this one, so after the method the Russian key 41 holds only the shorter label.
         gametext_str[41] = "Атаковать";
         gametext_str[41] = "Атака";
         gametext_str[42] = "Ваш ход";
         gametext_str[43] = "Вы можете выбрать заклинание или атаковать сразу.";
         gametext_str[44] = "Подождите";  //Подождите
         gametext_str[45] = "Ваш соперник думает.";  //Ваш соперник думает.
         gametext_str[83] = "Выберите категорию";// Выберите категорию

         // gametext2_str gets the same seven keys (0-6) as in English, here without the tab at key
         // 4.
         gametext2_str[0] = "Ходов действия"; //Ходов действия
         gametext2_str[1] = "Тип"; //тип
         gametext2_str[2] = "Перманентный"; //Перманентный
         gametext2_str[3] = "Разовый"; //Разовый
         gametext2_str[4] = "Моментальный";//Моментальный
         gametext2_str[5] = "Вопросы"; //Вопросы 
         gametext2_str[6] = "Кулдаун"; //Кулдаун

         // Category short names at 84-88 and long titles at 89-93, keeping the five-key offset
         // used in English.
         gametext_str[84] = "С вариантами";   // С вариантами
         gametext_str[85] = "Числовой";  //Числовой
         gametext_str[86] = "На реакцию";   //На реакцию
         gametext_str[87] = "На память";//На память
         gametext_str[88] = "На внимательность";//На внимательность

         gametext_str[89] = "Вопрос с вариантами ответов"; //Вопрос с вариантами ответов
         gametext_str[90] = "Числовой вопрос"; //Числовой вопрос
         gametext_str[91] = "Игра на реакцию";//Игра на реакцию
         gametext_str[92] = "Игра на память"; //Игра на память
         gametext_str[93] = "Игра на внимательность"; //Игра на внимательность

         gametext_str[46] = "Правильный ответ:";   //Правильный ответ:
         gametext_str[47] = "Время: "; // Время: осталось секунд

         gametext_str[54] = "Выберите карточку с изображением:";  //Выберите карточку с изображением 

         // These bird names are in a grammatical case that continues the key 54 prompt, so shown
         // after it they read as one phrase. Shown alone, they read as fragments.
         gametext_str[48] = "АМАДИНЫ";  //Амадины
         gametext_str[49] = "ГОЛУБЯ";  // голубя(ДАТ.ПАД.)
         gametext_str[50] = "КАНАРЕЙКИ";// канарейки
         gametext_str[51] = "КОЛИБРИ";// колибри
         gametext_str[52] = "ПОПУГАЯ";// попугая
         gametext_str[53] = "СИНИЦЫ"; // синицы

         // Flag captions at 55-66 are likewise worded to continue the key 54 prompt, beginning
         // with the word for "flag" in the matching case.
         gametext_str[55] = "Флага ЯПОНИИ";  //Флаг ЯПОНИИ
         gametext_str[56] = "Флага АРМЕНИИ";  // АРМЕНИИ
         gametext_str[57] = "Флага ИСПАНИИ"; // ИСПАНИИ
         gametext_str[58] = "Флага РОССИИ";  // РОССИИ
         gametext_str[59] = "Флага АВСТРИИ";// АВСТРИИ
         gametext_str[60] = "Флага ФРАНЦИИ"; //ФРАНЦИИ
         gametext_str[61] = "Флага ЧЕХИИ"; // ЧЕХИИ
         gametext_str[62] = "Флага ПОЛЬШИ"; // ПОЛЬШИ
         gametext_str[63] = "Флага КИРГИЗИИ"; //КИРГИЗИИ
         gametext_str[64] = "Флага МОРОККО"; //МОРОККО
         gametext_str[65] = "Флага ВЕНГРИИ"; //ВЕНГРИИ
         gametext_str[66] = "Флага НИДЕРЛАНДОВ";  //НИДЕРЛАНДОВ
         // Logo captions at 67-78 follow the same pattern, with the brand in Latin letters after
         // the Russian word for "logo".
         gametext_str[67] = "Логотипа SUBARU";  // - маркера
         gametext_str[68] = "Логотипа VW";  // - маркера
         gametext_str[69] = "Логотипа HONDA";  // - маркера
         gametext_str[70] = "Логотипа CHEVROLET";  // - маркера
         gametext_str[71] = "Логотипа BENTLEY";  // - маркера
         gametext_str[72] = "Логотипа JAGUAR";  // - маркера
         gametext_str[73] = "Логотипа INFINITY";  // - маркера
         gametext_str[74] = "Логотипа CITROEN";  // - маркера
         gametext_str[75] = "Логотипа TOYOTA";  // - маркера
         gametext_str[76] = "Логотипа SKODA";  // - маркера
         gametext_str[77] = "Логотипа HYUNDAI";  // - маркера
         gametext_str[78] = "Логотипа MERCEDES"; // - маркера
         gametext_str[144] = "Верно";//Верно
         gametext_str[145] = "Не Верно";//Не Верно
         // Mini-game instructions at 79-82 mirror English keys; key 82 again ends with a space for
         // an appended count.
         gametext_str[79] = "Найдите фигуру, дополняющую фигуру справа до полного квадрата";//Найдите картинку, которая дополняет фигуру справа до черного квадрата
         gametext_str[80] = "Выберите цвет следующей пешки";//Выберете цвет следующей пешки
         gametext_str[81] = "Запомните наибольшее количество последовательности";//Запомните как можно больше элементов
         gametext_str[82] = "Пешек: ";// Пешек:

         gametext_str[146] = "Приготвьтесь к следующему ходу!";// Приготвьтесь к следующему ходу
         gametext_str[147] = "Игра окончена!";  // Игра окончена
         gametext_str[148] = "Победа в раунде!";  // Вы выиграли раунд
         gametext_str[149] = "Поражение в раунде!";   // Проиграли, неудачник
         // The tie message embeds \r\n like its English counterpart, so it shows on two lines.
         gametext_str[150] = "Ничья в раунде!\r\n(Каждый из игроков получает небольшой урон)";
         // Unlike the English key 39, which puts its text right after the line break, the Russian
         // text wraps it in parentheses. Either way the line break comes first.
         additionalTxt_str[39] = "\r\n(Сработала способность мага)";
         //=========================================
         gametext_str[151] = "Победа!";     // Победа
         gametext_str[152] = "Поражение";
         gametext_str[153] = "Соперник отключился от сети";
         gametext_str[154] = "Вы отключились от сети";
         gametext_str[155] = "Соперник повержен";
         gametext_str[156] = "Ваш герой повержен";
         gametext_str[157] = "Вы отняли больший процент здоровья";
         gametext_str[158] = "У Вас отняли больший процент здоровья";



         gametext_str[159] = "Монеты добавлены";// Монеты добавлены
         gametext_str[160] = "Покупка отменена";   //Покупка отменена
         gametext_str[161] = "Возникли проблемы";  //Возникли проблемы

         gametext_str[162] = "Назад"; // Назад
         gametext_str[163] = "Ураааа!";  // Ура, в любой локации
         gametext_str[164] = "Повержен!";  // повержен
         gametext_str[165] = "Еще одну";// Еше одну

         //==============================
         additionalTxt_str[0] = "Будет доступна в ";//Будет доступна в 
         additionalTxt_str[1] = "Эта вещь уже куплена";// Эта вещь уже куплена
         additionalTxt_str[2] = "Доступна для покупки"; // Доступна для покупки
         additionalTxt_str[3] = "Не хватает монет"; // Не хватает монет
         additionalTxt_str[4] = "Пополнить"; // Пополнить
         additionalTxt_str[5] = "Описание";                //Описание
         additionalTxt_str[6] = "В коллекции - ";//В коллекции - 
         additionalTxt_str[7] = "Персонажи"; // Персонажи
         additionalTxt_str[8] = "Выход"; // Выход
         additionalTxt_str[9] = "Меню"; // Меню
         additionalTxt_str[10] = "Сохранить"; // Сохранить
         additionalTxt_str[11] = "Отмена"; // Отмена
         // Spaces on both sides here, compared with one leading space in English.
         additionalTxt_str[12] = " X ";

         additionalTxt_str[13] = "Покупка совершена";// Покупка совершена
         additionalTxt_str[14] = "Сохранено";  // Сохранено
         additionalTxt_str[15] = "Проблема с подключением"; // Проблема подключения
         additionalTxt_str[16] = "Тело";  // Тело
         additionalTxt_str[17] = "Голова";   // Привет, голова
         additionalTxt_str[18] = "Руки";  // Привет, руки
         // Key 19 is abbreviated in Russian, while English spells out the full word, so label
         // widths differ.
         additionalTxt_str[19] = "Доп.";  // Дополнительно
         additionalTxt_str[21] = "Использован";  // Использован
         additionalTxt_str[22] = "Кулдаун: ";//Кулдаун
         // Russian key 23 is a single word, while English key 23 states the reason in full, so the
         // Russian text gives less context for the same key.
         additionalTxt_str[23] = "Нельзя"; // Нельзя, не ваш ход
         additionalTxt_str[24] = "В вопросах";// В вопросах
         additionalTxt_str[25] = "Соперник отключился от сети";// Соперник отключился
         additionalTxt_str[26] = "Вы отключились от сети";// Вы отключились
         additionalTxt_str[27] = "Соперник выбирает категорию вопросов";// Соперник выбирает категорию вопросов
         additionalTxt_str[28] = "∞";
         // Single-line Russian text where English key 29 splits into two lines.
         additionalTxt_str[29] = "Вы отключились от сервера, пробуем восстановить соединение...";

         // Keys 30-38 mirror the English rating prompt and feedback form, including the line break
         // in key 30 and the asterisk linking 33 and 34.
         additionalTxt_str[30] = "Нравится игра? \r\n Тогда оцените ее в магазине и мы станем еще лучше!";
         additionalTxt_str[31] = "Да! Я с вами"; //Да, я с Вами!
         additionalTxt_str[32] = "Нет! Мне лень";//Нет, мне лень
         
         additionalTxt_str[33] = "Опишите проблему*"; 			// "Опишите проблему*"
         additionalTxt_str[34] = "*мы обязательно наградим вас за найденную неисправность";//*мы вознаградим за каждую сообщенную ошибку
         additionalTxt_str[35] = "Отправить";//Отправить
         additionalTxt_str[36] = "Отмена"; // отмена
         additionalTxt_str[37] = "Ваше сообщение отправлено, если у вас возникли проблемы мы постараемся их быстро решить, а если вы сообщили о баге, мы избавимся от него в кратчайшие сроки, а вам назначим награду. Спасибо за уделенное время!";// "Ваше сообщение отправлено, если у вас возникли проблемы мы постараемся их быстро решить, а если вы сообщили о баге, мы избавимся от него в кратчайшие сроки, а вам назначим награду. Спасибо за уделенное время!"
         additionalTxt_str[38] = "Нельзя посылать сообщения так часто, попробуйте чуть позднее"; // нельзя так часто отправлять сообщения, попробуйте позже
         //=============================== index 4
         additionalTxt2_str[0] = "Пока недоступно"; 							// "Пока недоступно"
         // additionalTxt2_str keys 0-4 mirror English; key 2 ends with a colon and space for the
         // appended record.
         additionalTxt2_str[1] = "Пока мы подбираем вам соперника, сыграйте в игру!";//"Пока мы подбираем вам соперника, сыграйте в игру!"
         additionalTxt2_str[2] = "Рекорд подряд: ";							// "Рекорд подряд"
         additionalTxt2_str[3] = "ВЕРНО";//верно
         additionalTxt2_str[4] = "НЕВЕРНО";//неверно


         //Обучение!

         teaches_str[0] = "Добро пожаловать в игру Mind Guardians! Прежде чем начнется ваше приключение, позвольте познакомить вас с основами";
         // Russian tutorial text fills the same keys as English, including out-of-order keys such
         // as 72 and 67, and leaves key 28 unassigned as well.
         teaches_str[1] = "Вы всегда можете закрыть обучение, нажав на крест, и открыть его повторно, найдя знак вопроса на экране";
         teaches_str[2] = "Если Вы не хотите вникать в тонкости и Вам не терпится начать, просто нажмите на кнопку играть! Или же пойдем дальше";
         teaches_str[3] = "В этих двух полях Вы можете видеть лигу с рейтингом и доступные монеты. Нажмите на значок лиги чтобы раскрыть их полный список";
         teaches_str[4] = "Здесь находятся кнопки настроек и сообщения, нажмите на них для более детального ознакомления";
         teaches_str[5] = "Это вход на ярмарку! Там вы можете приобретать разные вещи и заклинания, в общем тратить свои монеты на улучшения";
         teaches_str[72] = "Если возникли какие-то проблемы или вы нашли неисправность, пожалуйста, отправьте нам подробности, нажав сюда";
         teaches_str[6] = "Присылайте нам интересные вопросы, за которые вы получите монеты!(Пока недоступно)";
         teaches_str[7] = "Если Вам нравится наш проект, Вы всегда можете поддержать его различными способами (Пока недоступно)";
         teaches_str[8] = "Прежде чем куда-либо переходить, пожалуйста, закройте или завершите обучение";

         // Keys 9-17 and 67 again cover the battle introduction, with 17 mentioning the same
         // 30-coin reward as the English text.
         teaches_str[9] = "В этой игре вам нужно победить соперника в интеллектуально - аркадной схватке. Давайте разбираться как";
         teaches_str[10] = "В самом начале определяется кто ходит первым. Но если вы ходите вторым, то сможете выбрать категорию вопроса";
         teaches_str[11] = "Это игровое поле, хотите подробностей про него - жмите на стрелку. Ну а коли сами разберетесь, давите крест";
         teaches_str[12] = "Проведите по своему воину(тому, что слева) резким движением сверху вниз, чтобы открыть панель умений";
         teaches_str[13] = "На этой панели располагаются все доступные вам умения. Зайдите в Главноe меню->Настройки->Персонажи чтобы изучить их вне игры";
         teaches_str[14] = "Хотите изучить что такое УМЕНИЯ сами? Смело давите на крест. Чтобы мы вам все рассказали, жмите стрелку";
         teaches_str[15] = "Также вы можете просматривать умения соперника. Закончив все дейтвия, нажимайте на кнопку 'АТАКОВАТЬ' для начала раунда!";
         teaches_str[16] = "Хотите подробностей о том, как проходят раунды - давите на стрелку. Если вам надоело и хочется уже в бой - жмите крест и закончим";
         teaches_str[17] = "В награду за пройденное обучение мы дарим вам 30 монет, потратьте их на ярмарке с умом! В бой!";
         teaches_str[67] = "Спасибо за пройденное обучение, если вам что-то осталось не понятным, не стесняйтесь возвращаться сюда снова, удачи!";

         // Keys 18-30 and 63-66 describe the playing field and rounds, skipping 28 as in English.
         teaches_str[18] = "На игровом поле отображены ваш герой, герой соперника и некоторые вещи, с которыми мы сейчас познакомимся";
         teaches_str[19] = "Здесь отображается здоровье - если оно опустится до 0, вы програли. Далее атака - сила, с которой вы наносите урон";
         teaches_str[20] = "И защита - процент блокируемого урона. Над сердечком отображен процент оставшегося здоровья, к нему мы еще вернемся";
         teaches_str[21] = "Это информационное поле - на нем написано что сейчас происходит. Если вы заблудитесь, то просто взгляните сюда!";
         teaches_str[22] = "Таймер отображает время, которое вам отведено на текущее действие. Он будет стоять, когда ходит соперник";
         teaches_str[23] = "Здесь отображается текущий раунд и общее их количество. Помните, как только закончатся раунды - закончится игра!";
         teaches_str[24] = "Если оба героя будут еще живы, победа будет определяться по проценту оставшегося здоровья(того, что над сердечком)";
         teaches_str[25] = "Выберите одно из этих умений. Помните, что у каждого героя свой набор способностей, загляните на ярмарку чтобы увидеть все!";
         teaches_str[26] = "Здесь вы видите название умения, его кулдаун (то количество раундов, когда применение умений запрещено) и количество ходов действия";
         teaches_str[27] = "В игре есть 4 типа умений, для подробностей жмите стрелку, если это вам неинтересно, просто давите на крест и пойдем дальше";
         teaches_str[29] = "Тут вы можете прочитать описание умения и применить его если это возможно. Давайте же сделаем это и посмотрим что произойдет";
         teaches_str[30] = "Если умение не моментальное, оно отобразится на этой панели и при выполнении всех условий сработает";
         teaches_str[63] = "Каждый раунд - это схватка между соперниками в одном из типов игр, который выбирается случайнм образом!";
         teaches_str[64] = "Победив в такой игре, у вас проходит либо атака(если ход был ваш), либо контратака(если был ход соперника)";
         teaches_str[65] = "Каждый герой имеет уникальный набор способностей и характеристик, которые влияют на на наносимый и получаемый урон";
         teaches_str[66] = "Также урон будет зависеть от примененных умений. Итоговый урон отнимется от текщего здоровья и начнется следующий раунд";

         // The colour-to-skill-type pairing at 31-34 matches the English branch key for key.
         teaches_str[31] = "Если цвет оранжевый - это значит умение моментальное, произойдет сразу после применения";
         teaches_str[32] = "Если цвет фиолетовый - это манипуляция с вопросами, применяется во время определнного типа схватки, читайте описание";
         teaches_str[33] = "Если цвет зеленый - оно сработает только один раз при выполнении условий, данных в описании";
         teaches_str[34] = "И, наконец, если цвет голубой - значит умение будет работать на протяжении всех ходов действия. С типами умений все!";
         teaches_str[35] = "Это экран выбора персонажа. Каждый из них обладает уникальной функцией, вы можете нажать на любого для ознакомления";
         teaches_str[36] = "После выбора персонажа здесь появится кнопка начать, просто жмете ее и ждете когда вам подберется соперник";

         // Warnings at 70-71 and the training prompt at 68, mirroring the English keys.
         teaches_str[70] = "Пожалуйта, играйте только при стабильном интернет-соединении, иначе это может стать причиной вашего поражения";
         teaches_str[71] = "Также не сворачивайте игру во время матча, иначе вам сразу будет присужено поражение";
         teaches_str[68] = "Если хотите пройти обучающую игру, жмите кнопку далее, если нет - на крест";

         // Market and settings tutorial keys 37-61 and 69 match the English layout.
         teaches_str[37] = "Так как вы играете впервые, прежде чем вы столкнетесь с реальным человеком, вам необходимо пройти обучение игре";
            teaches_str[38] = "Это ярмарка. Здесь полученные монеты вы можете обменять на разные улучшения и умения";
        teaches_str[39] = "Если вам не хватает монет на желанную вещь, вы всегда можете добавить их, нажав на эту кнопку";
        teaches_str[40] = "На этих полках размещаются вещи либо умения. Вы можете выбрать любое из них для подробностей";
        teaches_str[41] = "Помните, что как вещи, так и умения расчитаны на определенное количество использований";
        teaches_str[42] = "Вы можете примерять вещи, снимать их, а также наблюдать за изменениями характеристик здесь";
        teaches_str[43] = "Многие вещи взаимозаменяемы, надев одно, вы автоматически снимаете уже надетое";
        teaches_str[44] = "Как только вы решите, что такой вид героя вам нравится, нажимаете кнопку купить, и выбранные вещи станут вашими";
        teaches_str[45] = "Чтобы надеть их на своего героя, необходимо зайти в главное меню->настройки->персонажи";
        teaches_str[46] = "Здесь находится кнопка фильтра, вы можете переключиться между вещами и умениями, персонажами и т.д.";
        teaches_str[47] = "Если у вас возникнут какие-то проблемы или просто захотите что-то спросить, не стесняйтесь, пишите на help@gamesupport.example";
        teaches_str[48] = "В отличае от вещей, у умения есть описание и приобретаются они каждый отдельно";
        teaches_str[49] = "Нажав на кнопку купить вы можете выбрать желаемое количество и совершить сделку";
        teaches_str[50] = "Все купленные умения будут доступны вам в игре, а уж использовать их или нет - решать вам!";
        teaches_str[51] = "Вы можете выбрать персонажа, которого желаете улучшить";
        teaches_str[52] = "Выбор между умениями и оружием";
        teaches_str[53] = "Если выбрано оружие - вы можете выбрать его тип, чтобы не захламлять полки";
        teaches_str[54] = "Вы можете выбрать показ уже приобретенных вещей и недоступных";
        teaches_str[55] = "Здесь вы можете настроить своих персонажей - надеть приобретенные вещи, подробнее ознакомиться с характеристиками и т.д.";
        teaches_str[56] = "Кнопка выхода из своей учетной записи";
        teaches_str[57] = "Данное место по структуре похоже на ярмарку, все преобретенные вами вещи и умения отображаются на этих полках";
        teaches_str[58] = "Вы можете надеть или снять любую из вещей и нажать на кнопку сохранить, после чего это станет новым видом вашего героя";
        teaches_str[59] = "Вещи имеют свойства ломаться, четвертая цифра в описании предмета - то кол-во игр, которое вы можете провести в данной вещи";
        teaches_str[60] = "Воспользовавшись фильтрами, можно изменить отображение вещей на умения, а также переключиться между персонажами";
        teaches_str[61] = "Если вы в фильтре включите отображение умений, вы сможете увидить их оставшееся количество и прочитать описание";
        teaches_str[69] = "Помните, что умений у вас тоже определенное количество. Но оно будет уменьшаться только при использовании в игре";
       
        // Registration prompt at key 62, as in English.
        teaches_str[62] = "Для начала вам нужно пройти простую регистрацию в системе, это займет совсем немного времени!";
        
         // Key 73 is the last tutorial assignment in this branch. Once it runs, both languages
         // have filled the same set of teaches_str keys.
         teaches_str[73] = "Загляните в 'Главное меню -> Настройки -> Персонажи', чтобы посмотреть все свои вещи и умения";
        
     }

    }






}
