/*
 * Draws a shop screen (type 1) and a characters screen (type 2) with immediate-mode GUI. Both work
 * on one DataTable of shelf rows, which load_func fills from a query chosen by screen type and by
 * the items/skills flag. Picking a cell fills detail_str. The filter window edits staged copies
 * that Apply commits before reloading, and the confirm window sets a quantity before buy_func.
 * Buying spends coins with a guarded UPDATE before writing the item or skills, while the
 * characters screen toggles isup in memory and writes it only on save. Messages go through the
 * static byeHappend_str, which Update clears after two seconds.
 */
using UnityEngine;
using System.Data;
using System.Data.SqlClient;

public class thestore : MonoBehaviour {
	/// <summary>
	/// While this is non-empty it is drawn last, over everything else, until Update times it out.
	/// </summary>
	public static string byeHappend_str;
	public static string buyIsOkTxt_str;
	public static string troubleBuyTxt_str;

	private int screenType_int; // 0 - not shown, 1 - shop, 2 - characters
	private int warNumb_int = 1; // hero on the shelves: 1 ninja, 2 knight, 3 wizard
	private bool isSkills_bl; // shelves show skills, not items
	private bool isShowMine_bl = true; // shop: show what is already bought
	private bool isShowUnavail_bl = true; // shop: show skills above the user's league
	private bool isFilter_bl; // filter window is open
	private int filtWar_int; // choices in the filter window, taken by Apply
	private bool filtSkills_bl;
	private bool filtMine_bl;
	private bool filtUnavail_bl;
	private bool isConfirm_bl; // purchase confirmation is open
	private int quantity_int = 1; // skills to buy
	private int coinsPack_int = 100; // coins that Add coins buys
	private float msgTime_fl; // how long the message is shown

	private DataTable shelf_dt = new DataTable(); // rows on the shelves
	/// <summary>
	/// -1 means nothing is picked. The value indexes shelf_dt.Rows, so it must be reset or
	/// rechecked whenever the table is reloaded.
	/// </summary>
	private int picked_int = -1; // picked row
	/// <summary>
	/// Only the first 8 rows are drawn, get pictures and can be picked. Later rows still count in
	/// the hero stats and are written by save.
	/// </summary>
	private int shelfCount_int = 8; // cells on the shelves
	private string[] detail_str = new string[5]; // details of the picked one
	private string[] total_str = new string[4]; // In total: attack, shield, health
	/// <summary>
	/// Index 0 to 2 stands for hero numbers 1 to 3.
	/// </summary>
	private string[] warName_str; // by hero number - 1
	/// <summary>
	/// This is indexed by a row's place column.
	/// </summary>
	private string[] placeName_str; // by place

	// rects
	private Rect title_rect;
	private Rect filterBut_rect;
	private Rect hero_rect;
	private Rect[] total_rect;
	private Rect[] shelf_rect;
	private Rect[] shelfTxt_rect;
	private Rect[] detail_rect;
	private Rect status_rect;
	private Rect priceCoin_rect;
	private Rect priceTxt_rect;
	private Rect tryOn_rect;
	private Rect refill_rect;
	private Rect back_rect;
	private Rect coin_rect;
	private Rect coinTxt_rect;
	private Rect addCoins_rect;
	private Rect buy_rect;
	private Rect msg_rect;
	private Rect window_rect;
	private Rect winTitle_rect;
	private Rect[] winHead_rect;
	private Rect[] filtWar_rect;
	private Rect[] winChoice_rect; // two in a row: type, additional
	private Rect[] winBut_rect; // cancel, apply
	private Rect less_rect;
	private Rect more_rect;
	private Rect quantity_rect;
	// textures
	private Texture2D but_t2d;
	private Texture2D back_t2d;
	private Texture2D coin_t2d;
	private Texture2D vydel_t2d;
	private Texture2D fonx_t2d;
	private Texture2D window_t2d;
	private Texture2D less_t2d;
	private Texture2D more_t2d;
	private Texture2D[] warPort_t2d;
	private Texture2D[] shelf_t2d;
	private Texture2D[] heroPict_t2d;

	void Start () {
		init_func();
	}

	void Update () {
		// The timer advances only while a message shows. Setting msgTime_fl to 0 restarts the two
		// seconds for a new message.
		if (!string.IsNullOrEmpty(byeHappend_str)) {
			msgTime_fl += Time.deltaTime;
			if (msgTime_fl >= 2f) {
				byeHappend_str = string.Empty;
				msgTime_fl = 0;
			}
		}
	}

