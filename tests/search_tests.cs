/*
 * Checks what Start on the hero choice does. The hero's items and skills are read into
 * MainMenu_scr, a player search runs with a maths quiz shown meanwhile, and the search then falls
 * back to a bot game or to the finish screen. Each test makes a fresh database and user with
 * user_func. searchAsWizard_func then signs in, picks the Wizard by screen position and presses
 * Start. answer_func reads the quiz from the last drawn labels through label_func, so it relies on
 * the quiz being drawn last.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class search_tests
{
    /// <summary>A fresh start with a new signed-up user (no hints); returns its id.</summary>
    static int user_func(string name, string setSql)
    {
        play.start_func();
        // setSql is appended right after the firstgame assignment, so a non-null value must begin
        // with a comma. Every test passes null, which concatenates as nothing.
        return users.add_func(name, "firstgame = '1111111111'" + setSql);
    }

    /// <summary>Signs the user in, opens the hero choice (Play), picks the Wizard and presses Start.</summary>
    static void searchAsWizard_func(string name)
    {
        users.menu_func(name);
        // The Wizard is picked at 569 283. The check on its description text confirms the right
        // hero before Start.
        play.cmd("click Play", "wait 2", "click 569 283", "wait 3");
        Assert.True(play.drawn_func("There is a chance to deal damage when attack failed"));
        play.cmd("click Start", "wait 1");
    }

    /// <summary>The n-th last label drawn: the quiz draws last, its labels end with the streak (7th), record, expression (5th), four answers.</summary>
    static Drawn label_func(int n)
    {
        Drawn[] labels = Engine.drawn_lst.Where(d => d.kind_str == "Label").ToArray();
        // n must be from 1 to the number of labels, or the index is out of range.
        return labels[labels.Length - n];
    }

    /// <summary>Clicks the right (or a wrong) answer of the quiz's question, worked out from the drawn expression.</summary>
    static void answer_func(bool right)
    {
        // Brackets and the trailing =? are removed and the rest is split on spaces, so (3 + 4) * 2
        // =? becomes 3, +, 4, *, 2.
        string[] words = label_func(5).text_str.Replace("(", "").Replace(")", "").Replace("=?", "").Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
        int result = int.Parse(words[0]);
        // Operators are applied left to right with no precedence: 3 + 4 = 7, then 7 * 2 = 14. Any
        // operator other than + or - is taken as multiplication.
        for (int i = 1; i < words.Length; i += 2)
        {
            int n = int.Parse(words[i + 1]);
            result = words[i] == "+" ? result + n : words[i] == "-" ? result - n : result * n;
        }
        // The four answer labels are searched in order. For right, the first label equal to the
        // result is clicked; otherwise the first one that differs.
        Drawn answer = new[] { label_func(4), label_func(3), label_func(2), label_func(1) }.First(d => (d.text_str == result.ToString()) == right);
        play.cmd("click " + (int)answer.rect.center.x + " " + (int)answer.rect.center.y);
    }

    [Fact]
    public void start_reads_hero_items_skills_then_after_five_attempts_plays_the_bot_in_ladder_game_with_the_room_kept()
    {
        int id = user_func("searcher", null);
        // The worn weapon has incrattack 10, giving 18 * 1.1 = 19.8 attack. The second item, at
        // place 1, is not worn, and the expected indexes hold 3110001 there rather than 3110009.
        users.scalar_func("INSERT INTO userscloses_table (playerid, wepindex, place, warnumb, isup, gamestobroke, incrattack) VALUES (" + id + ", 3010005, 0, 3, 1, 7, 10)");
        users.scalar_func("INSERT INTO userscloses_table (playerid, wepindex, place, warnumb, isup) VALUES (" + id + ", 3110009, 1, 3, 0)");
        // Skill 320001 with amount 2 comes fourth, after three skills whose amount is 0.
        users.scalar_func("INSERT INTO usersstuffs_table (playerid, warnumber, skillindex, skillamount) VALUES (" + id + ", 3, 320001, 2)");
        searchAsWizard_func("searcher");

        Assert.True(play.drawn_func("Abort"));
        Assert.True(play.drawn_func("Test your maths"));
        Assert.Equal(18f * 1.1f, MainMenu_scr.attack_fl, 3);
        Assert.Equal(175f, MainMenu_scr.health_fl);
        Assert.Equal(new[] { 3010005, 3110001, 3210001 }, MainMenu_scr.wepIndexes_int);
        Assert.Equal(7, MainMenu_scr.gamesToBroke_int[0]);
        Assert.Equal(new[] { 310001, 310002, 310003, 320001 }, MainMenu_scr.skillIndexes_int);
        Assert.Equal(new[] { 0, 0, 0, 2 }, MainMenu_scr.skillAmount_int);

        // After 19 seconds the menu is still loaded. Up to 30 one-second waits follow until the
        // ladder scene loads with the bot flag set and the Photon room still present.
        play.cmd("wait 19");
        Assert.Equal("MainMenu_sc", Engine.loadedScene_str);
        for (int i = 0; i < 30 && Engine.loadedScene_str != "ladderGame_sc"; i++) play.cmd("wait 1");
        Assert.Equal("ladderGame_sc", Engine.loadedScene_str);
        Assert.True(ladderGame_scr.isPlayWithBot_bl);
        Assert.NotNull(PhotonNetwork.room);
    }

    [Fact]
    public void without_a_bot_of_the_players_level_the_bot_fallback_ends_on_the_finish_screen()
    {
        user_func("lonely", null);
        // Removing the level-0 bots leaves none in bots_table at that level. The fallback must
        // then end on the finish screen with the connection-problem text and log no exception.
        users.scalar_func("DELETE FROM bots_table WHERE botlevel = 0");
        searchAsWizard_func("lonely");
        for (int i = 0; i < 60 && Engine.loadedScene_str != "finGame_sc"; i++) play.cmd("wait 1");
        Assert.Equal("finGame_sc", Engine.loadedScene_str);
        Assert.True(play.drawn_func("У соперника возникли проблемы с подключением!"));
        Assert.DoesNotContain(play.log_lst, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void abort_leaves_the_room_and_stops_the_search_escape_returns_to_the_menu()
    {
        user_func("aborter", null);
        searchAsWizard_func("aborter");
        // After two seconds the search is in a room. Abort must leave it and bring back Start
        // without the quiz.
        play.cmd("wait 2");
        Assert.True(PhotonNetwork.inRoom);
        play.cmd("click Abort", "wait 3");
        Assert.False(PhotonNetwork.inRoom);
        Assert.True(play.drawn_func("Start"));
        Assert.False(play.drawn_func("Test your maths"));
        // After waiting 50 seconds the menu is still loaded and no room has been joined, so the
        // aborted search has not carried on.
        play.cmd("wait 50");
        Assert.Equal("MainMenu_sc", Engine.loadedScene_str);
        Assert.False(PhotonNetwork.inRoom);
        play.cmd("key Escape");
        Assert.False(play.drawn_func("Choose your hero"));
    }

    [Fact]
    public void quiz_right_answer_lights_green_and_counts_wrong_lights_red_and_resets_record_kept_in_pregamerec()
    {
        int id = user_func("quizzer", null);
        searchAsWizard_func("quizzer");
        // A right answer lights svech1, shows RIGHT and makes the streak 1. After 1.6 seconds the
        // record shows 1.
        answer_func(true);
        Assert.True(play.drawn_func("gamebefgame/svech1"));
        Assert.True(play.drawn_func("RIGHT"));
        Assert.Equal("1", label_func(7).text_str);
        play.cmd("wait 1.6");
        Assert.True(play.drawn_func("Record: 1"));
        // A wrong answer lights svech2 and resets the streak to 0. The stored pregamerec stays 1
        // after Abort.
        answer_func(false);
        Assert.True(play.drawn_func("gamebefgame/svech2"));
        Assert.True(play.drawn_func("WRONG"));
        Assert.Equal("0", label_func(7).text_str);
        play.cmd("wait 1.6", "click Abort", "wait 3");
        Assert.Equal(1L, System.Convert.ToInt64(users.scalar_func("SELECT pregamerec FROM users_table WHERE id = " + id)));

        // With pregamerec raised to 5 in the database, Start shows Record: 5, and a streak of one
        // does not lower the stored value.
        users.scalar_func("UPDATE users_table SET pregamerec = 5 WHERE id = " + id);
        play.cmd("click Start", "wait 1");
        Assert.True(play.drawn_func("Record: 5"));
        answer_func(true);
        play.cmd("wait 1.6", "click Abort", "wait 3");
        Assert.Equal(5L, System.Convert.ToInt64(users.scalar_func("SELECT pregamerec FROM users_table WHERE id = " + id)));
    }
}
