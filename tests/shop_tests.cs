/*
 * Checks the shop and the characters screen: buying items and skills, refusing purchases the coins
 * cannot cover, adding coins through Billing, and trying on items whose saved choice feeds the
 * stats of the next search. Each test builds a fresh database and user through user_func;
 * shop_func also loads the menu and opens the shop with Fair. Results are checked against
 * users_table, userscloses_table and usersstuffs_table through db, and against drawn texts and
 * MainMenu_scr statics.
 */
using System;
using UnityEngine;
using Xunit;

public class shop_tests
{
    /// <summary>A new database and a user with the coins and all hints seen; statics left by other tests reset.</summary>
    static int user_func(string name, int coins)
    {
        play.start_func();
        // coins goes straight into the SET text as the user's dragcoins.
        return users.add_func(name, "dragcoins = " + coins + ", firstgame = '1111111111'");
    }

    /// <summary>The user in the shop ("Fair"); returns the user's id.</summary>
    static int shop_func(string name, int coins)
    {
        int id = user_func(name, coins);
        users.menu_func(name);
        play.cmd("click Fair", "wait 1");
        return id;
    }

    /// <summary>
    /// Returns the first column of the first row, so the concatenated SELECTs below compare a whole
    /// row as one string.
    /// </summary>
    static object db(string sql) { return users.scalar_func(sql); }

    [Fact]
    public void buying_an_item_and_skills_spends_coins_and_writes_rows()
    {
        int id = shop_func("shopbuyer", 500);
        // The purchase takes 500 - 50 = 450. The new row holds place 0, warnumb 1, isup 0,
        // gamestobroke 20 and incrattack 10.
        play.cmd("click Ninja/1010002", "click Buy", "click Take it");
        Assert.Equal(450, db("SELECT dragcoins FROM users_table WHERE id = " + id));
        Assert.Equal("1010002 0 1 0 20 10", db("SELECT wepindex || ' ' || place || ' ' || warnumb || ' ' || isup || ' ' || gamestobroke || ' ' || incrattack FROM userscloses_table WHERE playerid = " + id));
        Assert.True(play.drawn_func("Purchase completed"));
        Assert.True(play.drawn_func("This item is already bought"));

        // two skills at once, then one more of the same: one row whose amount grows
        play.cmd("click Filter", "click Skill", "click Apply", "click ninja/110004", "click Buy", "click strelkaright", "click Take it");
        // Two skills take 450 - 370 = 80 coins and one more takes 40, leaving 330. That leaves one
        // row with amount 3, and MainMenu_scr.userCoins_int matches the row.
        Assert.Equal(370, db("SELECT dragcoins FROM users_table WHERE id = " + id));
        play.cmd("click Buy", "click Take it");
        Assert.Equal(330, db("SELECT dragcoins FROM users_table WHERE id = " + id));
        Assert.Equal("110004 1 3", db("SELECT group_concat(skillindex || ' ' || warnumber || ' ' || skillamount) FROM usersstuffs_table WHERE playerid = " + id));
        Assert.Equal(330, MainMenu_scr.userCoins_int);

        // a skill above the user's league is shown but not sold
        play.cmd("click ninja/120001");
        Assert.True(play.drawn_func("Will be available in Inspire league"));
        Assert.False(play.drawn_func("Buy"));
    }

    [Fact]
    public void not_enough_coins_refuses_the_purchase()
    {
        // 30 coins do not cover the 50 this item took in the first test, so nothing is spent or
        // written.
        int id = shop_func("shoppoor", 30);
        play.cmd("click Ninja/1010002", "click Buy", "click Take it");
        Assert.Equal(30, db("SELECT dragcoins FROM users_table WHERE id = " + id));
        Assert.Equal(0, db("SELECT COUNT(*) FROM userscloses_table WHERE playerid = " + id));
        Assert.False(play.drawn_func("Purchase completed"));

        // the database decides: coins spent since the menu read them
        id = shop_func("shopstale", 100);
        // The row drops to 20 after the menu read 100, so only a check against the database can
        // refuse this purchase.
        db("UPDATE users_table SET dragcoins = 20 WHERE id = " + id);
        play.cmd("click Ninja/1010002", "click Buy", "click Take it");
        Assert.Equal(20, db("SELECT dragcoins FROM users_table WHERE id = " + id));
        Assert.Equal(0, db("SELECT COUNT(*) FROM userscloses_table WHERE playerid = " + id));
        Assert.True(play.drawn_func("Not enough coins"));
        Assert.False(play.drawn_func("Purchase completed"));
    }

    [Fact]
    public void add_coins_unpaid_shows_trouble_and_paid_adds_the_coins()
    {
        int id = shop_func("shopcoins", 0);
        // Before Billing.answerPaid_func, Add Coins shows Trouble with connection and adds
        // nothing. After it, one click adds 100 to the row and to MainMenu_scr.userCoins_int.
        play.cmd("click Add Coins");
        Assert.True(play.drawn_func("Trouble with connection"));
        Assert.Equal(0, db("SELECT dragcoins FROM users_table WHERE id = " + id));

        Billing.answerPaid_func();
        play.cmd("click Add Coins");
        Assert.True(play.drawn_func("Purchase completed"));
        Assert.Equal(100, db("SELECT dragcoins FROM users_table WHERE id = " + id));
        Assert.Equal(100, MainMenu_scr.userCoins_int);
    }

    [Fact]
    public void items_tried_on_and_saved_count_in_the_next_search_stats()
    {
        int id = user_func("shopwearer", 0);
        // Each string fills wepindex, place, incrattack and incrshield: two place-0 weapons with
        // incrattack 10 and 15, and a place-1 item with incrshield 5.
        foreach (string item in new[] { "1010002, 0, 10, 0", "1010003, 0, 15, 0", "1110002, 1, 0, 5" })
            db("INSERT INTO userscloses_table (playerid, warnumb, gamestobroke, wepindex, place, incrattack, incrshield) VALUES (" + id + ", 1, 20, " + item + ")");
        users.menu_func("shopwearer");
        play.cmd("click sett", "wait 2", "click Characters", "wait 1");

        // one item a place: the second weapon takes the first off
        play.cmd("click Ninja/1010002", "click Try on", "click Ninja/1010003", "click Try on", "click Ninja/1110002", "click Try on");
        // 25.3 is 22 * 1.15. The second weapon's 15 applies, and the first weapon's 10 is gone
        // because it was taken off.
        Assert.True(play.drawn_func("Attack: 25.3"));
        play.cmd("click Save");
        Assert.True(play.drawn_func("Saved"));
        // After Save, the rows sorted by wepindex show 1010002 not worn and the other two worn.
        Assert.Equal("1010002 0,1010003 1,1110002 1", db("SELECT group_concat(wepindex || ' ' || isup) FROM (SELECT * FROM userscloses_table WHERE playerid = " + id + " ORDER BY wepindex)"));

        play.cmd("click Back", "click Menu", "wait 2", "click Play", "wait 2", "click ninport", "wait 1", "click Start");
        // The next search reads the saved items: attack 22 * 1.15, shield 0.1 * 1.05, and 1010003
        // in slot 0.
        Assert.Equal(22f * 1.15f, MainMenu_scr.attack_fl, 3);
        Assert.Equal(0.1f * 1.05f, MainMenu_scr.shield_fl, 3);
        Assert.Equal(1010003, MainMenu_scr.wepIndexes_int[0]);
        play.cmd("click Abort");
    }
}