	void OnGUI () {
		// Type 0 means hidden; the back button sets it.
		if (screenType_int == 0)
			return;
		// nothing is pressed under a hint or an open window
		GUI.enabled = !teach_cl.isTeachWork_bl && !isFilter_bl && !isConfirm_bl;
		drawScreen_func();
		// The windows stay usable unless a hint is running. The message box is drawn with GUI
		// enabled, so it is never greyed.
		GUI.enabled = !teach_cl.isTeachWork_bl;
		if (isFilter_bl)
			drawFilter_func();
		if (isConfirm_bl)
			drawConfirm_func();
		GUI.enabled = true;
		if (!string.IsNullOrEmpty(byeHappend_str)) {
			GUI.DrawTexture(msg_rect, fonx_t2d);
			label_func(msg_rect, byeHappend_str, global.textSize10_fl, TextAnchor.MiddleCenter);
		}
	}

	public void startMe_func() {
		open_func(1);
	}

	public void startPersSettings_func() {
		open_func(2);
	}

	/// <summary>
	/// Each opening switches to items, closes both windows and clears the pick. The hero and the
	/// shop's show flags are kept from the last visit.
	/// </summary>
	void open_func ( int type ) {
		screenType_int = type;
		isSkills_bl = false;
		isFilter_bl = false;
		isConfirm_bl = false;
		picked_int = -1;
		load_func();
	}

