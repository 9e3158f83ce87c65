/*
 * Draws an admin panel with Unity's immediate-mode GUI. The panel shows one of three statistics
 * tables read through a dataanaliz instance: class-versus-class win rates, per-class game and win
 * totals, and per-skill win rates by class. Start loads the textures and builds the first table.
 * OnGUI draws only after startdrawadmin_func sets the show flag. A click on a category icon calls
 * createStat_func, which makes DA reread the database, has createTable_func allocate the rect,
 * texture and text grids, and then fills them. The grids and table sizes are shared fields that
 * drawAll_func reads every frame, and reDrawTable_func refills them when the scroll arrows move.
 */
using UnityEngine;
using System.Data.SqlClient;
using System;
using System.Net.Mail;
/// <summary>
/// 
/// В начале формируются Списки ОСНОВНЫХ статистик - ПРОТИВОСТОЯНИЙ КЛАСС на КЛАСС
/// 
/// Типа есть 3 класса, соответственно есть 6 противостояний - 1 vs 2, 1 vs 3, 2 vs 3.
/// 
/// Так как 2 vs 3 также является 3 vs 2 то не считаем статистику по 3 vs 2, т.е. в таблице было не 6 ячеек а 3.
/// 
/// </summary>




public class adminplace_scr : MonoBehaviour
{
    /// <summary>
    /// Holds the arrays the tables are filled from. Each createStat_func branch first calls one of
    /// its read methods, so the data is fetched from the database again on every category click.
    /// </summary>
    dataanaliz DA = new dataanaliz();

    bool isWeShowAdmin_bl;

    Rect mainText_rect;
    Rect statTypeTxt_rect;

    /// <summary>
    /// Number of category icons and of createStat_func branches (0 pair win rates, 1 per-class
    /// totals, 2 skill win rates). The icon loops index statVar_rect and statVar_t2d by it.
    /// </summary>
    int statVarCount_int =3;
    Rect[] statVar_rect;
    Texture2D[] statVar_t2d;

    Texture2D vydel_t2d, krest_t2d;

    /// <summary>
    /// Fixed class count used for table sizes and wariorsBlock_t2d. dataanaliz sizes its arrays
    /// from global.numberOfWarriors_int, so that value must be at least this one for the table fill
    /// to stay inside them.
    /// </summary>
    int wariorsNumber_int = 3;

    /// <summary>
    /// Parallel grids indexed [column x, row y] and reallocated by createTable_func for every
    /// table. A null texture or an empty text means that cell draws nothing of that kind.
    /// </summary>
    Rect[,] statTable_rect;
    Texture2D[,] statTexture_t2d;
    string[,] statTexts_str;

    Texture2D[] wariorsBlock_t2d;

    int statType_int;
    /// <summary>
    /// curYTableN_int is the first skill shown in the skill table and shiftYTable_int is the
    /// largest value it may take. createTable_func resets both to 0.
    /// </summary>
    int curYTableN_int, shiftYTable_int;
    /// <summary>
    /// Row limit, header row included, above which the skill table scrolls instead of growing.
    /// </summary>
    int maxYTable_int = 10;
    Rect strYUp_rect, strYDown_rect;
    Texture2D strYUp_t2d, strYDown_t2d;

    Rect statGenBut_rect;

    Rect closeAdmin_rect;

    int statNumber_int;
    /// <summary>
    /// Count of columns and rows drawn. For the skill table the row count is cut to maxYTable_int
    /// while the grids keep their full depth.
    /// </summary>
    int tableSizeX_int, tableSizeY_int;

    // Use this for initialization
    void Start()
    {
        init_func();
    }
    // Update is called once per frame
    void Update()
    {
      
    }
    void OnGUI()
    {
        // Drawing, and with it all button handling, happens only after startdrawadmin_func has set
        // the flag. The close button clears it again.
        if (isWeShowAdmin_bl) { drawAll_func(); }
    }

    public void startdrawadmin_func()
    {
        isWeShowAdmin_bl = true;
    }

