using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the start does, on a new database folder, and drives it with the start's commands.</summary>
public static class play
{
    public static List<string> log_lst = new List<string>();

    public static void start_func()
    {
        // statics that a new start of the game has and that other tests leave behind
        PhotonNetwork.Disconnect();
        teach_cl.isTeachWork_bl = global.oneMoreGame_bl = global.isGamePreGameIsGoing_bl = finscreen_scr.wePlayAlready_bl = MainMenu_scr.isShowSndBug_bl = false;
        Application.systemLanguage = SystemLanguage.English;
        SqlConnection.dbFolder_str = Path.Combine(Path.GetTempPath(), "mgtests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(SqlConnection.dbFolder_str);
        log_lst.Clear();
        Engine.logWriter_act = log_lst.Add;
        Program.start_func();
        Engine.frame_func();
    }

    public static void cmd(params string[] lines)
    {
        foreach (string line in lines) Assert.True(Program.command_func(line), line);
    }

    public static bool drawn_func(string text) { return Engine.drawn_lst.Exists(d => d.text_str != null && d.text_str.Contains(text)); }
}

/// <summary>Users and the signed-in menu, for the tests that begin behind the sign-in.</summary>
public static class users
{
    /// <summary>Adds a users_table row with the column defaults and the given values; returns its id.</summary>
    public static int add_func(string name, string setSql = null)
    {
        using (SqlConnection conn = new SqlConnection(global.usersDBconn_str))
        {
            conn.Open();
            SqlCommand ins = new SqlCommand("INSERT INTO users_table (name) VALUES (@name)", conn);
            ins.Parameters.AddWithValue("@name", name);
            ins.ExecuteNonQuery();
            if (setSql != null)
            {
                SqlCommand upd = new SqlCommand("UPDATE users_table SET " + setSql + " WHERE name = @name", conn);
                upd.Parameters.AddWithValue("@name", name);
                upd.ExecuteNonQuery();
            }
            SqlCommand id = new SqlCommand("SELECT id FROM users_table WHERE name = @name", conn);
            id.Parameters.AddWithValue("@name", name);
            return (int)id.ExecuteScalar();
        }
    }

    /// <summary>One value of the database, e.g. scalar_func("SELECT ratio FROM users_table WHERE id = 1").</summary>
    public static object scalar_func(string sql, string db = null)
    {
        using (SqlConnection conn = new SqlConnection(db ?? global.usersDBconn_str))
        {
            conn.Open();
            return new SqlCommand(sql, conn).ExecuteScalar();
        }
    }

    /// <summary>What the sign-in leaves behind (English texts, the user's name), then the main menu.</summary>
    public static void menu_func(string name)
    {
        new language_scr().MyLanguage_func("eng");
        global.language_str = "en";
        global.usernameGlobal_str = name;
        Engine.loadScene_func("MainMenu_sc");
        Engine.frame_func();
        Engine.frame_func();
    }
}