	/// <summary>
	/// Texts are read from language_scr here, so its arrays must already be filled when this
	/// component starts.
	/// </summary>
	void init_func () {
		buyIsOkTxt_str = language_scr.additionalTxt_str[13];
		troubleBuyTxt_str = language_scr.additionalTxt_str[15];
		warName_str = new string[] { language_scr.gametext_str[108], language_scr.gametext_str[109], language_scr.gametext_str[107] };
		placeName_str = new string[] { language_scr.additionalTxt_str[18], language_scr.additionalTxt_str[17], language_scr.additionalTxt_str[16], language_scr.additionalTxt_str[19] };

		title_rect = global.createRect_func(-0.25f, 0.01f, 0.5f, 0.07f);
		filterBut_rect = global.createRectLeft_func(0.01f, 0.01f, 0.16f, 0.07f);
		hero_rect = global.createRect_func(-0.8f, 0.1f, 0.45f, 0.45f);
		total_rect = new Rect[4];
		for (int i = 0; i < 4; i++)
			total_rect[i] = global.createRect_func(-0.8f, 0.57f + i * 0.045f, 0.45f, 0.04f);
		shelf_rect = new Rect[shelfCount_int];
		shelfTxt_rect = new Rect[shelfCount_int];
		for (int i = 0; i < shelfCount_int; i++) {
			// The cells form a 4×2 grid: column i%4 steps 0.28 across and row i/4 steps 0.18 down.
			// For example, cell 5 is column 1, row 1, at x 0.03, y 0.27, and its caption is 0.13
			// lower.
			shelf_rect[i] = global.createRect_func(-0.25f + (i % 4) * 0.28f, 0.09f + (i / 4) * 0.18f, 0.13f, 0.13f);
			shelfTxt_rect[i] = global.createRect_func(-0.25f + (i % 4) * 0.28f, 0.22f + (i / 4) * 0.18f, 0.13f, 0.035f);
		}
		detail_rect = new Rect[5];
		for (int i = 0; i < 5; i++)
			detail_rect[i] = global.createRect_func(-0.25f, 0.46f + i * 0.045f, 0.6f, 0.04f);
		status_rect = global.createRect_func(-0.25f, 0.69f, 0.6f, 0.04f);
		priceCoin_rect = global.createRect_func(0.4f, 0.46f, 0.05f, 0.05f);
		priceTxt_rect = global.createRect_func(0.46f, 0.46f, 0.2f, 0.05f);
		tryOn_rect = global.createRect_func(0.4f, 0.53f, 0.3f, 0.07f);
		refill_rect = global.createRect_func(0.4f, 0.68f, 0.3f, 0.07f);
		back_rect = global.createRect_func(-0.85f, 0.86f, 0.24f, 0.09f);
		coin_rect = global.createRect_func(-0.5f, 0.8f, 0.06f, 0.06f);
		coinTxt_rect = global.createRect_func(-0.43f, 0.8f, 0.2f, 0.06f);
		addCoins_rect = global.createRect_func(-0.2f, 0.79f, 0.26f, 0.08f);
		buy_rect = global.createRect_func(0.05f, 0.79f, 0.2f, 0.08f);
		msg_rect = global.createRect_func(-0.2f, 0.35f, 0.4f, 0.15f);

		window_rect = global.createRect_func(-0.35f, 0.12f, 0.7f, 0.72f);
		winTitle_rect = global.createRect_func(-0.3f, 0.14f, 0.6f, 0.06f);
		winHead_rect = new Rect[3];
		winChoice_rect = new Rect[4];
		// This loop sets header rows 1 and 2 and their choice pairs, [0],[1] and then [2],[3].
		// winHead_rect[0] is set separately, higher up, for the hero row.
		for (int i = 0; i < 2; i++) {
			winHead_rect[i + 1] = global.createRect_func(-0.3f, 0.40f + i * 0.14f, 0.6f, 0.04f);
			winChoice_rect[i * 2] = global.createRect_func(-0.3f, 0.45f + i * 0.14f, 0.28f, 0.07f);
			winChoice_rect[i * 2 + 1] = global.createRect_func(0.02f, 0.45f + i * 0.14f, 0.28f, 0.07f);
		}
		winHead_rect[0] = global.createRect_func(-0.3f, 0.21f, 0.6f, 0.04f);
		filtWar_rect = new Rect[3];
		for (int i = 0; i < 3; i++)
			filtWar_rect[i] = global.createRect_func(-0.3f + i * 0.21f, 0.26f, 0.18f, 0.12f);
		winBut_rect = new Rect[2];
		winBut_rect[0] = global.createRect_func(-0.3f, 0.74f, 0.28f, 0.08f);
		winBut_rect[1] = global.createRect_func(0.02f, 0.74f, 0.28f, 0.08f);
		// The confirm window's stepper shares the height of the first choice row, which only the
		// filter window uses.
		less_rect = global.createRect_func(-0.2f, 0.45f, 0.08f, 0.07f);
		quantity_rect = global.createRect_func(-0.1f, 0.45f, 0.2f, 0.07f);
		more_rect = global.createRect_func(0.12f, 0.45f, 0.08f, 0.07f);

		but_t2d = Resources.Load<Texture2D>("pictures/menues/shop/but");
		back_t2d = Resources.Load<Texture2D>("pictures/menues/pregame/backbut");
		coin_t2d = Resources.Load<Texture2D>("pictures/compict/coin");
		vydel_t2d = Resources.Load<Texture2D>("pictures/more/vydel");
		fonx_t2d = Resources.Load<Texture2D>("pictures/menues/shop/fonx");
		window_t2d = Resources.Load<Texture2D>("pictures/menues/shop/window");
		less_t2d = Resources.Load<Texture2D>("pictures/menues/shop/strelkaleft");
		more_t2d = Resources.Load<Texture2D>("pictures/menues/shop/strelkaright");
		warPort_t2d = new Texture2D[3];
		warPort_t2d[0] = Resources.Load<Texture2D>("pictures/menues/shop/categ/ninport");
		warPort_t2d[1] = Resources.Load<Texture2D>("pictures/menues/shop/categ/knightport");
		warPort_t2d[2] = Resources.Load<Texture2D>("pictures/menues/shop/categ/wizport");
		shelf_t2d = new Texture2D[shelfCount_int];
		// There is one slot per stuff type. dressHero_func fills them, and drawScreen layers them
		// in index order onto hero_rect.
		heroPict_t2d = new Texture2D[global.numberOfStuffsType_int];
	}

