/*
 * Builds the tutorial steps for one room by sizing the shared teach_cl.allTeaches_tc array and
 * filling every slot of it. initNeedTeach_func picks one room's table, sets helpsCount_int and
 * teach_cl.typeOfBehav_int, then calls setTeachWinPos_func once per slot. setTeachWinPos_func
 * stores either the caller's window geometry or a preset from standPolHelpWin, then looks up the
 * step text in language_scr.teaches_str and stores the button, follow-up and side fields. The
 * array and the behaviour value are static members of teach_cl, so each call replaces whatever the
 * previous room set up.
 */
using UnityEngine;

public class teachTxt_cl
{
 /// <summary>
 /// Number of steps for the room loaded most recently, set in the same branch that creates an array
 /// of exactly this length. A room number with no branch leaves both this value and the array from
 /// the previous call untouched.
 /// </summary>
 public int helpsCount_int = 0;

 private int placesCount_int = 10;

 public teachTxt_cl(){}

 //-----------------------------------------------------------------------------------------
 public void initNeedTeach_func(int roomNumb_int)
 {
   // Only one room branch can match. Room 0 returns early, and the other branches simply run to
   // the end of the method. Room 12, numbers above 14 and negative numbers match no branch and
   // change nothing.
   if (roomNumb_int == 0)
   {
    helpsCount_int = 9;
    // The array must be created before the setTeachWinPos_func calls, because they write into it
    // by slot index. Every slot index passed in a branch must stay below helpsCount_int, or the
    // write throws IndexOutOfRangeException.
    teach_cl.allTeaches_tc = new teach_cl.teachMe_st[helpsCount_int];
    teach_cl.typeOfBehav_int = 1;
    // The first two steps pass standart 1, so the zero geometry given here is discarded and the
    // preset from standPolHelpWin is used instead.
    setTeachWinPos_func(0f, 0f, 0, 0f, 0, 0, 1, true, true, -1, -1, false);
    setTeachWinPos_func(0f, 0f, 0, 0f, 1, 1, 1, true, true, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.375f, 1, 0.114f, 2, 2, 0, true, true, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.2f, 1, 0.082f, 3, 3, 0, true, true, -1, -1, false);
    setTeachWinPos_func(-0.18f, 0.217f, 1, 0.36f, 4, 4, 0, true, true, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.52f, 1, 0.114f, 5, 5, 0, true, true, -1, -1, false);
    // The X position is computed from the screen's width-to-height ratio at the moment of the
    // call. For example, at 1920x1080 it is 1.778 - 0.456, about 1.322. This is also the only step
    // in room 0 passed isLeft true.
    setTeachWinPos_func((float)Screen.width/(float)Screen.height-0.456f, 0.385f, 1, 0.372f, 6, 72, 0, true, true, -1, -1, true);
    setTeachWinPos_func(-0.227f, 0.23f, 2, 0.114f, 7, 6, 0, true, true, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.37f, 2, 0.114f, 8, 7, 0, true, true, -1, -1, false);
    return;
   }

   if (roomNumb_int == 1)
   {
    helpsCount_int = 9;
    teach_cl.allTeaches_tc = new teach_cl.teachMe_st[helpsCount_int];
    teach_cl.typeOfBehav_int = 0;
    // In room 1 the close button is off except on slots 2, 5 and 7. Those are also the only slots
    // that pass a room number (8, 9, 10) as the first follow-up value, with -1 as the second.
    setTeachWinPos_func(0f, 0f, 0, 0f, 0, 9, 1, true, false, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.55f, 1, 0.114f, 1, 10, 0, true, false, -1, -1, false);
    setTeachWinPos_func(0f, 0f, 0, 0f, 2, 11, 1, true, true, 8, -1, false);
    setTeachWinPos_func(-0.227f, 0.35f, 0, 0.2f, 3, 12, 0, false, false, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.35f, 0, 0.2f, 4, 13, 0, true, false, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.35f, 0, 0.2f, 5, 14, 0, true, true, 9, -1, false);
    setTeachWinPos_func(-0.227f, 0.35f, 2, 0.2f, 6, 15, 0, true, false, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.07f, 1, 0.2f, 7, 16, 1, true, true, 10, -1, false);
    // The last step's text depends on the third character of global.proidTeach_str: '1' selects
    // text 67, and anything else selects text 17. The string needs at least three characters, or
    // the index throws.
    if (global.proidTeach_str[2] != '1')
    {
     setTeachWinPos_func(-0.227f, 0.07f, 1, 0.2f, 8, 17, 1, true, false, -1, -1, false);
    }else
    {
     setTeachWinPos_func(-0.227f, 0.07f, 1, 0.2f, 8, 67, 1, true, false, -1, -1, false);
    }
   }

   if (roomNumb_int == 2)
   {
    helpsCount_int = 4;
    teach_cl.allTeaches_tc = new teach_cl.teachMe_st[helpsCount_int];
    teach_cl.typeOfBehav_int = 0;
    setTeachWinPos_func(0f, 0f, 0, 0f, 0, 31, 1, true, false, -1, -1, false);
    setTeachWinPos_func(0f, 0f, 0, 0f, 1, 32, 1, true, false, -1, -1, false);
    setTeachWinPos_func(0f, 0f, 0, 0f, 2, 33, 1, true, false, -1, -1, false);
    // The last step here sets both follow-up values (9 and 3). Rooms 8, 9 and 10 also end with
    // both values set, using 1/3, 1/6 and 1/8.
    setTeachWinPos_func(0f, 0f, 0, 0f, 3, 34, 1, true, false, 9, 3, false);
   }

   if (roomNumb_int == 3)
   {
    helpsCount_int = 5;
    teach_cl.allTeaches_tc = new teach_cl.teachMe_st[helpsCount_int];
    teach_cl.typeOfBehav_int = 1;
    setTeachWinPos_func(0f, 0f, 0, 0f, 0, 35, 1, true, true, -1, -1, false);
    setTeachWinPos_func(-0.2f, 0.55f, 2, 0.35f, 1, 36, 0, true, true, -1, -1, false);
    setTeachWinPos_func(-0.2f, 0.55f, 2, 0.35f, 2, 70, 1, true, true, -1, -1, false);
    setTeachWinPos_func(-0.2f, 0.55f, 2, 0.35f, 3, 71, 1, true, true, -1, -1, false);
    setTeachWinPos_func(-0.2f, 0.55f, 2, 0.35f, 4, 68, 1, true, true, -1, -1, false);
   }

   if (roomNumb_int == 4)
   {
    helpsCount_int = 1;
    teach_cl.allTeaches_tc = new teach_cl.teachMe_st[helpsCount_int];
    teach_cl.typeOfBehav_int = 1;
    setTeachWinPos_func(0f, 0f, 0, 0f, 0, 37, 1, true, true, -1, -1, false);
   }

   if (roomNumb_int == 5)
   {
    helpsCount_int = 10;
    teach_cl.allTeaches_tc = new teach_cl.teachMe_st[helpsCount_int];
    teach_cl.typeOfBehav_int = 1;
    setTeachWinPos_func(0f, 0f, 0, 0f, 0, 38, 1, true, true, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.42f, 2, 0.1f, 1, 39, 0, true, true, -1, -1, false);
    setTeachWinPos_func(-0.2f, 0.42f, 1, 0.3f, 2, 40, 0, true, true, -1, -1, false);
    setTeachWinPos_func(-0.2f, 0.42f, 1, 0.3f, 3, 41, 0, true, true, -1, -1, false);
    setTeachWinPos_func(-0.2f, 0.29f, 2, 0.11f, 4, 42, 0, true, true, -1, -1, false);
    setTeachWinPos_func(-0.2f, 0.42f, 1, 0.3f, 5, 43, 1, true, true, -1, -1, false);
    setTeachWinPos_func(-0.2f, 0.42f, 2, 0.3f, 6, 44, 0, true, true, -1, -1, false);
    setTeachWinPos_func(-0.2f, 0.3f, 1, 0.1f, 7, 45, 1, true, true, -1, -1, false);
    // Slots 8 and 9 are given the same geometry, but only slot 8 is flagged isLeft and passes
    // standart 0. Slot 9 passes 1, so its 0 / 0.1 values are replaced by the preset.
    setTeachWinPos_func(0f, 0.1f, 1, 0.015f, 8, 46, 0, true, true, -1, -1, true);
    setTeachWinPos_func(0f, 0.1f, 1, 0.015f, 9, 47, 1, true, true, -1, -1, false);
   }

   if (roomNumb_int == 6)
   {
    helpsCount_int = 2;
    teach_cl.allTeaches_tc = new teach_cl.teachMe_st[helpsCount_int];
    teach_cl.typeOfBehav_int = 1;
    setTeachWinPos_func(-0.227f, 0.405f, 1, 0.2f, 0, 55, 0, true, true, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.53f, 1, 0.2f, 1, 56, 0, true, true, -1, -1, false);
   }

   if (roomNumb_int == 7)
   {
    helpsCount_int = 1;
    teach_cl.allTeaches_tc = new teach_cl.teachMe_st[helpsCount_int];
    teach_cl.typeOfBehav_int = 2;
    setTeachWinPos_func(-0.227f, 0.6f, 1, 0.2f, 0, 62, 0, true, true, -1, -1, false);
   }

   if (roomNumb_int == 8)
   {
    helpsCount_int = 7;
    teach_cl.allTeaches_tc = new teach_cl.teachMe_st[helpsCount_int];
    teach_cl.typeOfBehav_int = 0;
    setTeachWinPos_func(0f, 0f, 0, 0f, 0, 18, 1, true, false, -1, -1, false);
    setTeachWinPos_func(-0.22f, 0.08f, 2, 0.04f, 1, 19, 0, true, false, -1, -1, false);
    setTeachWinPos_func(-0.22f, 0.07f, 2, 0.1f, 2, 20, 0, true, false, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.15f, 2, 0.2f, 3, 21, 0, true, false, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.46f, 1, 0.2f, 4, 22, 0, true, false, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.07f, 1, 0.2f, 5, 23, 0, true, false, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.07f, 1, 0.2f, 6, 24, 0, true, false, 1, 3, false);
   }

   if (roomNumb_int == 9)
   {
    helpsCount_int = 5;
    teach_cl.allTeaches_tc = new teach_cl.teachMe_st[helpsCount_int];
    teach_cl.typeOfBehav_int = 0;
    setTeachWinPos_func(-0.227f, 0.3f, 1, 0.2f, 0, 25, 0, false, false, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.15f, 1, 0.2f, 1, 26, 0, true, false, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.15f, 1, 0.2f, 2, 27, 0, true, true, 2, -1, false);
    setTeachWinPos_func(-0.227f, 0.15f, 1, 0.1f, 3, 29, 0, false, false, -1, -1, false);
    setTeachWinPos_func(-0.28f, 0.36f, 1, 0.1f, 4, 30, 0, true, false, 1, 6, false);
   }

   if (roomNumb_int == 10)
   {
    helpsCount_int = 4;
    teach_cl.allTeaches_tc = new teach_cl.teachMe_st[helpsCount_int];
    teach_cl.typeOfBehav_int = 0;
    setTeachWinPos_func(-0.227f, 0.3f, 1, 0.2f, 0, 63, 1, true, false, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.15f, 1, 0.2f, 1, 64, 1, true, false, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.15f, 1, 0.2f, 2, 65, 1, true, false, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.3f, 0, 0.2f, 3, 66, 1, true, false, 1, 8, false);
   }

   if (roomNumb_int == 11)
   {
    helpsCount_int = 6;
    teach_cl.allTeaches_tc = new teach_cl.teachMe_st[helpsCount_int];
    teach_cl.typeOfBehav_int = 0;
    setTeachWinPos_func(-0.2f, 0.42f, 1, 0.3f, 0, 57, 0, true, true, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.42f, 2, 0.3f, 1, 58, 0, true, true, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.15f, 1, 0.2f, 2, 59, 1, true, true, -1, -1, false);
    setTeachWinPos_func(0f, 0.1f, 1, 0.015f, 3, 60, 0, true, true, -1, -1, true);
    setTeachWinPos_func(-0.227f, 0.42f, 2, 0.1f, 4, 61, 1, true, true, -1, -1, false);
    setTeachWinPos_func(-0.227f, 0.42f, 2, 0.1f, 5, 69, 1, true, true, -1, -1, false);
   }

   if (roomNumb_int == 13)
   {
    helpsCount_int = 1;
    teach_cl.allTeaches_tc = new teach_cl.teachMe_st[helpsCount_int];
    teach_cl.typeOfBehav_int = 0;
    // Room 13 reuses text 12, which room 1 shows at slot 3. Here the next button is hidden and the
    // close button is shown, while room 1 hides both.
    setTeachWinPos_func(-0.227f, 0.35f, 0, 0.2f, 0, 12, 0, false, true, -1, -1, false);
   }

   if (roomNumb_int == 14)
   {
    helpsCount_int = 1;
    teach_cl.allTeaches_tc = new teach_cl.teachMe_st[helpsCount_int];
    teach_cl.typeOfBehav_int = 2;
    // Behaviour value 2 appears only in rooms 7 and 14. Every other room sets 0 or 1.
    setTeachWinPos_func(-0.227f, 0.35f, 0, 0.2f, 0, 73, 0, false, true, -1, -1, false);
   }
  }

