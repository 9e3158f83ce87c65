/*
 * Writes match results into, and reads summed statistics back from, one SQL Server table,
 * stat_table. Its type column separates per-class totals (0), class-pair results (1) and per-skill
 * results by class (2). writeAllData uses the match fields set by the caller to update two
 * per-class rows and one pair row, and writeSkillWork_func inserts or updates a skill row. Each
 * read method opens its own connection and rebuilds the public arrays that the admin panel
 * formats, so it must run before those arrays are read.
 */
using UnityEngine;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System;
using System.Linq;

public class dataanaliz
{
    //type 0 - общая статистика по классу
    //type 1 - статистика класс на класс 
    //type 2 - статистика по скиллу, класс на класс

    public int wartype1_int, wartype2_int;
    /// <summary>
    /// wartype1_int, wartype2_int and isFirstWin_bl describe one finished match and must be set
    /// before writeAllData. True means the wartype1_int class won.
    /// </summary>
    public bool isFirstWin_bl;

    /// <summary>
    /// Class-pair win rates indexed [t1, t2] by class numbers starting at 1. Only cells with t1
    /// &lt; t2 are filled, each holding t1's share of wins rounded to two places;
    /// gamecountStats_int holds the matching game counts.
    /// </summary>
    public decimal[,] stats;
    public int[,] gamecountStats_int;

    /// <summary>
    /// One display line per class, at index class number minus 1.
    /// </summary>
    public string[] warStats_str;

    /// <summary>
    /// Skill statistics indexed [class, position of the skill in indexes]. allSkStat_ss is sized by
    /// the row count, and finSkStat_ss is cut to indexes.Count columns.
    /// </summary>
    skillStat[,] allSkStat_ss;
    public skillStat[,] finSkStat_ss;

    int[] totSkillCount_int;

    /// <summary>
    /// Skill indexes in the order first met. A skill's position in this list is its column in the
    /// skill arrays.
    /// </summary>
    public List<int> indexes = new List<int>();

    public dataanaliz()
    {
    
    }

    /// <summary>
    /// Three updates per match: each class's own total (type 0), where the loser gets a zero win
    /// increment, then the shared pair row (type 1).
    /// </summary>
    public void writeAllData()
    {
        writeDataToStat_func(0, wartype1_int, 0, isFirstWin_bl);
        writeDataToStat_func(0, wartype2_int, 0, !isFirstWin_bl);
        writeDataToStat_func(1, wartype1_int, wartype2_int, isFirstWin_bl);
    }

    void writeDataToStat_func(int writetype, int wartype,int wartype2, bool iswinner)
    {
        
        // Each call opens and closes its own connection. An UPDATE that matches no row changes
        // nothing, so the rows must already exist.
        SqlConnection mysqlcon = new SqlConnection(global.usersDBconn_str);

        if (writetype == 0)
        {
            int add = 0;
            if (iswinner)
            { add = 1; }

            SqlCommand cmd = new SqlCommand("UPDATE stat_table SET gamecount = gamecount + 1, gamewinner = gamewinner + @add WHERE type = @wt AND class = @cl", mysqlcon);
            cmd.Parameters.Add(new SqlParameter("@add", SqlDbType.Int));
            cmd.Parameters["@add"].Value = add;
            cmd.Parameters.Add(new SqlParameter("@wt", SqlDbType.Int));
            cmd.Parameters["@wt"].Value = writetype;
            cmd.Parameters.Add(new SqlParameter("@cl", SqlDbType.VarChar));
            cmd.Parameters["@cl"].Value = wartype.ToString();
            mysqlcon.Open();
            cmd.ExecuteNonQuery();
            mysqlcon.Close();
        }

        if (writetype == 1)
        {
            int type1;
            int type2;
            int add = 0;

            // Equal classes write nothing, so mirror matches add no pair row. The pair row stores
            // the smaller class number as type1class and counts that class's wins in gamewinner,
            // so the win flag is inverted when the order is swapped. Example: class 3 beats class
            // 1, giving type1 = 1, type2 = 3 and add = 0.
            if (wartype1_int != wartype2_int)
            {
                //маленький идет как первы тип
                if (wartype < wartype2)
                {
                    type1 = wartype;
                    type2 = wartype2;
                    if (iswinner)
                    { add = 1; }
                }
                else
                {
                    type1 = wartype2;
                    type2 = wartype;
                    if (!iswinner)
                    { add = 1; }
                }

                SqlCommand cmd = new SqlCommand("UPDATE stat_table SET gamecount = gamecount + 1, gamewinner = gamewinner + @add WHERE type = @wt AND type1class = @t1 AND type2class = @t2", mysqlcon);
                cmd.Parameters.Add(new SqlParameter("@add", SqlDbType.Int));
                cmd.Parameters["@add"].Value = add;
                cmd.Parameters.Add(new SqlParameter("@wt", SqlDbType.Int));
                cmd.Parameters["@wt"].Value = writetype;
                cmd.Parameters.Add(new SqlParameter("@t1", SqlDbType.Int));
                cmd.Parameters["@t1"].Value = type1;
                cmd.Parameters.Add(new SqlParameter("@t2", SqlDbType.VarChar));
                cmd.Parameters["@t2"].Value = type2.ToString();
                mysqlcon.Open();
                cmd.ExecuteNonQuery();
                mysqlcon.Close();
            }
        }
    }

