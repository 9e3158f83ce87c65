/*
 * Tests the tutorial hints and the tutorial level's coin reward by driving the game with scripted
 * clicks, swipes and waits after play.start_func. Users are added to users_table and opened in the
 * menu, and results are checked through drawn text, the loaded scene and SQL queries.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class tutorial_tests
{
    /// <summary>
    /// Clicks nextbut count times, so a count of zero or less clicks nothing.
    /// </summary>
    private static void next_func(int count)
    {
        for (int i = 0; i < count; i++) play.cmd("click nextbut");
    }

    [Fact]
    public void hint_shows_once_per_user_and_question_mark_reopens_it()
    {
        play.start_func();
        users.add_func("ann", "firstgame = '0000000000'");
        users.add_func("bob", "firstgame = '0000000000'");
        users.menu_func("ann");
        Assert.True(play.drawn_func(language_scr.teaches_str[0]));
        // Showing hint 0 sets the first firstgame character to 1, so the flag is kept for each
        // user.
        Assert.Equal("1000000000", users.scalar_func("SELECT firstgame FROM users_table WHERE name = 'ann'"));
        // a tap outside a room 0 hint asks to finish it; Next brings the step back
        play.cmd("click 100 650");
        Assert.True(play.drawn_func(language_scr.teaches_str[8]));
        play.cmd("click nextbut");
        Assert.True(play.drawn_func(language_scr.teaches_str[0]));
        play.cmd("click closebut");
        Assert.False(play.drawn_func(language_scr.teaches_str[0]));

        // Ann's flag is set, so hint 0 stays hidden; clicking vop and then Next shows hint 1.
        users.menu_func("ann");
        Assert.False(play.drawn_func(language_scr.teaches_str[0]));
        play.cmd("click vop", "click nextbut");
        Assert.True(play.drawn_func(language_scr.teaches_str[1]));

        // Bob's firstgame is still all zeros, so he still gets hint 0.
        users.menu_func("bob");
        Assert.True(play.drawn_func(language_scr.teaches_str[0]));
    }

    [Fact]
    public void tutorial_level_played_through_gives_30_coins_the_first_time_only()
    {
        ladderGame_scr.myName_str = null;
        ladderGame_scr.opName_str = null;
        play.start_func();
        // Hint 0 is already marked seen, and 5 starting coins plus a 30-coin reward give the
        // expected 35.
        users.add_func("tim", "firstgame = '1000000000', dragcoins = 5");
        users.menu_func("tim");
        // The second run must still end at 35 coins, which shows the reward is paid only once.
        for (int run = 0; run < 2; run++)
        {
            play.cmd("click Play", "wait 1");
            // the hero choice hints show once; the second time the "?" reopens them
            if (run == 1) play.cmd("click vop");
            next_func(5);
            play.cmd("wait 1");
            Assert.Equal("teachLevel_sc", Engine.loadedScene_str);
            next_func(4);
            // stray taps on both heroes during the field tour (hint room 8)
            play.cmd("click 320 130", "click 960 130");
            if (run == 0)
            {
                // the start's listing answers here and names the heroes' sprites
                TextWriter console_tw = Console.Out;
                StringWriter screen_sw = new StringWriter();
                Console.SetOut(screen_sw);
                play.cmd("screen");
                Console.SetOut(console_tw);
                Assert.Matches(@"Sprite \(.+\) myWarPart0 ", screen_sw.ToString());
            }
            next_func(6);
            play.cmd("swipe 320 200 320 330", "wait 1");
            next_func(2);
            play.cmd("click 526 170");
            next_func(6);
            play.cmd("click Apply", "wait 0.5");
            next_func(8);
            play.cmd("wait 1");
            Assert.Equal("MainMenu_sc", Engine.loadedScene_str);
            Assert.Equal(35, users.scalar_func("SELECT dragcoins FROM users_table WHERE name = 'tim'"));
        }
        Assert.DoesNotContain(play.log_lst, l => l.Contains("Exception"));
    }
}