  //-----------------------------------------------------------------------------------------
  private void setTeachWinPos_func(float mwpX, float mwpY, int dws, float dwp, int tnum, int txtnum, int standart, bool isdrawnext, bool isdrawclose, int skachRoomNumb, int skachTeachNumb, bool isLeft)
  {
   // With standart 0 the four geometry arguments are stored as given. Any other value hands the
   // slot to standPolHelpWin and the arguments are ignored. For example, room 1 slot 7 passes
   // -0.227/0.07 but ends up with the preset -0.227/0.134.
   if (standart == 0){
   teach_cl.allTeaches_tc[tnum].mainWinPosX_fl = mwpX;
   teach_cl.allTeaches_tc[tnum].mainWinPosY_fl = mwpY;
   teach_cl.allTeaches_tc[tnum].dopWinState_int = dws;
   teach_cl.allTeaches_tc[tnum].dopWinPos_fl = dwp;
   }else
   {
    standPolHelpWin(standart, tnum);
   }
   // The text is read from language_scr.teaches_str while the steps are being set up. That array
   // must therefore hold every index used in the tables, up to 73, before initNeedTeach_func runs.
   teach_cl.allTeaches_tc[tnum].teachText_str = language_scr.teaches_str[txtnum];
   teach_cl.allTeaches_tc[tnum].isDrawNext_bl = isdrawnext;
   teach_cl.allTeaches_tc[tnum].isDrawClose_bl = isdrawclose;
   // The two follow-up numbers are stored as passed. The tables use -1 where a step has none, and
   // only a few steps set a non-negative value.
   teach_cl.allTeaches_tc[tnum].nextRoomNumb_int = skachRoomNumb;
   teach_cl.allTeaches_tc[tnum].nextTeachNumb_int = skachTeachNumb;
   teach_cl.allTeaches_tc[tnum].isLeft_bl = isLeft;
  }

  //-----------------------------------------------------------------------------------------
  private void standPolHelpWin(int standNumb_int, int tnum)
  {
   // Preset 1 is the only one defined: main window at (-0.227, 0.134), dopWinState 0 and dopWinPos
   // 0. Any other non-zero standart leaves these four fields as the slot already held them.
   if (standNumb_int == 1)
   {
    teach_cl.allTeaches_tc[tnum].mainWinPosX_fl = -0.227f;
    teach_cl.allTeaches_tc[tnum].mainWinPosY_fl = 0.134f;
    teach_cl.allTeaches_tc[tnum].dopWinState_int = 0;
    teach_cl.allTeaches_tc[tnum].dopWinPos_fl = 0f;
   }
  }
  //-----------------------------------------------------------------------------------------

}
