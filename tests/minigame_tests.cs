using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Reaction, memory and qube rounds and the skills, in a bot battle reached from the menu.</summary>
public class minigame_tests
{
	const float wizard_fl = 283, knight_fl = 540;

	/// <summary>Menu, hero, Start; the search falls back to the bot; the coin toss gives the first move to me or the bot.</summary>
	static void battle_func(string name, float heroY, bool myFirst, int skill = 0)
	{
		play.start_func();
		Engine.frame_func();
		int id = users.add_func(name, "firstgame = '1111111111'");
		if (skill != 0) users.scalar_func("INSERT INTO usersstuffs_table (playerid, warnumber, skillindex, skillamount) VALUES (" + id + ", " + skill / 100000 + ", " + skill + ", 1)");
		users.menu_func(name);
		play.cmd("click Play", "wait 2", "click 570 " + heroY, "wait 1", "click Start");
		until_func(120, "You move first", "You go second");
		ladderGame_scr.isMyTurn_bl = myFirst;
	}

	/// <summary>Runs frames until one of the texts is drawn; returns it.</summary>
	static string until_func(float seconds, params string[] texts)
	{
		float end = Time.time + seconds;
		while (true)
		{
			string found = texts.FirstOrDefault(play.drawn_func);
			if (found != null) return found;
			Assert.True(Time.time < end, "waited for " + texts[0]);
			Engine.frame_func();
		}
	}

	/// <summary>My attack, with global.random2 seeded so the first roll gives game (1 var .. 5 qube) and then() holds.</summary>
	static void attack_func(int game, Func<System.Random, bool> then = null)
	{
		until_func(10, "Attack");
		int[] top = { 0, 40, 60, 80, 90, 100 };
		int s = 1;
		while (true)
		{
			System.Random r = new System.Random(s);
			int v = r.Next(1, 101);
			if (v > top[game - 1] && v <= top[game] && (then == null || then(r))) break;
			s++;
		}
		global.random2 = new System.Random(s);
		play.cmd("click Attack");
	}

	static Drawn drawn_func(string text) { return Engine.drawn_lst.LastOrDefault(d => d.text_str != null && d.text_str.Contains(text)); }

	static void clickAt_func(Drawn d) { play.cmd("click " + d.rect.center.x + " " + d.rect.center.y); }

	/// <summary>Waits for the round-winner panel, then for the round's end; returns the winner (1 me, 2 the bot, 3 draw).</summary>
	static int roundWinner_func(string shown = "")
	{
		for (float end = Time.time + 60; !gamefunctions.isShow_bl; Engine.frame_func()) Assert.True(Time.time < end, "waited for the round's end");
		play.cmd("wait 1");
		int winner = gamefunctions.whoIsWinner_int;
		Assert.True(play.drawn_func(shown), shown);
		for (float end = Time.time + 30; gamefunctions.isShow_bl; Engine.frame_func()) Assert.True(Time.time < end, "waited for the next turn");
		return winner;
	}

	/// <summary>Clicks the picture named in the prompt, or another one.</summary>
	static void react_func(bool right)
	{
		until_func(10, "Select a picture");
		Drawn name = Engine.drawn_lst[Engine.drawn_lst.FindIndex(d => d.text_str == "Select a picture of...") + 1];
		clickAt_func(Engine.drawn_lst.First(d => d.kind_str == "Texture" && d.text_str.Contains("reactiongame/type")
			&& (global.theNameToChoice(int.Parse(d.text_str.Split('/')[3].Substring(4)), int.Parse(d.text_str.Split('/')[4].Substring(3))) == name.text_str) == right));
	}

	[Fact]
	public void reaction_click_decides_the_round_and_the_bot_is_right_or_wrong_each_round()
	{
		battle_func("rea", knight_fl, true);
		attack_func(3, r => r.Next(0, 100) <= ladderGame_scr.botRAnswVer_fl);
		react_func(true);
		Assert.Equal(1, roundWinner_func("You won round!"));

		// A new battle (statics stay, as after One more): the bot answers wrong, so does my click.
		battle_func("rea2", knight_fl, true);
		attack_func(3, r => r.Next(0, 100) > ladderGame_scr.botRAnswVer_fl);
		react_func(false);
		Assert.Equal(3, roundWinner_func());
		Assert.False(reactiongame_cl.isOprRight_bl);
	}

