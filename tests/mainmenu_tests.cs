/*
 * Checks the main menu scene behind the sign-in. Each test makes a fresh database and its users,
 * then loads the menu with users.menu_func as if the user had signed in. It then clicks buttons,
 * or icons by part of their texture path, and asserts on drawn texts, database rows, MainMenu_scr
 * and global statics, and the Photon connection. Calling users.menu_func again for the same user
 * reloads the menu, which several tests use to check what a second start of the menu does.
 */
using UnityEngine;
using Xunit;

/// <summary>Main menu (MainMenu_scr in MainMenu_sc), behind the sign-in.</summary>
public class mainmenu_tests
{
    // the league icon, the gear, teach_cl's bug icon, the letters icon (clicked by their texture paths)
    const string league_str = "click leagueImage/", gear_str = "click mainmenu/sett", bug_str = "click teach/bug", letters_str = "click mainmenu/lett";

    /// <summary>A new database, a user with the given columns, the signed-in menu; statics left by other tests reset.</summary>
    static int menu_func(string name, string setSql)
    {
        // start_func gives a new database folder, so the user added next is the only one unless
        // the test adds more.
        play.start_func();
        // setSql is pasted into an UPDATE after the insert, so it must be valid column assignments
        // such as gamecount = 4, firstgame = '1000000000'.
        int id = users.add_func(name, setSql);
        users.menu_func(name);
        return id;
    }

    [Fact]
    public void menu_start_shows_user_data_and_charges_an_unfinished_bot_game_once()
    {
        play.start_func();
        users.add_func("ann", "ratio = 1200, dragcoins = 77, league = 2, firstgame = '1000000000'");
        // Of the two unfinished games, only the bot game (withbot 1) should be charged. 1200 - 15
        // = 1185 is the rating the menu must show; the 40 of the other game is not subtracted.
        users.scalar_func("INSERT INTO gamelogs_table (withbot, player1, ratiodicr, finish) VALUES (1, 'ann', 15, 0)");
        users.scalar_func("INSERT INTO gamelogs_table (withbot, player1, ratiodicr, finish) VALUES (0, 'ann', 40, 0)");
        users.menu_func("ann");
        Assert.True(play.drawn_func("ann") && play.drawn_func("77") && play.drawn_func("1185") && play.drawn_func("pictures/leagueImage/2"));
        // A second menu start must not charge again. The rating stays 1185 and the bot game is
        // marked finished.
        users.menu_func("ann");
        Assert.Equal(1185, users.scalar_func("SELECT ratio FROM users_table WHERE name = 'ann'"));
        Assert.Equal(1, users.scalar_func("SELECT finish FROM gamelogs_table WHERE withbot = 1"));
        // the unfinished-game check failing does not stop the menu
        users.scalar_func("DROP TABLE gamelogs_table");
        users.menu_func("ann");
        Assert.True(play.drawn_func("Play") && play.drawn_func("1185"));
    }

    [Fact]
    public void league_icon_shows_own_and_higher_leagues_for_three_seconds()
    {
        menu_func("ann", "league = 3, firstgame = '1000000000'");
        // With league = 3, leagues 3 to 6 are listed and none below. The list is gone after a
        // further 3.5 seconds.
        play.cmd(league_str, "wait 0.5");
        Assert.True(play.drawn_func("3. Fear league") && play.drawn_func("4. Tiger league") && play.drawn_func("6. Dragon league"));
        Assert.False(play.drawn_func("2. "));
        play.cmd("wait 3.5");
        Assert.False(play.drawn_func("Tiger league"));
    }

    [Fact]
    public void submit_question_support_and_letters_show_unavailable_board()
    {
        menu_func("ann", "firstgame = '1000000000'");
        // For each button the board shows at once and is gone 2.6 seconds later. The click string
        // is the assertion message, so a failure names the button.
        foreach (string click in new[] { "click Submit question", "click Support", letters_str })
        {
            play.cmd(click);
            Assert.True(play.drawn_func("Temporarily unavailable"), click);
            play.cmd("wait 2.6");
            Assert.False(play.drawn_func("Temporarily unavailable"), click);
        }
    }

    [Fact]
    public void settings_characters_opens_store_menu_goes_back_exit_disconnects()
    {
        menu_func("ann", "firstgame = '1000110000'");
        // Menu in the settings returns to the start menu, so Play is drawn and Characters is not.
        play.cmd(gear_str, "wait 1.5", "click Menu", "wait 1.5");
        Assert.True(play.drawn_func("Play") && !play.drawn_func("Characters"));
        play.cmd(gear_str, "wait 1.5", "click Characters", "wait 0.5");
        // loadShop(2) calls thestore.startPersSettings_func, then lays the shop's background
        Assert.False(MainMenu_scr.isWeOnStartMenu_bl);
        Assert.Equal("pictures/menues/startmenu/fons/startfon1", MainMenu_scr.fonPicture_sprite.name);
        // Reloading the menu and waiting lets it connect to Photon. Exit from the gear can then be
        // shown to disconnect and return to the sign-in scene.
        users.menu_func("ann");
        play.cmd("wait 2.5");
        Assert.True(PhotonNetwork.connected);
        play.cmd(gear_str, "wait 1.5", "click Exit", "wait 0.5");
        Assert.False(PhotonNetwork.connected);
        Assert.Equal("EnterMenu_sc", Engine.loadedScene_str);
    }

