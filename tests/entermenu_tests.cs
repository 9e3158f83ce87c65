/*
 * Drives the sign-in scene through the play command helper and checks registration, sign-in and
 * their error texts. Results are read back from the drawn list, the users database and the global
 * statics. Each test begins with play.start_func, so it gets a fresh database folder.
 * register_func reloads the sign-in scene before every attempt, so each rule is tried on a fresh
 * screen.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class entermenu_tests
{
    /// <summary>A fresh sign-in screen: opens Register, types the values into its fields in order (empty ones are left), clicks Register.</summary>
    static void register_func(params string[] values)
    {
        // Reloading the scene and running one frame gives a fresh sign-in screen for each attempt,
        // so one attempt's typing does not carry into the next.
        Engine.loadScene_func("EnterMenu_sc");
        Engine.frame_func();
        play.cmd("click Register", "wait 0.1");
        // Values are matched to fields by drawn order, so values[i] goes into the i-th text or
        // password field. With four values these are login, e-mail, password and confirmation, the
        // same order the first test clicks them in.
        var fields = Engine.drawn_lst.FindAll(d => d.kind_str == "TextField" || d.kind_str == "PasswordField");
        for (int i = 0; i < values.Length; i++)
        {
            // An empty value skips its field without clicking it, so that field keeps what the
            // fresh form starts with. registration_rules uses this to leave the e-mail empty.
            if (values[i] == "") continue;
            Vector2 c = fields[i].rect.center;
            // InvariantCulture keeps the decimal point a dot, so a centre such as 640.5 is not
            // written as 640,5 under a culture that uses a comma.
            play.cmd(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", c.x, c.y), "type " + values[i]);
        }
        play.cmd("click Register", "wait 0.1");
    }

    [Fact]
    public void registered_user_signs_in_and_reaches_main_menu()
    {
        play.start_func();
        play.cmd("wait 2.5", "click Register", "wait 0.1", "click Login", "type alice_1", "click E-mail", "type alice@example.com",
            "click Password", "type secret-1", "click Password", "type secret-1", "click Register", "wait 0.1");
        Assert.True(play.drawn_func("Registration completed"));
        Assert.Equal("alice@example.com", users.scalar_func("SELECT email FROM users_table WHERE name = 'alice_1'"));
        // This only shows that the password is not stored as typed; the test does not check how it
        // is transformed.
        Assert.NotEqual("secret-1", users.scalar_func("SELECT password FROM users_table WHERE name = 'alice_1'"));
        // Only the password is typed again before Sign in, so the test relies on the login still
        // being filled in after registration.
        play.cmd("click Password", "type secret-1", "click Sign in", "wait 1");
        Assert.Equal("MainMenu_sc", Engine.loadedScene_str);
        Assert.Equal("alice_1", global.usernameGlobal_str);
        Assert.Equal("en", global.language_str);
        Assert.True(play.drawn_func("alice_1"));
    }

    [Fact]
    public void sign_in_errors_show_their_texts()
    {
        play.start_func();
        users.add_func("bob_12");
        play.cmd("wait 2.5", "click Login", "type bob_12", "click Sign in", "wait 0.1");
        Assert.True(play.drawn_func("Do not leave the field empty"));
        play.cmd("click Password", "type secret-1", "click Sign in", "wait 0.1");
        Assert.True(play.drawn_func("Wrong password"));
        string conn_str = global.usersDBconn_str;
        // The connection string is swapped only for this one sign-in and restored before any
        // assertion, so a failing assertion cannot leave the test's own later database calls
        // pointing at a server that does not exist.
        global.usersDBconn_str = "server=nowhere;";
        play.cmd("click Password", "type secret-1", "click Sign in", "wait 0.1");
        global.usersDBconn_str = conn_str;
        Assert.True(play.drawn_func("Connection troubls"));
        Assert.Equal("EnterMenu_sc", Engine.loadedScene_str);

        // start_func set English, so the language is changed first and the scene reloaded. The
        // Russian sign-in button is then clicked with empty fields to get the Russian empty-field
        // text.
        Application.systemLanguage = SystemLanguage.Russian;
        Engine.loadScene_func("EnterMenu_sc");
        Engine.frame_func();
        play.cmd("click Войти", "wait 0.1");
        Assert.Equal("ru", global.language_str);
        Assert.True(play.drawn_func("Не оставляйте поля пустыми"));
    }

    [Fact]
    public void registration_rules()
    {
        play.start_func();
        // Each call breaks one rule and checks the text at that index of
        // language_scr.logErrors_str: 0 for an empty e-mail, 1 for passwords that differ, 2 for
        // the name abcd, 3 for a name with a dot, 4 for an e-mail without a dot after the @, and
        // 12 for a password with !.
        register_func("alice", "", "pw", "pw");
        Assert.True(play.drawn_func(language_scr.logErrors_str[0]));
        register_func("alice", "a@b.cd", "pw", "pq");
        Assert.True(play.drawn_func(language_scr.logErrors_str[1]));
        register_func("abcd", "a@b.cd", "pw", "pw");
        Assert.True(play.drawn_func(language_scr.logErrors_str[2]));
        register_func("abc.d", "a@b.cd", "pw", "pw");
        Assert.True(play.drawn_func(language_scr.logErrors_str[3]));
        register_func("alice", "a@bcd", "pw", "pw");
        Assert.True(play.drawn_func(language_scr.logErrors_str[4]));
        register_func("alice", "a@b.cd", "pw!", "pw!");
        Assert.True(play.drawn_func(language_scr.logErrors_str[12]));
        // sparrow is refused with text 5, although this test adds no user of that name. The count
        // below shows that none of the failed attempts stored alice.
        register_func("sparrow", "a@b.cd", "pw", "pw");
        Assert.True(play.drawn_func(language_scr.logErrors_str[5]));
        Assert.Equal(0, users.scalar_func("SELECT COUNT(*) FROM users_table WHERE name = 'alice'"));
        // A name with capitals, a hyphen, an underscore and a digit is accepted. Text 8 is shown,
        // the form returns to Sign in, and exactly one row is written.
        register_func("Al-i_9", "a@b.cd", "pw", "pw");
        Assert.True(play.drawn_func(language_scr.logErrors_str[8]));
        Assert.True(play.drawn_func("Sign in"));
        Assert.Equal(1, users.scalar_func("SELECT COUNT(*) FROM users_table WHERE name = 'Al-i_9'"));
    }
}