	// shelves of the catalogue (shop) or of the user's own (characters) for the hero
	void load_func () {
		string sql_str;
		// Shop skills are the non-default catalogue skills, with mine as the user's summed amount
		// or 0. Shop items are the catalogue, with mine counting the user's copies and isup fixed
		// at 0. Characters rows are the user's skills with amount above 0, or the user's items
		// joined to the catalogue for a name index, which is 0 when there is no match.
		if (screenType_int == 1 && isSkills_bl)
			sql_str = "SELECT a.skillindex, a.price, COALESCE((SELECT SUM(u.skillamount) FROM usersstuffs_table u WHERE u.playerid = @pid AND u.skillindex = a.skillindex), 0) AS mine FROM allskills_table a WHERE a.warnumber = @warnumb AND a.isdefault = 0 ORDER BY a.skillindex";
		else if (screenType_int == 1)
			sql_str = "SELECT a.wepindex, a.nameindex, a.place, a.incrattack, a.incrshield, a.incrhealth, a.gamestobroke, a.price, 0 AS isup, (SELECT COUNT(*) FROM userscloses_table u WHERE u.playerid = @pid AND u.wepindex = a.wepindex) AS mine FROM allcloses_table a WHERE a.warnumb = @warnumb ORDER BY a.place, a.wepindex";
		else if (isSkills_bl)
			sql_str = "SELECT skillindex, skillamount AS mine FROM usersstuffs_table WHERE playerid = @pid AND warnumber = @warnumb AND skillamount > 0 ORDER BY skillindex";
		else
			sql_str = "SELECT u.id, u.wepindex, COALESCE(a.nameindex, 0) AS nameindex, u.place, u.incrattack, u.incrshield, u.incrhealth, u.gamestobroke, u.isup FROM userscloses_table u LEFT JOIN allcloses_table a ON a.wepindex = u.wepindex WHERE u.playerid = @pid AND u.warnumb = @warnumb ORDER BY u.place, u.wepindex";

		SqlConnection conn = new SqlConnection(global.usersDBconn_str);
		SqlCommand comm = new SqlCommand(sql_str, conn);
		comm.Parameters.AddWithValue("@pid", global.userId_int);
		comm.Parameters.AddWithValue("@warnumb", warNumb_int);
		// A fresh table is made before the fill, so a failed query leaves empty shelves and the
		// trouble message.
		shelf_dt = new DataTable();
		try {
			conn.Open();
			SqlDataAdapter myAdapter = new SqlDataAdapter(comm);
			myAdapter.Fill(shelf_dt);
		}catch{
			byeHappend_str = troubleBuyTxt_str;
		}finally{
			conn.Close();
		}

		// The loop runs backwards so that RemoveAt does not shift rows not yet checked. Only the
		// shop filters: owned rows go when isShowMine_bl is off, and skills above the user's
		// league go when isShowUnavail_bl is off.
		for (int i = shelf_dt.Rows.Count - 1; i >= 0; i--) {
			DataRow row = shelf_dt.Rows[i];
			if (screenType_int == 1 && ((!isShowMine_bl && (int)row["mine"] > 0) || (!isShowUnavail_bl && isSkills_bl && league_func(row) > global.userLeague_int)))
				shelf_dt.Rows.RemoveAt(i);
		}
		// Pictures load only for the first eight rows, and each file name is the row's skill or
		// item index.
		for (int i = 0; i < shelf_dt.Rows.Count && i < shelfCount_int; i++) {
			if (isSkills_bl)
				shelf_t2d[i] = Resources.Load<Texture2D>(global.getSkillPictPath(warNumb_int) + "/" + shelf_dt.Rows[i]["skillindex"]);
			else
				shelf_t2d[i] = Resources.Load<Texture2D>(global.getWarPictPath(null, warNumb_int) + "/" + shelf_dt.Rows[i]["wepindex"]);
		}
		// After open or Apply, picked_int is -1. After a buy it is kept if still in range, and its
		// details are rebuilt from whatever row now has that index.
		if (picked_int >= shelf_dt.Rows.Count)
			picked_int = -1;
		if (picked_int >= 0)
			pick_func(picked_int);
		dressHero_func();
	}

	// lowest league of a skill: second digit of its index
	int league_func ( DataRow row ) {
		// For example, 123456 / 10000 = 12, and 12 % 10 = 2, minus 1 gives league 1. A digit of 1
		// gives league 0, and a digit of 0 gives -1.
		return (int)row["skillindex"] / 10000 % 10 - 1;
	}

	void pick_func ( int number ) {
		picked_int = number;
		DataRow row = shelf_dt.Rows[number];
		if (isSkills_bl) {
			skills sk = new skills((int)row["skillindex"]);
			detail_str[0] = sk.showSkillName_str;
			detail_str[1] = language_scr.additionalTxt_str[5] + " " + sk.discription_str;
			detail_str[2] = string.Empty;
			detail_str[3] = string.Empty;
			detail_str[4] = language_scr.additionalTxt_str[6] + row["mine"];
		} else {
			// The place column must be 0 to 3 to index placeName_str, and detail_str[4] shows the
			// games-to-break number as it is.
			detail_str[0] = global.nameOfStuff_func((int)row["nameindex"], 0) + " - " + placeName_str[(int)row["place"]];
			detail_str[1] = language_scr.gametext_str[118] + " +" + row["incrattack"] + "%";
			detail_str[2] = language_scr.gametext_str[119] + " +" + row["incrshield"] + "%";
			detail_str[3] = language_scr.gametext_str[120] + " +" + row["incrhealth"] + "%";
			detail_str[4] = row["gamestobroke"].ToString();
		}
	}