	[Fact]
	public void memory_buttons_answer_the_sticks_in_turn()
	{
		for (int wrong = 0; wrong < 2; wrong++)
		{
			battle_func("mem" + wrong, knight_fl, true);
			attack_func(4);
			until_func(10, "Memorize");
			bool[] black = Engine.drawn_lst.Where(d => d.text_str.StartsWith("pictures/mgames/memgame/stick")).OrderBy(d => d.rect.x).Select(d => d.text_str.EndsWith("1")).ToArray();
			Assert.Equal(12, black.Length);
			// The black button answers type 1, the white one type 0; in the second battle the first answer is wrong.
			for (int i = 0; until_func(60, "Chose next pawns color", "round!", "tied!").StartsWith("Chose"); i++)
			{
				Drawn[] buttons = Engine.drawn_lst.Where(d => d.kind_str == "Button" && d.rect.height > 60).OrderBy(d => d.rect.x).ToArray();
				clickAt_func(buttons[black[i] != (wrong == 1) ? 0 : 1]);
			}
			int winner = roundWinner_func("Pawns: " + (wrong == 0 ? "" : "0"));
			if (wrong == 0) Assert.Equal(1, winner); else Assert.NotEqual(1, winner);
		}
	}

	[Fact]
	public void qube_click_on_a_cell_picks_it_and_its_frame_shows_right_or_wrong()
	{
		foreach (bool right in new[] { true, false })
		{
			battle_func(right ? "qube" : "qube2", knight_fl, true);
			attack_func(5);
			until_func(10, "Find a picture");
			play.cmd("wait 0.5");
			qubegame_cl qube = GameObject.Find("laddergame").GetComponent<qubegame_cl>();
			Func<string, int> place = f => (int)typeof(qubegame_cl).GetField(f, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(qube);
			int row = place("rAnswHPlace_int"), col = (place("rAnswWPlace_int") + (right ? 0 : 1)) % 6;
			// The cell as the screen lists its sprite.
			clickAt_func(Engine.sprites_func().Single(d => d.text_str.StartsWith("map_" + row + "_" + col + " ")));
			Assert.EndsWith(right ? "greenlight" : "redlight", GameObject.Find("rOrNotPict").GetComponent<SpriteRenderer>().sprite.name);
			int winner = roundWinner_func();
			if (right) Assert.Equal(1, winner); else Assert.NotEqual(1, winner);
		}
	}

	/// <summary>A down-swipe from my hero opens the skill panel; the skill's icon, then Apply.</summary>
	static void applySkill_func(string icon)
	{
		play.cmd("swipe 300 150 300 300", "wait 2");
		clickAt_func(drawn_func(icon));
		play.cmd("click Apply", "wait 0.5");
		Assert.True(play.drawn_func(icon) && play.drawn_func("Used"));
	}

	[Fact]
	public void skill_250001_heals_and_ends_the_turn_and_the_bot_plays_on()
	{
		battle_func("heal", knight_fl, false, 250001);
		until_func(120, "Attack");
		float before = ladderGame_scr.myHealth_fl;
		Assert.True(before < ladderGame_scr.myInintHealth_fl);
		applySkill_func("skills/knight/250001");
		Assert.Equal(before + (MainMenu_scr.health_fl - before) * 0.25f, ladderGame_scr.myHealth_fl, 3);
		// The turn goes to the bot, which attacks; after its round the attack button is mine again.
		until_func(10, "Opponent is thinking");
		until_func(120, "Attack");
		Assert.True(ladderGame_scr.isMyTurn_bl);
	}

	[Fact]
	public void skill_260001_halves_my_memory_time_and_the_bot_keeps_its_own()
	{
		battle_func("half", knight_fl, true, 260001);
		until_func(120, "Attack");
		applySkill_func("skills/knight/260001");
		attack_func(4);
		until_func(10, "Memorize");
		Assert.Equal(0.5f, ladderGame_scr.timeDevider_fl);
		Assert.Equal(global.memGameTimeToThink_fl, memorygame_cl.opTime_fl);
		roundWinner_func();
	}

	[Fact]
	public void skill_320001_in_a_number_round_does_not_make_an_empty_answer_win()
	{
		battle_func("acc", wizard_fl, true, 320001);
		attack_func(2);
		until_func(10, "OK");
		applySkill_func("skills/wizard/320001");
		Assert.Equal(3f, datagame_cl.myAnswAc_fl);
		play.cmd("click OK");
		Assert.Equal(2, roundWinner_func());
	}
}