    /// <summary>
    /// Runs from Start, so table 0 is read from the database at startup even while the panel is
    /// hidden.
    /// </summary>
    void init_func()
    {
        statVar_rect = new Rect[statVarCount_int];
        statVar_t2d = new Texture2D[statVarCount_int];

        wariorsBlock_t2d = new Texture2D[wariorsNumber_int];

        for (int i = 0; i < statVarCount_int; i++)
        {
            // Places the category icons side by side, each one 0.075 further right than the last,
            // in the units global.createRectLeft_func takes.
            statVar_rect[i] = global.createRectLeft_func(0.14f + i * 0.075f, 0.08f, 0.07f, 0.07f);
        }

        statVar_t2d[0] = Resources.Load<Texture2D>("pictures/menues/shop/categ/oruz");
        statVar_t2d[2] = Resources.Load<Texture2D>("pictures/menues/shop/categ/zakl");
        statVar_t2d[1] = Resources.Load<Texture2D>("pictures/menues/shop/categ/oruznak");

        vydel_t2d = Resources.Load<Texture2D>("pictures/more/vydel");
        krest_t2d = Resources.Load<Texture2D>("pictures/more/krest");

        wariorsBlock_t2d[0] = Resources.Load<Texture2D>("pictures/menues/shop/categ/ninport");
        wariorsBlock_t2d[1] = Resources.Load<Texture2D>("pictures/menues/shop/categ/knightport");
        wariorsBlock_t2d[2] = Resources.Load<Texture2D>("pictures/menues/shop/categ/wizport");

        mainText_rect = global.createRect_func(-0.2815f, 0.01f, 0.5625f, 0.1f);
        statTypeTxt_rect = global.createRectLeft_func(0.01f, 0.095f, 0.2f, 0.1f);

        strYUp_rect = global.createRectLeft_func(0.015f, 0.21f, 0.06f, 0.04f);
        strYDown_rect = global.createRectLeft_func(0.015f, 0.96f, 0.06f, 0.04f);

        closeAdmin_rect = global.createRectLeft_func((Screen.width - 100) / 1920, 0.0f, 0.052f, 0.052f);

        strYUp_t2d = Resources.Load<Texture2D>("pictures/menues/shop/strelkaup");
        strYDown_t2d = Resources.Load<Texture2D>("pictures/menues/shop/strelkadown");

        statType_int = 0;
        createStat_func(statType_int);
    }
    void drawAll_func()
    {
        if (GUI.Button(new Rect(Screen.width-100, 10, 100, 100), "test"))
        {
            new compIm() { type1 = 1, type2 = 2, gameCount_int = 100000 }.statCollect_func();
        }

        GUI.skin = global.nadp3_skin;
        GUI.contentColor = Color.black;

        GUI.skin.label.fontSize = (int)global.textSize7_fl;
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.Label(mainText_rect, "Admin place");
        GUI.skin.label.fontSize = global.textSize6_int;
        GUI.skin.label.alignment = TextAnchor.UpperLeft;
        GUI.Label(statTypeTxt_rect, "Stat Type - ");


        for (int a = 0; a < statVarCount_int; a++)
        {
            // The texture is drawn first and a button with no content is laid over the same rect,
            // so the picture acts as the clickable area. The arrows and the close cross use the
            // same pattern.
            GUI.DrawTexture(statVar_rect[a], statVar_t2d[a]);
            GUI.skin = global.ordbut_skin;
            GUI.contentColor = Color.white;

            if (GUI.Button(statVar_rect[a], GUIContent.none))
            {
                // statNumber_int marks the highlighted icon, and statType_int picks the table and
                // the text style used below.
                statNumber_int = a;
                statType_int = a;
                createStat_func(statType_int);
            }


            // The highlight is drawn after the button so it sits on top of the selected icon.
            if (statNumber_int == a)
            {
                GUI.DrawTexture(statVar_rect[a], vydel_t2d);
            }
        }

        for (int a = 0; a < tableSizeX_int; a++)
        {
            for (int d = 0; d < tableSizeY_int; d++)
            {
                if (statTexture_t2d[a, d] != null)
                { GUI.DrawTexture(statTable_rect[a, d], statTexture_t2d[a, d]); }

                // Header and diagonal cells keep the string.Empty set by createTable_func, so only
                // data cells get a label. The skin and colour are set again for each cell because
                // the icon loop left ordbut_skin active.
                if (statTexts_str[a, d] != string.Empty)
                {
                    GUI.skin = global.nadp3_skin;
                    GUI.contentColor = Color.white;

                    // Square tables (0 and 2) use large centred text for the two-line percentage
                    // and game count. The per-class list uses smaller left-aligned text for its
                    // single line.
                    if (statType_int == 0 || statType_int == 2)
                    {
                        GUI.skin.label.fontSize = (int)global.textSize14_fl;
                        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                    }
                    else if (statType_int == 1)
                    {
                        GUI.skin.label.fontSize = global.textSize6_int;
                        GUI.skin.label.alignment = TextAnchor.MiddleLeft;
                        GUI.Label(statTable_rect[a, d], statTexts_str[a, d]);
                    }

                    GUI.Label(statTable_rect[a, d], statTexts_str[a, d]);
                }
            }
        }

        GUI.skin = global.ordbut_skin;
        GUI.contentColor = Color.white;
        // The down arrow shows while more skills remain below (curYTableN_int < shiftYTable_int),
        // and the up arrow shows while the offset is above 0. Each click moves one row and refills
        // the visible cells.
        if (curYTableN_int < shiftYTable_int)
        {
            GUI.DrawTexture(strYDown_rect, strYDown_t2d);
            if (GUI.Button(strYDown_rect, GUIContent.none))
            { curYTableN_int++; reDrawTable_func(statType_int); }
        }
        if (curYTableN_int > 0)
        {
            GUI.DrawTexture(strYUp_rect, strYUp_t2d);
            if (GUI.Button(strYUp_rect, GUIContent.none))
            { curYTableN_int--; reDrawTable_func(statType_int); }
        }

        GUI.DrawTexture(closeAdmin_rect, krest_t2d);

        // Closing clears the show flag, so OnGUI stops drawing, and hands control back to
        // MainMenu_scr.
        if (GUI.Button(closeAdmin_rect, GUIContent.none))
        {
            isWeShowAdmin_bl = false;
            MainMenu_scr.createFon_func(2);

            MainMenu_scr.isWeOnStartMenu_bl = true;
        }
    }

