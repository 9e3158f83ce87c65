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
