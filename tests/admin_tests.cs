/*
 * Drives the admin screen with simulated clicks and checks the statistics it shows. battle_func
 * writes results straight through dataanaliz. admin_func signs in a user with permission 2 and
 * opens the admin place. label_func reads back the text drawn at a screen point, so each test
 * writes data first and then opens a view to see it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class admin_tests
{
	/// <summary>The text of the latest label drawn over the point.</summary>
	static string label_func(float x, float y)
	{
		// Takes the last match because later draws lie on top; returns null when no label covers
		// the point.
		Drawn d = Engine.drawn_lst.LastOrDefault(e => e.kind_str == "Label" && e.rect.Contains(new Vector2(x, y)));
		return d == null ? null : d.text_str;
	}

	/// <summary>One battle's end as ladderGame_scr.recordStat_func writes it.</summary>
	static void battle_func(int war1, int war2, bool firstWon, int[] mySkills, int[] opSkills)
	{
		dataanaliz da = new dataanaliz() { wartype1_int = war1, wartype2_int = war2, isFirstWin_bl = firstWon };
		da.writeAllData();
		// My skills are written against the second class with the battle's result, the opponent's
		// against the first class with the opposite result; an empty array writes no skill rows.
		foreach (int sk in mySkills) da.writeSkillWork_func(sk, war2, firstWon);
		foreach (int sk in opSkills) da.writeSkillWork_func(sk, war1, !firstWon);
	}

	static void admin_func()
	{
		users.add_func("adm", "permission = 2");
		users.menu_func("adm");
		// Waits a second for the menu, then clicks the admin entry at the top right.
		play.cmd("wait 1", "click 639 18");
		Assert.True(play.drawn_func("Admin place"));
	}

	[Fact]
	public void admin_views_show_recorded_battles_and_close_returns()
	{
		play.start_func();
		battle_func(1, 2, true, new[] { 110001 }, new[] { 210001 });
		battle_func(3, 1, true, new[] { 310001 }, new int[0]);
		battle_func(2, 2, false, new int[0], new int[0]);
		admin_func();
		// class against class: the row class's wins over the column class, and the games
		Assert.Equal("100%\r\n(1)", label_func(140, 223));
		Assert.Equal("0%\r\n(1)", label_func(85, 277));
		Assert.Equal("100%\r\n(1)", label_func(85, 331));
		Assert.Equal("0%\r\n(1)", label_func(194, 223));
		Assert.Equal("100%\r\n(0)", label_func(140, 331));
		// games and wins per class; the mirror battle counts for class 2 only here
		play.cmd("click 180 83");
		// Three battles fill six class slots: class 1 plays 2 (33%) and wins 1, class 2 plays 3
		// (50%) with the mirror counted twice and wins 1, class 3 plays 1 and wins it.
		Assert.Equal("Games - 2(33%) Win - 50%", label_func(200, 169));
		Assert.Equal("Games - 3(50%) Win - 33%", label_func(200, 223));
		Assert.Equal("Games - 1(17%) Win - 100%", label_func(200, 277));
		// skills against classes: ninja's 110001 won against the knight, 210001 lost against the ninja
		play.cmd("click 234 83");
		Assert.True(play.drawn_func("pictures/skills/ninja/110001"));
		Assert.Equal("100%\r\n(1)", label_func(140, 223));
		Assert.Equal("0%\r\n(1)", label_func(85, 277));
		Assert.Equal("-", label_func(140, 277));
		Assert.Equal("100%\r\n(1)", label_func(85, 331));
		play.cmd("click 18 18");
		Assert.False(play.drawn_func("Admin place"));
		Assert.True(play.drawn_func("Play"));
		Assert.DoesNotContain(play.log_lst, l => l.Contains("Exception"));
	}

	[Fact]
	public void skill_view_scrolls_past_ten_rows_and_shows_none_without_skills()
	{
		play.start_func();
		admin_func();
		play.cmd("click 234 83");
		// With no battle written, the skill view draws no skill picture and no down arrow.
		Assert.False(play.drawn_func("pictures/skills/"));
		Assert.False(play.drawn_func("strelkadown"));
		int[] sk = { 110001, 110002, 110003, 110004, 120001, 130001, 210001, 210002, 210003, 210004, 220001 };
		battle_func(1, 2, true, sk, new int[0]);
		// The view is opened again so it reads the battle just written.
		play.cmd("click 234 83");
		// 11 skills and the header make 12 rows, 10 are shown: two steps down
		Assert.True(play.drawn_func("ninja/110001"));
		Assert.False(play.drawn_func("knight/220001"));
		Assert.False(play.drawn_func("strelkaup"));
		// Each click on the lower arrow moves the list one row, so two clicks bring the last skill
		// to the bottom row and remove the down arrow.
		play.cmd("click 32 705", "click 32 705");
		Assert.False(play.drawn_func("ninja/110002"));
		Assert.Equal("pictures/skills/knight/220001", Engine.drawn_lst.Last(d => d.rect.Contains(new Vector2(32, 655))).text_str);
		Assert.Equal("100%\r\n(1)", label_func(140, 655));
		Assert.False(play.drawn_func("strelkadown"));
		// The upper arrow moves back one row, so 110002 returns and 110001 stays hidden.
		play.cmd("click 32 165");
		Assert.True(play.drawn_func("ninja/110002"));
		Assert.False(play.drawn_func("ninja/110001"));
		Assert.DoesNotContain(play.log_lst, l => l.Contains("Exception"));
	}

	[Fact]
	public void test_button_logs_both_win_shares_and_every_simulated_game_has_a_winner()
	{
		play.start_func();
		admin_func();
		play.cmd("click test");
		Assert.Matches(@"^\d+% \d+% \d+$", play.log_lst.Last());
		// Every one of the 2000 simulated games must count for exactly one side, and each side
		// must win at least once.
		compIm sim = new compIm() { type1 = 1, type2 = 2, gameCount_int = 2000 };
		sim.statCollect_func();
		Assert.Equal(2000, sim.type1Won_int + sim.type2Won_int);
		Assert.True(sim.type1Won_int > 0 && sim.type2Won_int > 0);
	}
}