    /// <summary>
    /// Rebuilds the table for category 0, 1 or 2: it refetches data through DA, sizes and allocates
    /// the grids, then fills textures and texts. Any other value leaves the current table as it is.
    /// </summary>
    void createStat_func(int statNumber)
    {
        if (statNumber == 0)
        {
            DA.readWatToWarStat_func();  

            // One header row and one header column for class portraits, plus one cell for each
            // pair of classes.
            tableSizeX_int = wariorsNumber_int + 1;
            tableSizeY_int = wariorsNumber_int + 1;

            createTable_func(0, tableSizeX_int, tableSizeY_int);

            for (int i = 0; i < tableSizeX_int; i++)
            {
                for (int a = 0; a < tableSizeY_int; a++)
                {
                    if (i == 0 && a == 0)
                    { continue; }

                    // Diagonal cells (a class against itself) get the cross. Row 0 and column 0
                    // get the class portraits.
                    if (i == a)
                    { statTexture_t2d[i,a]= krest_t2d; }
                    else if (i == 0 && a > 0)
                    { statTexture_t2d[i,a] = wariorsBlock_t2d[a - 1]; }
                    else if (a == 0 && i > 0)
                    { statTexture_t2d[i,a] = wariorsBlock_t2d[i - 1]; }
                    else
                    {
                        statTexture_t2d[i,a] = null;

                        // DA.stats fills only cells [t1, t2] with t1 < t2, each holding the share
                        // of games that class t1 won. Each table cell shows the win rate of row
                        // class a against column class i, so cells below the diagonal flip the
                        // stored value. Example: stats[1,2] = 0.6 over 50 games shows 40% (50) at
                        // column 1, row 2, and 60% (50) at column 2, row 1. The int cast
                        // truncates.
                        if (a > i)
                        { statTexts_str[i,a] = ((int)(100 - (DA.stats[i, a] * 100))) + "%" + "\r\n" + "(" + DA.gamecountStats_int[i,a] + ")"; }
                        else
                        { statTexts_str[i,a] = ((int)(DA.stats[a, i] * 100)) + "%" + "\r\n" + "(" + DA.gamecountStats_int[a, i] + ")"; }
                    }
                }
            }
        }

        if (statNumber == 1)
        {
            DA.readWarStat_func();
            // Two columns: portraits in column 0 and the DA.warStats_str lines in column 1, one
            // row per class.
            tableSizeX_int = 2;
            tableSizeY_int = wariorsNumber_int;

            createTable_func(1, tableSizeX_int, tableSizeY_int);

            for (int i = 0; i < tableSizeX_int; i++)
            {
                for (int a = 0; a < tableSizeY_int; a++)
                {
                    if (i == 0)
                     {statTexture_t2d[i,a] = wariorsBlock_t2d[a]; }
                     else
                     {
                         statTexture_t2d[i,a] = null;
                         statTexts_str[i,a] = DA.warStats_str[a];
                     }
                }
            }
        }

        if (statNumber == 2)
        {
            DA.readSkillStat_func();

            tableSizeX_int = wariorsNumber_int + 1;
            // Columns are the classes plus a header. Rows are the distinct skills found plus a
            // header.
            tableSizeY_int = DA.finSkStat_ss.GetLength(1) +1;

            // createTable_func resets the scroll fields, so the scroll range must be set after
            // this call.
            createTable_func(0, tableSizeX_int, tableSizeY_int);
           
            // Example: 25 skills give 26 rows, so shiftYTable_int becomes 16 and 10 rows are
            // drawn, while the grids stay 26 rows deep.
            if(tableSizeY_int>maxYTable_int)
            {
                shiftYTable_int = tableSizeY_int - maxYTable_int;
                tableSizeY_int = maxYTable_int;
            }

            reDrawTable_func(2);
        }
    }