    [Fact]
    public void rate_app_after_five_games_yes_opens_store_no_writes_two()
    {
        // gamecount 4 shows no rating prompt and 5 does. Yes writes rateapp 1 and opens a store
        // page; bob, at 9, answers No, which writes 2, and gets no prompt on his next menu load.
        menu_func("ann", "gamecount = 4, firstgame = '1000000000'");
        Assert.False(play.drawn_func("Yes! I'm in"));
        menu_func("ann", "gamecount = 5, firstgame = '1000000000'");
        // The URL is cleared first so the Contains check sees only what this click opened.
        Application.lastOpenedURL_str = null;
        play.cmd("click Yes! I'm in");
        Assert.Equal(1, users.scalar_func("SELECT rateapp FROM users_table WHERE name = 'ann'"));
        Assert.Contains("play.google.com/store/apps", Application.lastOpenedURL_str);
        Assert.False(play.drawn_func("Yes! I'm in"));
        menu_func("bob", "gamecount = 9, firstgame = '1000000000'");
        play.cmd("click No! I'm lazy");
        Assert.Equal(2, users.scalar_func("SELECT rateapp FROM users_table WHERE name = 'bob'"));
        users.menu_func("bob");
        Assert.False(play.drawn_func("Yes! I'm in"));
    }

    [Fact]
    public void bug_report_sends_text_not_empty_and_not_twice_within_180_seconds()
    {
        int id = menu_func("ann", "firstgame = '1000000000'");
        // Send with nothing typed writes no row and shows the prompt instead.
        play.cmd(bug_str, "click Send");
        Assert.Equal(0, users.scalar_func("SELECT COUNT(*) FROM bugreport_table"));
        Assert.True(play.drawn_func("Describe an issue"));
        play.cmd("click 640 270", "type the hero froze", "click Send");
        // userid and bugtext are joined by a space, so the expected string is the id from
        // menu_func followed by the typed text.
        Assert.Equal(id + " the hero froze", users.scalar_func("SELECT userid || ' ' || bugtext FROM bugreport_table"));
        // A julianday difference below 0.01 of a day (about 14 minutes) checks that the date
        // column holds the local time of sending.
        Assert.Equal(1, users.scalar_func("SELECT COUNT(*) FROM bugreport_table WHERE abs(julianday(date) - julianday('now', 'localtime')) < 0.01"));
        Assert.True(play.drawn_func(language_scr.additionalTxt_str[37]));
        // Ten seconds later a second Send is refused with text 38 and no second row is written.
        play.cmd("click OK", "wait 10", bug_str, "click Send");
        Assert.True(play.drawn_func(language_scr.additionalTxt_str[38]));
        Assert.Equal(1, users.scalar_func("SELECT COUNT(*) FROM bugreport_table"));
    }

    [Fact]
    public void server_info_only_for_permission_two_and_above()
    {
        // Permission 1 shows no server line after 2.5 seconds. Permission 2 shows the player count
        // and the ping, each 1 here.
        menu_func("ann", "permission = 1, firstgame = '1000000000'");
        play.cmd("wait 2.5");
        Assert.False(play.drawn_func("Players - "));
        menu_func("bob", "permission = 2, firstgame = '1000000000'");
        play.cmd("wait 2.5");
        Assert.True(play.drawn_func("Players - 1") && play.drawn_func("Ping - 1"));
    }

    [Fact]
    public void one_more_reopens_hero_choice_and_searches_with_previous_hero()
    {
        menu_func("ann", "firstgame = '1001000000'");
        play.cmd("wait 2.5");
        // These statics are set as a finished game would leave them before the menu is reloaded.
        // The menu must then go straight to the hero choice with the search running in a Photon
        // room, and myWarChoice_str set to ninja for hero 1.
        global.oneMoreGame_bl = true;
        global.selWarMoreGame_int = 1;
        global.warNubmMoreFame_int = 1;
        users.menu_func("ann");
        play.cmd("wait 1.5");
        Assert.DoesNotContain(play.log_lst, l => l.StartsWith("Exception"));
        Assert.True(play.drawn_func("Choose your hero") && play.drawn_func("Abort") && play.drawn_func("Player Search"));
        Assert.True(play.drawn_func("Test your maths"));
        Assert.Equal("ninja", MainMenu_scr.myWarChoice_str);
        Assert.True(PhotonNetwork.inRoom);
    }
}