	// hero pictures and stats with the items on
	void dressHero_func () {
		// This starts from global.getWepIndex for the hero's first three places. Each row with
		// isup 1 then replaces its place and adds its percentages. For example, worn items with
		// incrattack 10 and 5 give base attack × 1.15.
		int[] wep_int = new int[global.numberOfStuffsType_int];
		float[] bonus_fl = new float[3];
		for (int i = 0; i < 3; i++)
			wep_int[i] = global.getWepIndex(warNumb_int, i);
		// Skill rows have no isup column, so the loop must be skipped for them. Shop item rows all
		// carry isup 0 until tried on.
		if (!isSkills_bl) {
			foreach (DataRow row in shelf_dt.Rows) {
				if ((int)row["isup"] == 1) {
					wep_int[(int)row["place"]] = (int)row["wepindex"];
					bonus_fl[0] += (int)row["incrattack"];
					bonus_fl[1] += (int)row["incrshield"];
					bonus_fl[2] += (int)row["incrhealth"];
				}
			}
		}
		// Index 0 means nothing is in that place, so the slot stays empty and is not drawn.
		for (int i = 0; i < wep_int.Length; i++)
			heroPict_t2d[i] = wep_int[i] == 0 ? null : Resources.Load<Texture2D>(global.getWarPictPath(null, warNumb_int) + "/" + wep_int[i]);
		// The hero number is made 0-based for the start parameters.
		global.unitParam_struct param_up = global.getStartParam(warNumb_int - 1);
		total_str[0] = language_scr.gametext_str[126];
		// Shield shows up to three decimals; attack and health show up to two.
		total_str[1] = language_scr.gametext_str[118] + " " + (param_up.attack * (1 + bonus_fl[0] / 100)).ToString("0.##");
		total_str[2] = language_scr.gametext_str[119] + " " + (param_up.shield * (1 + bonus_fl[1] / 100)).ToString("0.###");
		total_str[3] = language_scr.gametext_str[120] + " " + (param_up.health * (1 + bonus_fl[2] / 100)).ToString("0.##");
	}

	// Try on / Take off: one item a place
	void wear_func ( DataRow row ) {
		// The old state is read first, because the loop zeroes every row of the same place, this
		// one included. For example, with helmet A on and B off, pressing B sets A to 0 and B to
		// 1, and pressing B again leaves both off.
		int isUp_int = (int)row["isup"];
		foreach (DataRow other in shelf_dt.Rows) {
			if ((int)other["place"] == (int)row["place"])
				other["isup"] = 0;
		}
		row["isup"] = 1 - isUp_int;
		dressHero_func();
	}

	void drawScreen_func () {
		label_func(title_rect, screenType_int == 1 ? language_scr.gametext_str[104] : language_scr.additionalTxt_str[7], global.textSize7_fl, TextAnchor.UpperCenter);
		// The current choices are copied into the staged fields, so Cancel drops whatever the
		// window changed.
		if (button_func(filterBut_rect, but_t2d, language_scr.gametext_str[127])) {
			filtWar_int = warNumb_int;
			filtSkills_bl = isSkills_bl;
			filtMine_bl = isShowMine_bl;
			filtUnavail_bl = isShowUnavail_bl;
			isFilter_bl = true;
		}
		// The hero and the totals are shown only for items.
		if (!isSkills_bl) {
			for (int i = 0; i < heroPict_t2d.Length; i++) {
				if (heroPict_t2d[i] != null)
					GUI.DrawTexture(hero_rect, heroPict_t2d[i]);
			}
			for (int i = 0; i < total_rect.Length; i++)
				label_func(total_rect[i], total_str[i], global.textSize13_fl, TextAnchor.MiddleLeft);
		}

		// shelves
		for (int i = 0; i < shelf_dt.Rows.Count && i < shelfCount_int; i++) {
			DataRow row = shelf_dt.Rows[i];
			// For each cell, the picture is drawn first, then the highlight if the cell is picked,
			// then an invisible button over the whole cell that picks it.
			GUI.DrawTexture(shelf_rect[i], shelf_t2d[i]);
			if (picked_int == i)
				GUI.DrawTexture(shelf_rect[i], vydel_t2d);
			GUI.skin = global.ordbut_skin;
			GUI.contentColor = Color.white;
			if (GUI.Button(shelf_rect[i], GUIContent.none))
				pick_func(i);
			// The caption is the price in the shop, the owned amount plus a suffix for own skills,
			// and the games left for own items.
			string under_str;
			if (screenType_int == 1)
				under_str = row["price"].ToString();
			else if (isSkills_bl)
				under_str = row["mine"] + language_scr.additionalTxt_str[12];
			else
				under_str = row["gamestobroke"].ToString();
			label_func(shelfTxt_rect[i], under_str, global.textSize13_fl, TextAnchor.MiddleCenter);
		}

		if (picked_int >= 0)
			drawDetails_func(shelf_dt.Rows[picked_int]);

		if (button_func(back_rect, back_t2d, language_scr.gametext_str[125])) {
			// hints of the menu we return to: main menu or settings
			if (screenType_int == 1)
				global.teachInit_func(0, 0);
			else
				global.teachInit_func(6, 4);
			// Type 0 stops this screen's OnGUI, and the main menu background and start-menu flag
			// are set for the return.
			screenType_int = 0;
			MainMenu_scr.createFon_func(2);
			MainMenu_scr.isWeOnStartMenu_bl = true;
		}
		GUI.DrawTexture(coin_rect, coin_t2d);
		label_func(coinTxt_rect, MainMenu_scr.userCoins_int.ToString(), global.textSize10_fl, TextAnchor.MiddleLeft);
		// Add coins is shown only in the shop. Save is shown only on the characters item view and
		// reuses buy_rect, where the shop places Buy.
		if (screenType_int == 1 && button_func(addCoins_rect, but_t2d, language_scr.gametext_str[123]))
			addCoins_func();
		if (screenType_int == 2 && !isSkills_bl && button_func(buy_rect, but_t2d, language_scr.additionalTxt_str[10]))
			save_func();
	}