    //Скрипт на запись скилла игрока
    public void writeSkillWork_func(int skillIndex, int warSkilled,bool iswinner)
    {
        // Inserts or updates a type 2 row keyed by skill index and class. If the row exists, the
        // game count and wins grow; otherwise the insert sets only skillindex, class, type and
        // gamewinner, and gamecount takes the table's default.
        SqlConnection mysqlcon = new SqlConnection(global.usersDBconn_str);
        int add = 0;
        if (iswinner)
        { add = 1; }

        SqlCommand cmd = new SqlCommand("IF EXISTS (SELECT * FROM stat_table WHERE type = 2 AND skillindex = @sk AND class = @cl) " +
            "UPDATE stat_table SET gamecount = gamecount + 1" + ", " + "gamewinner = gamewinner + @gw WHERE type = 2 AND skillindex = @sk AND class = @cl " +
            "ELSE" + " " +
            "INSERT INTO stat_table (skillindex, class, type, gamewinner) VALUES (@sk, @cl, @tp, @gw)", mysqlcon);

        cmd.Parameters.Add(new SqlParameter("@sk", SqlDbType.Int));
        cmd.Parameters["@sk"].Value = skillIndex;
        cmd.Parameters.Add(new SqlParameter("@cl", SqlDbType.Int));
        cmd.Parameters["@cl"].Value = warSkilled;
        cmd.Parameters.Add(new SqlParameter("@tp", SqlDbType.Int));
        cmd.Parameters["@tp"].Value = 2;
        cmd.Parameters.Add(new SqlParameter("@gw", SqlDbType.Int));
        cmd.Parameters["@gw"].Value = add;
        mysqlcon.Open();

        cmd.ExecuteNonQuery();
        mysqlcon.Close();
    }

    public void readWatToWarStat_func()
    {
        // Reallocated on each call, so any pair without a database row reads 0.
        stats = new decimal[(global.numberOfWarriors_int + 1), (global.numberOfWarriors_int + 1)];
        gamecountStats_int = new int[(global.numberOfWarriors_int + 1), (global.numberOfWarriors_int + 1)];

        SqlConnection mysqlcon = new SqlConnection(global.usersDBconn_str);

        for (int i = 0; i < global.numberOfWarriors_int; i++)
        {
            for (int a = 0; a < global.numberOfWarriors_int; a++)
            {
                // Lets through only pairs t1 = i + 1 and t2 = a + 2 with t1 < t2 <=
                // numberOfWarriors_int. With 3 classes this reads (1,2), (1,3) and (2,3); i = 1, a
                // = 0 would be (2,2) and is skipped.
                if ((a + 2) > global.numberOfWarriors_int || (i + 1) >= global.numberOfWarriors_int || (i + 1) >= (a + 2)) { continue; }
                
                SqlCommand cmd1 = new SqlCommand("SELECT gamecount, gamewinner FROM stat_table WHERE type = 1 AND type1class = @t1 AND type2class = @t2", mysqlcon);
                cmd1.Parameters.Add(new SqlParameter("@t1", SqlDbType.Int));
                cmd1.Parameters["@t1"].Value = i + 1;
                cmd1.Parameters.Add(new SqlParameter("@t2", SqlDbType.VarChar));
                cmd1.Parameters["@t2"].Value = (a + 2).ToString();
                mysqlcon.Open();

                SqlDataReader myReader1 = cmd1.ExecuteReader();
                if (myReader1.Read())
                    {
                    // A zero game count stores 0 instead of dividing. Example: 30 wins in 50 games
                    // stores 0.6 and a count of 50.
                    if ((int)myReader1[0] != 0)
                    {
                        float kef1 = ((int)myReader1[1]);
                        float kef2 = ((int)myReader1[0]);

                        stats[(i + 1), (a + 2)] = Math.Round((decimal)(kef1 / kef2), 2);

                        gamecountStats_int[(i + 1), (a + 2)] = (int)kef2;

                    }
                    else
                    {
                        stats[(i + 1), (a + 2)] = 0;
                        gamecountStats_int[(i + 1), (a + 2)] = 0;
                    }
               }
                else { }
                mysqlcon.Close();

            }
               
        }
    }