    /// <summary>
    /// Refills the visible cells of the skill table, starting at skill column curYTableN_int. Any
    /// table number other than 2 does nothing.
    /// </summary>
    void reDrawTable_func(int tableNumber)
    {
        if (tableNumber == 2)
        {
            // Visible row a shows skill position (a - 1) + curYTableN_int in DA.indexes and
            // finSkStat_ss. With 25 skills and curYTableN_int at 16, the last row (a = 9) shows
            // position 24, the last skill.
            for (int i = 0; i < tableSizeX_int; i++)
            {
                for (int a = 0; a < tableSizeY_int; a++)
                {
                    //If first y x
                    if (i == 0 && a == 0)
                    { continue; }
                    //if first y
                    if (i == 0 && a > 0)
                    { statTexture_t2d[i, a] = getSkillTexture_func(DA.indexes[(a - 1)+curYTableN_int]); }
                    //if first x
                    else if (a == 0 && i > 0)
                    { statTexture_t2d[i, a] = wariorsBlock_t2d[i - 1]; }
                    else
                    {
                        statTexture_t2d[i, a] = null;
                        
                            // A skill that a class has no database row for keeps exist false and
                            // shows a dash.
                            if (DA.finSkStat_ss[i, (a - 1) + curYTableN_int].exist)
                            { statTexts_str[i, a] = DA.finSkStat_ss[i, (a - 1) + curYTableN_int].statString; }
                            else
                            { statTexts_str[i, a] = "-"; }

                    }
                }
            }
        }

    }

    /// <summary>
    /// Allocates fresh grids for every table and resets scrolling. Type 0 lays out equal square
    /// cells in a grid. Type 1 lays out two columns for text rows.
    /// </summary>
    void createTable_func(int tableType, int sizex, int sizey)
    {
        statTable_rect = new Rect[sizex, sizey];
        statTexture_t2d = new Texture2D[sizex, sizey];
        statTexts_str = new string[sizex, sizey];

        curYTableN_int = 0;
        shiftYTable_int = 0;
      
        if (tableType == 0)//square table
        {
            for (int i = 0; i < sizex; i++)
            {
                for (int a = 0; a < sizey; a++)
                {
                    statTexts_str[i, a] = string.Empty;
                    statTable_rect[i, a] = global.createRectLeft_func(0.01f + i * 0.075f, 0.2f + a * 0.075f, 0.07f, 0.07f);
                }
            }
        }

        if (tableType == 1)//row table
        {
            for (int i = 0; i < 2; i++)
            {
                for (int a = 0; a < sizey; a++)
                {
                    statTexts_str[i, a] = string.Empty;
                    // Column 0 is 0.07 wide. Column 1 starts at 0.09 and is 0.47 wide (0.07 +
                    // 0.4).
                    statTable_rect[i, a] = global.createRectLeft_func(0.01f + (i * 0.08f), 0.2f + a * 0.075f, 0.07f + i * 0.4f, 0.07f);
                }
            }
        }
    }
    /// <summary>
    /// Takes the class from the first decimal digit of the skill index and loads the picture named
    /// after the full index from that class's folder. Example: index 2105 gives class 2 and file
    /// 2105 under global.getSkillPictPath(2).
    /// </summary>
    Texture2D getSkillTexture_func(int index)
    {
        int myClass = Convert.ToInt16(index.ToString().Substring(0, 1));
        string pictpath = global.getSkillPictPath(myClass);
       

         return Resources.Load<Texture2D>(pictpath + "/" + index.ToString());
        
    }
}