	void drawDetails_func ( DataRow row ) {
		for (int i = 0; i < detail_rect.Length; i++)
			label_func(detail_rect[i], detail_str[i], global.textSize13_fl, TextAnchor.MiddleLeft);
		// Try on works for items on both screens. In the shop it only dresses the preview hero,
		// because only save_func on the characters screen writes isup.
		if (!isSkills_bl && button_func(tryOn_rect, but_t2d, language_scr.gametext_str[(int)row["isup"] == 1 ? 122 : 121]))
			wear_func(row);
		// The characters screen stops here, with no price, status or buying.
		if (screenType_int != 1)
			return;

		GUI.DrawTexture(priceCoin_rect, coin_t2d);
		label_func(priceTxt_rect, row["price"].ToString(), global.textSize10_fl, TextAnchor.MiddleLeft);
		// status: the index of its text in additionalTxt_str
		int status_int = 2;
		// The checks run in order: a league above the user's gives 0, an owned item gives 1, a
		// price above the coins gives 3, and anything else gives 2. Skills skip the owned check,
		// so they can be bought again. For example, price 150 with 100 coins gives 3, which shows
		// both Refill and Buy.
		if (isSkills_bl && league_func(row) > global.userLeague_int)
			status_int = 0;
		else if (!isSkills_bl && (int)row["mine"] > 0)
			status_int = 1;
		else if ((int)row["price"] > MainMenu_scr.userCoins_int)
			status_int = 3;
		// The league name is appended only for status 0.
		label_func(status_rect, language_scr.additionalTxt_str[status_int] + (status_int == 0 ? " " + language_scr.leagues_str[league_func(row)] : string.Empty), global.textSize13_fl, TextAnchor.MiddleLeft);
		if (status_int == 3 && button_func(refill_rect, but_t2d, language_scr.additionalTxt_str[4]))
			addCoins_func();
		if (status_int >= 2 && button_func(buy_rect, but_t2d, language_scr.gametext_str[124])) {
			quantity_int = 1;
			isConfirm_bl = true;
		}
	}

