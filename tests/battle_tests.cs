/*
 * Plays bot battles from the main menu to the finish screen with simulated clicks, then checks
 * what was drawn against users_table, gamelogs_table, stat_table and userscloses_table.
 * battle_func signs in, loads the right and numeric answers from the question database, starts the
 * search and waits for the battle scene. step_func then acts once per call from what is on screen,
 * and toEnd_func repeats it until the scene changes. quiz_dict, number_dict and answered_int are
 * shared static state set by battle_func, so it must run before any step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A bot battle from the menu to the finish screen: rounds, quiz and number mini-games, end of game, finish screen.</summary>
public class battle_tests
{
	/// <summary>
	/// Question text to the text of its right answer, taken from the answer column that rightanswer
	/// names: a row with rightanswer 3 maps to its answer3.
	/// </summary>
	static Dictionary<string, string> quiz_dict;
	/// <summary>
	/// Question text to the number that answers it.
	/// </summary>
	static Dictionary<string, int> number_dict;
	/// <summary>
	/// Questions answered by step_func since the last battle_func.
	/// </summary>
	static int answered_int;

	/// <summary>
	/// The last draw with exactly this text, or null when nothing carries it.
	/// </summary>
	static Drawn drawn_func(string text) { return Engine.drawn_lst.LastOrDefault(d => d.text_str == text); }

	/// <summary>
	/// Clicks the centre of the rectangle; the invariant culture keeps decimals as "32.5" in the
	/// command whatever the machine locale.
	/// </summary>
	static void click_func(Drawn d) { play.cmd(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", d.rect.center.x, d.rect.center.y)); }

	/// <summary>
	/// Opens a new connection for each query and disposes it when the table is filled.
	/// </summary>
	static DataTable rows_func(string sql, string db)
	{
		DataTable dt = new DataTable();
		using (SqlConnection conn = new SqlConnection(db))
		{
			conn.Open();
			new SqlDataAdapter(new SqlCommand(sql, conn)).Fill(dt);
		}
		return dt;
	}

	static string t_func(int i) { return language_scr.gametext_str[i]; }

	static int int_func(string sql) { return Convert.ToInt32(users.scalar_func(sql)); }

	/// <summary>A user who has seen the hints, with none left open and no room or One more left by other tests.</summary>
	static int user_func(string name, string setSql = null)
	{
		// Extra column assignments are joined after a comma, so "ratio = 1095" is set along with
		// the hints flag.
		return users.add_func(name, "firstgame = '1111111111'" + (setSql == null ? "" : ", " + setSql));
	}

	/// <summary>The signed-in user picks the wizard and Start; the search falls back to the bot and loads the battle.</summary>
	static void battle_func(string name, string lang = "en")
	{
		users.menu_func(name);
		// Switches language both in language_scr and in global before the question tables are
		// read.
		if (lang == "ru")
		{
			new language_scr().MyLanguage_func("rus");
			global.language_str = "ru";
		}
		// "en" reads quest1_eng and quest2_eng, any other code reads its own suffix, so "ru" reads
		// quest1_ru.
		string tail = lang == "en" ? "_eng" : "_" + lang;
		quiz_dict = new Dictionary<string, string>();
		// A question listed twice keeps the answer of its last row.
		foreach (DataRow r in rows_func("SELECT * FROM quest1" + tail, global.questDBconn_str).Rows) quiz_dict[r["question"].ToString()] = r["answer" + r["rightanswer"]].ToString();
		number_dict = new Dictionary<string, int>();
		foreach (DataRow r in rows_func("SELECT * FROM quest2" + tail, global.questDBconn_str).Rows) number_dict[r["question"].ToString()] = Convert.ToInt32(r["rightanswer"]);
		answered_int = 0;
		play.cmd("click Play", "wait 2");
		click_func(drawn_func("pictures/menues/pregame/wizport"));
		play.cmd("click Start");
		// Polls once per simulated second, up to 120 times, because the search falls back to the
		// bot only after a delay.
		for (int i = 0; i < 120 && Engine.loadedScene_str != "ladderGame_sc"; i++) play.cmd("wait 1");
		Assert.Equal("ladderGame_sc", Engine.loadedScene_str);
		play.cmd("wait 0.5");
	}

	/// <summary>Reloads the battle, as the bot fallback does, until the bot has the first move (the roll is not seeded).</summary>
	static void botFirst_func()
	{
		// At most 30 reloads; the assertion below fails if the bot never starts.
		for (int i = 0; i < 30 && !play.drawn_func(t_func(10)); i++)
		{
			Engine.loadScene_func("ladderGame_sc");
			play.cmd("wait 0.5");
		}
		Assert.True(play.drawn_func(t_func(10)));
	}

	/// <summary>Half a second of the battle as a player: attacks on its move, picks the category, answers a quiz or number question (right or wrong).</summary>
	static void step_func(bool right, string category_str)
	{
		Drawn d;
		// Found before the branches so the quiz and number branches share the same question.
		Drawn quest = Engine.drawn_lst.LastOrDefault(x => x.kind_str == "Label" && x.text_str != null && (quiz_dict.ContainsKey(x.text_str) || number_dict.ContainsKey(x.text_str)));
		// The branches are tried in order and a call takes at most one action, so a call that
		// clicks nothing waits half a second instead.
		if ((d = drawn_func(t_func(41))) != null)
		{
			click_func(d);
		}
		else if (play.drawn_func(t_func(83)) && category_str != null)
		{
			click_func(drawn_func(category_str));
		}
		else if (quest != null && quiz_dict.ContainsKey(quest.text_str) && drawn_func("pictures/mgames/vargame/myansw") == null && drawn_func("pictures/mgames/vargame/answ1fon") != null)
		{
			string answer = quiz_dict[quest.text_str];
			// Answer labels sit below y 480; a wrong answer is any such label whose text differs
			// from the right one.
			click_func(Engine.drawn_lst.Last(x => x.kind_str == "Label" && x.rect.y > 480 && (right ? x.text_str == answer : x.text_str != answer)));
			answered_int++;
		}
		else if (quest != null && number_dict.ContainsKey(quest.text_str) && drawn_func("OK") != null)
		{
			// A right answer is typed digit by digit, so 42 clicks "4" then "2"; a wrong one types
			// "1".
			foreach (char c in right ? number_dict[quest.text_str].ToString() : "1") click_func(drawn_func(c.ToString()));
			click_func(drawn_func("OK"));
			answered_int++;
		}
		else
		{
			play.cmd("wait 0.5");
		}
	}

	static void toEnd_func(bool right, string category_str)
	{
		// At most 3000 steps, each a click or half a second of waiting, before the finish scene is
		// required.
		for (int i = 0; i < 3000 && Engine.loadedScene_str == "ladderGame_sc"; i++) step_func(right, category_str);
		Assert.Equal("finGame_sc", Engine.loadedScene_str);
		play.cmd("wait 0.5");
	}

	[Fact]
	public void bot_battle_from_the_menu_runs_to_the_finish_screen_and_is_written()
	{
		play.start_func();
		int id = user_func("alice");
		battle_func("alice");
		// master of its own room; a bot of level 0 (rating 1000) with its users_table row and the default skills of its hero
		Assert.True(PhotonNetwork.isMasterClient);
		string bot = ladderGame_scr.opName_str;
		Assert.Equal(0, int_func("SELECT botlevel FROM bots_table WHERE botname = '" + bot + "'"));
		Assert.Equal(int_func("SELECT ratio FROM users_table WHERE name = '" + bot + "'"), ladderGame_scr.opRatio_int);
		int botWar = global.warrNumberByName(ladderGame_scr.opPersType_str);
		// The bot's skills must equal its hero's default skills in the same order.
		Assert.Equal(rows_func("SELECT skillindex FROM allskills_table WHERE isdefault = 1 AND warnumber = " + botWar, global.usersDBconn_str).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])), ladderGame_scr.opSkills_s.Select(k => k.skillIndex_int));
		// rounds to the end; on the second move the category is picked; quiz and number questions answered
		toEnd_func(true, t_func(85));
		Assert.True(answered_int > 0);
		// the result and the new rating shown are those of users_table
		bool won = play.drawn_func(t_func(163));
		Assert.NotEqual(won, play.drawn_func(t_func(164)));
		int ratio = int_func("SELECT ratio FROM users_table WHERE id = " + id);
		Assert.True(play.drawn_func(ratio + "<color="));
		// The change is measured from 1000, so 1012 shows "(+12)", 988 shows "(-12)" and 1000
		// shows "(+0)".
		Assert.True(play.drawn_func("(" + (ratio >= 1000 ? "+" : "") + (ratio - 1000) + ")"));
		Assert.Equal(1, int_func("SELECT gamecount FROM users_table WHERE id = " + id));
		Assert.Equal(won ? 1 : 0, int_func("SELECT gamewon FROM users_table WHERE id = " + id));
		Assert.Equal(won ? finscreen_scr.priceMoney_int : 0, int_func("SELECT dragcoins FROM users_table WHERE id = " + id));
		Assert.Equal(1, int_func("SELECT gamecount FROM users_table WHERE name = '" + bot + "'"));
		Assert.Equal(1, int_func("SELECT COUNT(*) FROM gamelogs_table WHERE withbot = 1 AND player1 = 'alice' AND player2 = '" + bot + "' AND finish = 1 AND whowon = '" + (won ? "alice" : bot) + "'"));
		Assert.Equal(2, int_func("SELECT SUM(gamecount) FROM stat_table WHERE type = 0"));
		Assert.Equal(1, int_func("SELECT SUM(gamewinner) FROM stat_table WHERE type = 0"));
		Assert.Equal(botWar == 3 ? 0 : 1, int_func("SELECT SUM(gamecount) FROM stat_table WHERE type = 1"));
	}

	[Fact]
	public void quiz_and_number_rounds_are_won_by_the_right_answer_and_lost_by_a_wrong_one()
	{
		play.start_func();
		user_func("bob");
		battle_func("bob");
		// The quiz round is answered right and the number round wrong, to cover both outcomes.
		foreach (bool quiz in new[] { true, false })
		{
			botFirst_func();
			while (!play.drawn_func(t_func(83))) step_func(false, null);
			float my = ladderGame_scr.myHealth_fl, op = ladderGame_scr.opHealth_fl;
			click_func(drawn_func(t_func(quiz ? 84 : 85)));
			while (!play.drawn_func(t_func(148)) && !play.drawn_func(t_func(149)) && !play.drawn_func(t_func(150))) step_func(quiz, null);
			Assert.True(play.drawn_func(t_func(quiz ? 148 : 149)));
			// Six seconds let the round's damage land before health is read.
			play.cmd("wait 6");
			// A right quiz answer leaves my health as it was and lowers the opponent's; a wrong
			// number answer lowers mine.
			Assert.Equal(quiz, ladderGame_scr.myHealth_fl == my);
			Assert.True(quiz ? ladderGame_scr.opHealth_fl < op : ladderGame_scr.myHealth_fl < my);
		}
		// a quiz question that cannot be read is not sent: neither the last one again nor a crash
		botFirst_func();
		while (!play.drawn_func(t_func(83))) step_func(false, null);
		// The quiz table is dropped after the questions were loaded, so the next quiz question
		// cannot be read.
		users.scalar_func("DROP TABLE quest1_eng", global.questDBconn_str);
		click_func(drawn_func(t_func(84)));
		play.cmd("wait 12");
		Assert.DoesNotContain(Engine.drawn_lst, d => d.text_str != null && quiz_dict.ContainsKey(d.text_str));
		Assert.DoesNotContain(play.log_lst, l => l.StartsWith("Exception"));
	}

	[Fact]
	public void a_networked_battle_waits_for_the_opponent_then_ends_on_the_finish_screen_when_none_comes()
	{
		play.start_func();
		user_func("erin");
		battle_func("erin");
		// The bot flag is cleared and the scene reloaded, so the battle waits for a networked
		// opponent that never joins.
		ladderGame_scr.isPlayWithBot_bl = false;
		Engine.loadScene_func("ladderGame_sc");
		play.cmd("wait 2");
		Assert.True(play.drawn_func("Ждем подключения оппонента..."));
		play.cmd("wait 7");
		Assert.Equal("finGame_sc", Engine.loadedScene_str);
		Assert.DoesNotContain(play.log_lst, l => l.StartsWith("Exception"));
	}

	[Fact]
	public void a_won_battle_shows_coins_rating_and_league_up_wears_the_items_and_back_opens_the_menu()
	{
		play.start_func();
		// Rating 1095 starts below 1100, so a win lifts the league from 0 to 1.
		int id = user_func("carol", "ratio = 1095");
		// gamestobroke 1 makes this item break after one battle; the next starts at 5 and drops to
		// 4.
		users.scalar_func("INSERT INTO userscloses_table (playerid, wepindex, place, warnumb, isup, gamestobroke, incrattack) VALUES (" + id + ", 30101, 0, 3, 1, 1, 1000)");
		users.scalar_func("INSERT INTO userscloses_table (playerid, wepindex, place, warnumb, isup, gamestobroke) VALUES (" + id + ", 30201, 1, 3, 1, 5)");
		battle_func("carol");
		toEnd_func(true, t_func(84));
		Assert.True(play.drawn_func(t_func(163)));
		int ratio = int_func("SELECT ratio FROM users_table WHERE id = " + id);
		Assert.True(ratio > 1100);
		Assert.True(play.drawn_func(ratio + "<color=#afe453> (+" + (ratio - 1095) + ")"));
		Assert.True(play.drawn_func("+" + finscreen_scr.priceMoney_int));
		Assert.Equal(finscreen_scr.priceMoney_int, int_func("SELECT dragcoins FROM users_table WHERE id = " + id));
		Assert.Equal(1, int_func("SELECT league FROM users_table WHERE id = " + id));
		Assert.True(play.drawn_func("pictures/leagueImage/1") && play.drawn_func("pictures/leagueImage/0") && play.drawn_func("pictures/menues/finscreen/arrow1"));
		Assert.Equal(4, int_func("SELECT gamestobroke FROM userscloses_table WHERE wepindex = 30201"));
		Assert.Equal(0, int_func("SELECT COUNT(*) FROM userscloses_table WHERE wepindex = 30101"));
		click_func(drawn_func(t_func(162)));
		play.cmd("wait 1");
		Assert.Equal("MainMenu_sc", Engine.loadedScene_str);
		Assert.True(play.drawn_func(ratio.ToString()));
	}

	[Fact]
	public void a_lost_battle_in_russian_shows_its_quiz_a_quote_rating_and_league_down_and_one_more_returns_to_the_menu()
	{
		play.start_func();
		// Rating 1065 in league 1, so a loss drops the league to 0.
		int id = user_func("dave", "ratio = 1065, league = 1");
		battle_func("dave", "ru");
		botFirst_func();
		while (!play.drawn_func(t_func(83))) step_func(false, null);
		click_func(drawn_func(t_func(84)));
		Drawn quest = null;
		// Polls up to 20 times half a second apart for a quiz question to appear.
		for (int i = 0; i < 20 && quest == null; i++, play.cmd("wait 0.5")) quest = Engine.drawn_lst.LastOrDefault(x => x.text_str != null && quiz_dict.ContainsKey(x.text_str));
		DataRow row = rows_func("SELECT * FROM quest1_ru", global.questDBconn_str).Rows.Cast<DataRow>().First(r => r["question"].ToString() == quest.text_str);
		// All four answers of the shown question come from the Russian table.
		for (int i = 1; i <= 4; i++) Assert.True(play.drawn_func(row["answer" + i].ToString()));
		toEnd_func(false, null);
		Assert.True(play.drawn_func(t_func(164)));
		Assert.Contains(rows_func("SELECT textru FROM umnfraze_table", global.usersDBconn_str).Rows.Cast<DataRow>(), r => play.drawn_func(r[0].ToString()));
		int ratio = int_func("SELECT ratio FROM users_table WHERE id = " + id);
		Assert.True(play.drawn_func(ratio + "<color=#d22c57> (" + (ratio - 1065) + ")"));
		Assert.Equal(0, int_func("SELECT league FROM users_table WHERE id = " + id));
		// A sum of zero means no game won and no coins paid.
		Assert.Equal(0, int_func("SELECT gamewon + dragcoins FROM users_table WHERE id = " + id));
		Assert.True(play.drawn_func("pictures/leagueImage/0") && play.drawn_func("pictures/leagueImage/1") && play.drawn_func("pictures/menues/finscreen/arrow2"));
		click_func(drawn_func(t_func(165)));
		// Three seconds for the menu to load before the hero portrait is checked.
		play.cmd("wait 3");
		Assert.Equal("MainMenu_sc", Engine.loadedScene_str);
		Assert.True(play.drawn_func("pictures/menues/pregame/wizport"));
	}
}
