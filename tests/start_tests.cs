/*
 * Starts the game, checks the splash logo draws, then times the switch to EnterMenu_sc.
 */
using UnityEngine;
using Xunit;

public class start_tests
{
    [Fact]
    public void splash_shows_logo_then_loads_enter_menu_after_two_seconds()
    {
        play.start_func();
        Assert.True(play.drawn_func("pictures/logo/mtjllogo"));
        play.cmd("wait 1.8");
        Assert.Equal(Program.firstScene_str, Engine.loadedScene_str);
        // At 2.2 seconds the two-second mark has passed, which 1.8 seconds had not reached.
        play.cmd("wait 0.4");
        Assert.Equal("EnterMenu_sc", Engine.loadedScene_str);
    }
}