	void drawFilter_func () {
		GUI.DrawTexture(window_rect, window_t2d);
		label_func(winTitle_rect, language_scr.gametext_str[127], global.textSize12_fl, TextAnchor.UpperCenter);
		label_func(winHead_rect[0], language_scr.gametext_str[128], global.textSize13_fl, TextAnchor.MiddleLeft);
		for (int i = 0; i < 3; i++) {
			// Portrait i selects hero number i+1, and the staged hero is highlighted.
			if (choiceBut_func(filtWar_rect[i], warPort_t2d[i], warName_str[i], filtWar_int == i + 1))
				filtWar_int = i + 1;
		}
		label_func(winHead_rect[1], language_scr.gametext_str[129], global.textSize13_fl, TextAnchor.MiddleLeft);
		// These two buttons are exclusive: items when filtSkills_bl is false, skills when it is
		// true.
		if (choiceBut_func(winChoice_rect[0], but_t2d, language_scr.gametext_str[133], !filtSkills_bl))
			filtSkills_bl = false;
		if (choiceBut_func(winChoice_rect[1], but_t2d, language_scr.gametext_str[134], filtSkills_bl))
			filtSkills_bl = true;
		if (screenType_int == 1) {
			label_func(winHead_rect[2], language_scr.gametext_str[132], global.textSize13_fl, TextAnchor.MiddleLeft);
			// Each press flips the staged show flag, and these toggles exist only in the shop.
			if (choiceBut_func(winChoice_rect[2], but_t2d, language_scr.gametext_str[137], filtMine_bl))
				filtMine_bl = !filtMine_bl;
			if (choiceBut_func(winChoice_rect[3], but_t2d, language_scr.gametext_str[138], filtUnavail_bl))
				filtUnavail_bl = !filtUnavail_bl;
		}
		if (button_func(winBut_rect[0], but_t2d, language_scr.gametext_str[135]))
			isFilter_bl = false;
		if (button_func(winBut_rect[1], but_t2d, language_scr.gametext_str[136])) {
			// Apply commits all staged choices, clears the pick and reloads the shelves.
			warNumb_int = filtWar_int;
			isSkills_bl = filtSkills_bl;
			isShowMine_bl = filtMine_bl;
			isShowUnavail_bl = filtUnavail_bl;
			isFilter_bl = false;
			picked_int = -1;
			load_func();
		}
	}

	void drawConfirm_func () {
		// picked_int is at least 0 here, because the confirm window opens only from the details of
		// a picked row.
		DataRow row = shelf_dt.Rows[picked_int];
		GUI.DrawTexture(window_rect, window_t2d);
		label_func(winTitle_rect, language_scr.gametext_str[139], global.textSize12_fl, TextAnchor.UpperCenter);
		label_func(winHead_rect[0], detail_str[0], global.textSize10_fl, TextAnchor.MiddleCenter);
		if (isSkills_bl) {
			label_func(winHead_rect[1], language_scr.gametext_str[142], global.textSize13_fl, TextAnchor.MiddleCenter);
			// The quantity never drops below 1 and has no upper limit. Items always buy one,
			// because the stepper is shown only for skills and Buy resets the quantity to 1.
			if (button_func(less_rect, less_t2d, string.Empty) && quantity_int > 1)
				quantity_int--;
			label_func(quantity_rect, quantity_int.ToString(), global.textSize10_fl, TextAnchor.MiddleCenter);
			if (button_func(more_rect, more_t2d, string.Empty))
				quantity_int++;
		}
		// The total is price × quantity, for example 30 × 4 = 120.
		label_func(winHead_rect[2], ((int)row["price"] * quantity_int).ToString(), global.textSize10_fl, TextAnchor.MiddleCenter);
		if (button_func(winBut_rect[0], but_t2d, language_scr.gametext_str[140]))
			isConfirm_bl = false;
		if (button_func(winBut_rect[1], but_t2d, language_scr.gametext_str[141])) {
			isConfirm_bl = false;
			buy_func(row);
		}
	}