    /// <summary>
    /// Builds one line per class: games played, that class's share of all games, and its win rate.
    /// Each percentage is rounded to two places and then truncated to an int.
    /// </summary>
    public void readWarStat_func()
    {
        warStats_str = new string[global.numberOfWarriors_int];

        string[] wargc = new string[global.numberOfWarriors_int];
        string[] warcsr = new string[global.numberOfWarriors_int];
        float[] wargca = new float[global.numberOfWarriors_int];

        int gcgen = 0;

        SqlConnection mysqlcon = new SqlConnection(global.usersDBconn_str);

        for (int i = 0; i < global.numberOfWarriors_int; i++)
        {
            SqlCommand cmd1 = new SqlCommand("SELECT gamecount, gamewinner FROM stat_table WHERE type = 0 AND class = @cl", mysqlcon);
            cmd1.Parameters.Add(new SqlParameter("@cl", SqlDbType.VarChar));
            cmd1.Parameters["@cl"].Value = (i + 1).ToString();
            mysqlcon.Open();

            SqlDataReader myReader1 = cmd1.ExecuteReader();
            if (myReader1.Read())
            {
                if ((int)myReader1[0] != 0)
                {
                    float kef1 = ((int)myReader1[1]);
                    float kef2 = ((int)myReader1[0]);

                    decimal stat = Math.Round((decimal)(kef1 / kef2), 2);

                    // Sums game counts across all classes for the share worked out in the second
                    // loop.
                    gcgen += (int)myReader1[0];

                    wargc[i] = myReader1[0].ToString();
                    warcsr[i] = ((int)(stat * 100)).ToString();
                    
                    wargca[i] = kef2;

                }
                else
                {
                    warStats_str[i] = string.Empty;
                }
            }
            else { }
            mysqlcon.Close();
        }

        // The second pass needs the full total. Example: counts 30, 50 and 20 give a total of 100,
        // so class 2 shows "Games - 50(50%)". Classes with no row or zero games keep null strings
        // and print 0.
        for (int i = 0; i < global.numberOfWarriors_int; i++)
        {
            decimal statg = 0;
            if (gcgen > 0)
            { statg = Math.Round((decimal)(wargca[i] / gcgen), 2); }

            warStats_str[i] = "Games - " + (wargc[i] ?? "0") + "(" + (int)(statg * 100) + "%" + ")" + " " + "Win - " + (warcsr[i] ?? "0") + "%";
        }
    }
    /// <summary>
    /// Loads every type 2 row at once into a DataTable and spreads them into per-class cells, one
    /// column per distinct skill index.
    /// </summary>
    public void readSkillStat_func()
    {
      SqlConnection mysqlcon = new SqlConnection(global.usersDBconn_str);

      SqlCommand cmd1 = new SqlCommand("SELECT gamecount, gamewinner, skillindex, class FROM stat_table WHERE type = 2", mysqlcon);

      DataTable myTable_dt = new DataTable();

      mysqlcon.Open();
      SqlDataAdapter myAdapter =      new SqlDataAdapter(cmd1);
      myAdapter.Fill(myTable_dt);
      mysqlcon.Close();

      int myrowscount = myTable_dt.Rows.Count;
      // Sized by the number of rows; the skill arrays are cut to indexes.Count after the loop.
      allSkStat_ss = new skillStat[(global.numberOfWarriors_int + 1), myrowscount];

      totSkillCount_int = new int[myrowscount];

      for (int i = 0; i < myrowscount; i++)
      {
          // A skill index not yet in indexes is appended and takes the next column. A known one
          // reuses its column, so rows of different classes for the same skill share a column.
          if (!indexes.Contains((int)myTable_dt.Rows[i]["skillindex"]))
          {
              indexes.Add((int)myTable_dt.Rows[i]["skillindex"]);

              allSkStat_ss[(int)myTable_dt.Rows[i]["class"], indexes.Count - 1].gamecount = (int)(myTable_dt.Rows[i]["gamecount"]);
              allSkStat_ss[(int)myTable_dt.Rows[i]["class"], indexes.Count - 1].skillindex = (int)(myTable_dt.Rows[i]["skillindex"]);
              allSkStat_ss[(int)myTable_dt.Rows[i]["class"], indexes.Count - 1].gamewin = (int)(myTable_dt.Rows[i]["gamewinner"]);
              allSkStat_ss[(int)myTable_dt.Rows[i]["class"], indexes.Count - 1].exist = true;

              float kef1 = ((int)myTable_dt.Rows[i]["gamecount"]);
              float kef2 = ((int)myTable_dt.Rows[i]["gamewinner"]);

              // Here kef1 is the game count and kef2 the wins. Example: 7 wins in 20 games gives
              // 0.35, stored as "35%" above "(20)".
              string percWin = ((int)(Math.Round((decimal)(kef2 / kef1), 2) * 100)).ToString();

              allSkStat_ss[(int)myTable_dt.Rows[i]["class"], indexes.Count - 1].statString = percWin + "%" + "\r\n" + "(" + (int)(myTable_dt.Rows[i]["gamecount"]) + ")";
              // totSkillCount_int sums game counts across classes for each skill column. The first
              // row for a skill assigns the count and later rows add to it.
              totSkillCount_int[indexes.Count - 1] = (int)(myTable_dt.Rows[i]["gamecount"]);
          }
          else
          {
              // Find returns the matching index value itself, and FindIndex then gives its
              // position in indexes, which is the column to update.
              int indexindexo = indexes.FindIndex(a => a == indexes.Find(b => b == (int)myTable_dt.Rows[i]["skillindex"]));

              allSkStat_ss[(int)myTable_dt.Rows[i]["class"], indexindexo].gamecount = (int)(myTable_dt.Rows[i]["gamecount"]);
              allSkStat_ss[(int)myTable_dt.Rows[i]["class"], indexindexo].skillindex = (int)(myTable_dt.Rows[i]["skillindex"]);
              allSkStat_ss[(int)myTable_dt.Rows[i]["class"], indexindexo].gamewin = (int)(myTable_dt.Rows[i]["gamewinner"]);
              allSkStat_ss[(int)myTable_dt.Rows[i]["class"], indexindexo].exist = true;

              float kef1 = ((int)myTable_dt.Rows[i]["gamecount"]);
              float kef2 = ((int)myTable_dt.Rows[i]["gamewinner"]);

              string percWin = ((int)(Math.Round((decimal)(kef2 / kef1), 2) * 100)).ToString();

              allSkStat_ss[(int)myTable_dt.Rows[i]["class"], indexindexo].statString = percWin + "%" + "\r\n" + "(" + (int)(myTable_dt.Rows[i]["gamecount"]) + ")";
              totSkillCount_int[indexindexo] += (int)(myTable_dt.Rows[i]["gamecount"]);

          }
      }

      Array.Resize(ref totSkillCount_int, indexes.Count);

      // Row 0 is left at its default (exist false). Rows 1 to numberOfWarriors_int are copied, one
      // per class number.
      finSkStat_ss = new skillStat[(global.numberOfWarriors_int + 1), indexes.Count];

      for (int i = 0; i < global.numberOfWarriors_int; i++)
      {
          for (int a = 0; a < indexes.Count; a++)
          {
              finSkStat_ss[i + 1, a] = allSkStat_ss[i + 1, a];
          }
      }
    }

    

    /// <summary>
    /// One cell of skill statistics. exist marks cells filled from a database row, and statString
    /// is the two-line text the admin table shows.
    /// </summary>
    public struct skillStat

    {
        public int skillindex;
        public int wartype;
        public int gamecount;
        public int gamewin;
        public string statString;
        public bool exist;
    }
}