	// coins are checked and spent, then the item or the skills are written
	void buy_func ( DataRow row ) {
		// The first check uses the cached coin count. The UPDATE repeats it in the database
		// through dragcoins >= @price, so 0 affected rows means not enough coins there.
		int price_int = (int)row["price"] * quantity_int;
		msgTime_fl = 0;
		if (price_int > MainMenu_scr.userCoins_int) {
			byeHappend_str = language_scr.additionalTxt_str[3];
			return;
		}
		SqlConnection conn = new SqlConnection(global.usersDBconn_str);
		SqlCommand pay = new SqlCommand("UPDATE users_table SET dragcoins = dragcoins - @price WHERE id = @id AND dragcoins >= @price", conn);
		pay.Parameters.AddWithValue("@price", price_int);
		pay.Parameters.AddWithValue("@id", global.userId_int);
		SqlCommand add;
		SqlCommand put;
		// For skills, the code tries to add to an existing row and inserts one only if none was
		// updated. For items, it always inserts a new unworn copy with the catalogue stats.
		if (isSkills_bl) {
			add = new SqlCommand("UPDATE usersstuffs_table SET skillamount = skillamount + @amount WHERE playerid = @pid AND skillindex = @index", conn);
			put = new SqlCommand("INSERT INTO usersstuffs_table (playerid, warnumber, skillindex, skillamount) VALUES (@pid, @warnumb, @index, @amount)", conn);
			add.Parameters.AddWithValue("@amount", quantity_int);
			put.Parameters.AddWithValue("@amount", quantity_int);
			add.Parameters.AddWithValue("@index", (int)row["skillindex"]);
			put.Parameters.AddWithValue("@index", (int)row["skillindex"]);
			add.Parameters.AddWithValue("@pid", global.userId_int);
		} else {
			add = null;
			put = new SqlCommand("INSERT INTO userscloses_table (playerid, wepindex, place, warnumb, isup, gamestobroke, incrattack, incrshield, incrhealth) VALUES (@pid, @index, @place, @warnumb, 0, @games, @att, @shield, @health)", conn);
			put.Parameters.AddWithValue("@index", (int)row["wepindex"]);
			put.Parameters.AddWithValue("@place", (int)row["place"]);
			put.Parameters.AddWithValue("@games", (int)row["gamestobroke"]);
			put.Parameters.AddWithValue("@att", (int)row["incrattack"]);
			put.Parameters.AddWithValue("@shield", (int)row["incrshield"]);
			put.Parameters.AddWithValue("@health", (int)row["incrhealth"]);
		}
		// These parameters are shared by both insert forms.
		put.Parameters.AddWithValue("@pid", global.userId_int);
		put.Parameters.AddWithValue("@warnumb", warNumb_int);
		try {
			conn.Open();
			if (pay.ExecuteNonQuery() == 0) {
				byeHappend_str = language_scr.additionalTxt_str[3];
			} else {
				// add is null for items, so put always runs. For skills, put runs only when the
				// UPDATE touched no row.
				if (add == null || add.ExecuteNonQuery() == 0)
					put.ExecuteNonQuery();
				// The cached coin count drops by the same price only after the writes succeed.
				MainMenu_scr.userCoins_int -= price_int;
				byeHappend_str = buyIsOkTxt_str;
			}
		}catch{
			byeHappend_str = troubleBuyTxt_str;
		}finally{
			conn.Close();
		}
		// The shelves are reloaded in every case, so mine, the pictures and the details reflect
		// the database.
		load_func();
	}

	// coins for money: the billing must answer paid
	void addCoins_func () {
		// The product name is 'coins' followed by the pack size, for example coins100. Coins are
		// added only when Purchase returns true.
		if (Billing.Purchase("coins" + coinsPack_int))
			global.addCoins_func(coinsPack_int);
		else
			byeHappend_str = troubleBuyTxt_str;
		msgTime_fl = 0;
	}

	// characters: the items on are written
	void save_func () {
		SqlConnection conn = new SqlConnection(global.usersDBconn_str);
		msgTime_fl = 0;
		try {
			conn.Open();
			// One UPDATE per row, by id, runs on one connection. Only characters item rows carry
			// id. An exception midway leaves the earlier rows written and shows the trouble
			// message.
			foreach (DataRow row in shelf_dt.Rows) {
				SqlCommand comm = new SqlCommand("UPDATE userscloses_table SET isup = @isup WHERE id = @id", conn);
				comm.Parameters.AddWithValue("@isup", (int)row["isup"]);
				comm.Parameters.AddWithValue("@id", (int)row["id"]);
				comm.ExecuteNonQuery();
			}
			byeHappend_str = language_scr.additionalTxt_str[14];
		}catch{
			byeHappend_str = troubleBuyTxt_str;
		}finally{
			conn.Close();
		}
	}

	/// <summary>
	/// The skin, colour, size and alignment are set before each label, because the other helpers
	/// switch GUI.skin. The size is truncated to int.
	/// </summary>
	void label_func ( Rect r, string text, float size, TextAnchor anchor ) {
		GUI.skin = global.nadp3_skin;
		GUI.contentColor = global.color5_clr;
		GUI.skin.label.fontSize = (int)size;
		GUI.skin.label.alignment = anchor;
		GUI.Label(r, text);
	}

	// picture, invisible button and text on it
	bool button_func ( Rect r, Texture2D pict, string text ) {
		GUI.DrawTexture(r, pict);
		GUI.skin = global.ordbut_skin;
		GUI.contentColor = Color.white;
		// The label is drawn after the button, so the text sits over the picture.
		bool isPressed_bl = GUI.Button(r, GUIContent.none);
		label_func(r, text, global.textSize10_fl, TextAnchor.MiddleCenter);
		return isPressed_bl;
	}

	bool choiceBut_func ( Rect r, Texture2D pict, string text, bool isChosen_bl ) {
		bool isPressed_bl = button_func(r, pict, text);
		// The highlight is drawn after the button, over the chosen choice.
		if (isChosen_bl)
			GUI.DrawTexture(r, vydel_t2d);
		return isPressed_bl;
	}
}
