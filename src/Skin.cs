/*
 * Looks up images for the enter, leave and click states of named interface elements, keeps two
 * settings files, and changes the Win32 window style of a form. Callers pass a position string
 * ("top", "web", "tab", "color" or "music") and an element name to MouseEnter, MouseLeave or
 * MouseClick. They get back the matching bitmap from the project resources, or null when that pair
 * has no entry. skinTheme and skinColor each make sure their .ini file under the shared
 * SettingInfo folder exists, seeding it with "default", and then read it. _Skin stores the form
 * and then calls NoneBorder, which works on that stored form's handle, so the two steps must run
 * in that order.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using aIE_II.Properties;
using System.Drawing;
using System.IO;

namespace aIE_II
{
    /// <summary>
    /// The only instance state is the form stored by _Skin. The lookup methods and the settings
    /// methods never touch it. Because path is static, every instance reads and writes the same
    /// settings folder.
    /// </summary>
    class Skin
    {
        // 記錄主視窗
        Form FormA;

        // 取得視窗風格
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowLong(HandleRef hWnd, int nIndex);

        // 套用視窗風格
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLong
            (HandleRef hWnd, int nIndex, int dwNewLong);

        // 路徑
        public static string path = Application.StartupPath + "\\SettingInfo\\";

        public void defeatSkin()
        {

        }
        /// <summary>
        /// 當前元件滑鼠移動上
        /// </summary>
        /// <param name="position"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public Bitmap MouseEnter(string position, string name)
        {
            // This stays null unless both the position and the name match a case below. Any
            // unknown key, wrongly cased key or null argument therefore returns null rather than
            // throwing.
            Bitmap tmepIMG = null;

            // All of these enter-state bitmaps are read from the resources on every call,
            // whichever key is asked for. The switch then returns only one of them. Adding an
            // element means adding a local here and a case in the matching inner switch.
            Bitmap menu = Resources.menu1;
            Bitmap small = Resources.small1;
            Bitmap normal = Resources.normal1;
            Bitmap close = Resources.close1;
            Bitmap web_logo = Resources.logo1;
            Bitmap web_back = Resources.back1;
            // For "view" the resource pairing differs from the other keys. MouseEnter returns
            // backTo, while MouseLeave returns backTo1 and MouseClick returns backTo2.
            Bitmap web_view = Resources.backTo;
            Bitmap web_forward = Resources.forward1;
            Bitmap web_stop = Resources.stop1;
            Bitmap web_refresh = Resources.refresh1;
            Bitmap web_home = Resources.home1;
            Bitmap web_fav = Resources.fav1;
            Bitmap web_list = Resources.list1;
            Bitmap web_go = Resources.go1;
            Bitmap tab_addTab = Resources.newTab1;
            Bitmap tab_reDo = Resources.reDo1;
            Bitmap cm = Resources.blue1;
            Bitmap cc = Resources.cafe1;
            Bitmap cy = Resources.yellow1;
            Bitmap ce = Resources.zi1;
            Bitmap cr = Resources.red1;
            Bitmap cg = Resources.green1;
            Bitmap cb = Resources.blueGreen1;
            Bitmap cs = Resources.mr1;
            Bitmap ct = Resources.fen1;
            Bitmap mProve = Resources.M_Prove1;
            Bitmap mPlay = Resources.M_Play1;
            Bitmap mNext = Resources.M_Next1;
            Bitmap mSound = Resources.M_Sound1;
            Bitmap mPause = Resources.M_pause1;
            Bitmap mTimeMove = Resources.M_TimeMove1;
            Bitmap mSetting = Resources.M_Setting1;
            Bitmap mHome = Resources.M_Home1;
            Bitmap mListBG = Resources.M_L_ButtonBG1;
            // The switch compares strings ordinally and is case-sensitive. For example, "addtab"
            // matches but "addTab" falls through every case. A null position also matches no case.
            switch (position)
            {
                // Position "top" covers only the four keys menu, small, normal and close. Any
                // other name here leaves the result null.
                case "top":
                    switch (name)
                    {
                        case "menu":
                            tmepIMG = menu;
                            break;
                        case "small":
                            tmepIMG = small;
                            break;
                        case "normal":
                            tmepIMG = normal;
                            break;
                        case "close":
                            tmepIMG = close;
                            break;
                    }
                    break;
                // The position decides which image a shared name gets. For example, ("web",
                // "home") gives Resources.home1, but ("music", "home") gives Resources.M_Home1,
                // and ("web", "list") and ("music", "list") also differ.
                case "web":
                    switch (name)
                    {
                        case "logo":
                            tmepIMG = web_logo;
                            break;
                        case "back":
                            tmepIMG = web_back;
                            break;
                        case "view":
                            tmepIMG = web_view;
                            break;
                        case "forward":
                            tmepIMG = web_forward;
                            break;
                        case "stop":
                            tmepIMG = web_stop;
                            break;
                        case "refresh":
                            tmepIMG = web_refresh;
                            break;
                        case "home":
                            tmepIMG = web_home;
                            break;
                        case "fav":
                            tmepIMG = web_fav;
                            break;
                        case "list":
                            tmepIMG = web_list;
                            break;
                        case "go":
                            tmepIMG = web_go;
                            break;
                    }
                    break;
                case "tab":
                    switch (name)
                    {
                        case "addtab":
                            tmepIMG = tab_addTab;
                            break;
                        case "redo":
                            tmepIMG = tab_reDo;
                            break;
                    }
                    break;
                // The keys c1 to c9 each map to one color swatch resource. The number in the key
                // is just the case label and is not used as an index anywhere.
                case "color":
                    switch (name)
                    {
                        case "c1":
                            tmepIMG = cm;
                            break;
                        case "c2":
                            tmepIMG = cc;
                            break;
                        case "c3":
                            tmepIMG = cy;
                            break;
                        case "c4":
                            tmepIMG = ce;
                            break;
                        case "c5":
                            tmepIMG = cr;
                            break;
                        case "c6":
                            tmepIMG = cg;
                            break;
                        case "c7":
                            tmepIMG = cb;
                            break;
                        case "c8":
                            tmepIMG = cs;
                            break;
                        case "c9":
                            tmepIMG = ct;
                            break;
                    }
                    break;
                // The key names here do not all follow the resource names: "sound" returns
                // M_TimeMove1 and "list" returns M_Setting1. Callers must pass the keys exactly as
                // written in these cases.
                case "music":
                    switch (name)
                    {
                        case "mprove":
                            tmepIMG = mProve;
                            break;
                        case "mplay":
                            tmepIMG = mPlay;
                            break;
                        case "mnext":
                            tmepIMG = mNext;
                            break;
                        case "msound":
                            tmepIMG = mSound;
                            break;
                        case "mpause":
                            tmepIMG = mPause;
                            break;
                        case "sound":
                            tmepIMG = mTimeMove;
                            break;
                        case "list":
                            tmepIMG = mSetting;
                            break;
                        case "home":
                            tmepIMG = mHome;
                            break;
                        case "plist":
                            tmepIMG = mListBG;
                            break;
                    }
                    break;
            }
            // The result is whichever resource the matched case picked, or null. Callers that
            // assign it straight to a control's image would clear that image for an unmatched
            // pair.
            return tmepIMG;
        }
        /// <summary>
        /// 當前元件滑鼠離開
        /// </summary>
        /// <param name="position"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public Bitmap MouseLeave(string position, string name)
        {
            // MouseLeave mirrors MouseEnter key for key, but it returns the plain-named resources.
            // Calling it with the same position and name that were passed to MouseEnter gives the
            // image to put back.
            Bitmap tmpIMG = null;
            Bitmap menu = Resources.menu;
            Bitmap small = Resources.small;
            Bitmap normal = Resources.normal;
            Bitmap close = Resources.close;
            Bitmap web_logo = Resources.logo;
            Bitmap web_back = Resources.back;
            // This is the swapped "view" pairing noted in MouseEnter: the leave state uses backTo1
            // here.
            Bitmap web_view = Resources.backTo1;
            Bitmap web_forward = Resources.forward;
            Bitmap web_stop = Resources.stop;
            Bitmap web_refresh = Resources.refresh;
            Bitmap web_home = Resources.home;
            Bitmap web_fav = Resources.fav;
            Bitmap web_list = Resources.list;
            Bitmap web_go = Resources.go;
            Bitmap tab_addTab = Resources.newTab;
            Bitmap tab_reDo = Resources.reDo;
            Bitmap cm = Resources.blue;
            Bitmap cc = Resources.cafe;
            Bitmap cy = Resources.yellow;
            Bitmap ce = Resources.zi;
            Bitmap cr = Resources.red;
            Bitmap cg = Resources.green;
            Bitmap cb = Resources.blueGreen;
            Bitmap cs = Resources.mr;
            Bitmap ct = Resources.fen;
            Bitmap mProve = Resources.M_Prove;
            Bitmap mPlay = Resources.M_Play;
            Bitmap mNext = Resources.M_Next;
            Bitmap mSound = Resources.M_Sound;
            Bitmap mPause = Resources.M_pause;
            Bitmap mTimeMove = Resources.M_TimeMove;
            Bitmap mSetting = Resources.M_Setting;
            Bitmap mHome = Resources.M_Home;
            Bitmap mListBG = Resources.M_L_ButtonBG;
            // The key table matches MouseEnter case for case. Any key added to one of the two
            // methods needs the same key in the other, or the element would get an image on enter
            // but null on leave.
            switch (position)
            {
                case "top":
                    switch (name)
                    {
                        case "menu":
                            tmpIMG = menu;
                            break;
                        case "small":
                            tmpIMG = small;
                            break;
                        case "normal":
                            tmpIMG = normal;
                            break;
                        case "close":
                            tmpIMG = close;
                            break;
                    }
                    break;
                case "web":
                    switch (name)
                    {
                        case "logo":
                            tmpIMG = web_logo;
                            break;
                        case "back":
                            tmpIMG = web_back;
                            break;
                        case "view":
                            tmpIMG = web_view;
                            break;
                        case "forward":
                            tmpIMG = web_forward;
                            break;
                        case "stop":
                            tmpIMG = web_stop;
                            break;
                        case "refresh":
                            tmpIMG = web_refresh;
                            break;
                        case "home":
                            tmpIMG = web_home;
                            break;
                        case "fav":
                            tmpIMG = web_fav;
                            break;
                        case "list":
                            tmpIMG = web_list;
                            break;
                        case "go":
                            tmpIMG = web_go;
                            break;
                    }
                    break;
                case "tab":
                    switch (name)
                    {
                        case "addtab":
                            tmpIMG = tab_addTab;
                            break;
                        case "redo":
                            tmpIMG = tab_reDo;
                            break;
                    }
                    break;
                case "color":
                    switch (name)
                    {
                        case "c1":
                            tmpIMG = cm;
                            break;
                        case "c2":
                            tmpIMG = cc;
                            break;
                        case "c3":
                            tmpIMG = cy;
                            break;
                        case "c4":
                            tmpIMG = ce;
                            break;
                        case "c5":
                            tmpIMG = cr;
                            break;
                        case "c6":
                            tmpIMG = cg;
                            break;
                        case "c7":
                            tmpIMG = cb;
                            break;
                        case "c8":
                            tmpIMG = cs;
                            break;
                        case "c9":
                            tmpIMG = ct;
                            break;
                    }
                    break;
                case "music":
                    switch (name)
                    {
                        case "mprove":
                            tmpIMG = mProve;
                            break;
                        case "mplay":
                            tmpIMG = mPlay;
                            break;
                        case "mnext":
                            tmpIMG = mNext;
                            break;
                        case "msound":
                            tmpIMG = mSound;
                            break;
                        case "mpause":
                            tmpIMG = mPause;
                            break;
                        case "sound":
                            tmpIMG = mTimeMove;
                            break;
                        case "list":
                            tmpIMG = mSetting;
                            break;
                        case "home":
                            tmpIMG = mHome;
                            break;
                        case "plist":
                            tmpIMG = mListBG;
                            break;
                    }
                    break;
            }
            // For example, ("tab", "redo") returns Resources.reDo, while ("tab", "reDo") returns
            // null because of case-sensitive matching.
            return tmpIMG;
        }
        /// <summary>
        /// 當前元件點擊
        /// </summary>
        /// <param name="position"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public Bitmap MouseClick(string position, string name)
        {
            // MouseClick knows fewer keys than the other two lookups. It has no "top" or "color"
            // position and no "logo" or "list" under "web". Under "music" it lacks list, home and
            // plist. Those pairs return null here even though they have enter and leave images.
            Bitmap tmpIMG = null;
            Bitmap web_back = Resources.back2;
            Bitmap web_view = Resources.backTo2;
            Bitmap web_forward = Resources.forward2;
            Bitmap web_stop = Resources.stop2;
            Bitmap web_refresh = Resources.refresh2;
            Bitmap web_home = Resources.home2;
            Bitmap web_fav = Resources.fav2;
            Bitmap web_go = Resources.go2;
            Bitmap tab_addTab = Resources.newTab2;
            Bitmap tab_reDo = Resources.reDo2;
            Bitmap mProve = Resources.M_Prove2;
            Bitmap mPlay = Resources.M_Play2;
            Bitmap mNext = Resources.M_Next2;
            Bitmap mSound = Resources.M_Sound2;
            Bitmap mPause = Resources.M_pause2;
            Bitmap mTimeMove = Resources.M_TimeMove2;
            // This uses the same case-sensitive matching as the other lookups, so any key not
            // listed below falls through and leaves tmpIMG null.
            switch (position)
            {
                case "web":
                    switch (name)
                    {
                        case "back":
                            tmpIMG = web_back;
                            break;
                        case "view":
                            tmpIMG = web_view;
                            break;
                        case "forward":
                            tmpIMG = web_forward;
                            break;
                        case "stop":
                            tmpIMG = web_stop;
                            break;
                        case "refresh":
                            tmpIMG = web_refresh;
                            break;
                        case "home":
                            tmpIMG = web_home;
                            break;
                        case "fav":
                            tmpIMG = web_fav;
                            break;
                        case "go":
                            tmpIMG = web_go;
                            break;
                    }
                    break;
                case "tab":
                    switch (name)
                    {
                        case "addtab":
                            tmpIMG = tab_addTab;
                            break;
                        case "redo":
                            tmpIMG = tab_reDo;
                            break;
                    }
                    break;
                case "music":
                    switch (name)
                    {
                        case "mprove":
                            tmpIMG = mProve;
                            break;
                        case "mplay":
                            tmpIMG = mPlay;
                            break;
                        case "mnext":
                            tmpIMG = mNext;
                            break;
                        case "msound":
                            tmpIMG = mSound;
                            break;
                        case "mpause":
                            tmpIMG = mPause;
                            break;
                        case "sound":
                            tmpIMG = mTimeMove;
                            break;
                    }
                    break;
            }
            // For example, ("web", "go") returns Resources.go2, while ("music", "home") returns
            // null even though MouseEnter has an image for it.
            return tmpIMG;
        }
        /// <summary>
        /// 統一換皮方法
        /// </summary>
        public void skinTheme()
        {
            //初始判斷檔案是否存在
            //skinTheme        
            if (File.Exists(path + "skinTheme.ini") == false)
            {
                // File.WriteAllText creates or overwrites the file but not its folder. If
                // SettingInfo does not exist under the startup path, this throws
                // DirectoryNotFoundException. Seeding the file with "default" means the read below
                // finds text on first run.
                File.WriteAllText(path + "skinTheme.ini", "default");
            }
            // ReadAllText returns the whole file as one string, including any trailing newline a
            // user may have added by editing the file.
            string str = File.ReadAllText(path + "skinTheme.ini");
        }
        /// <summary>
        /// 套用顏色方法
        /// </summary>
        public void skinColor()
        {
            //初始判斷檔案是否存在
            //skinColor
            if (File.Exists(path + "skinColor.ini") == false)
            {
                // This follows the same first-run seeding as skinTheme, with the same requirement
                // that the SettingInfo folder already exists.
                File.WriteAllText(path + "skinColor.ini", "default");
            }
            // The content is read exactly as stored, so a file written by the line above reads
            // back as "default".
            string str = File.ReadAllText(path + "skinColor.ini");
        }
        /// <summary>
        /// This stores the form and restyles it at once. Reading FormA.Handle inside NoneBorder
        /// creates the window handle if the form does not have one yet, so calling this early, such
        /// as in a constructor, forces handle creation at that point.
        /// </summary>
        public void _Skin(Form frm)
        {
            // The form must be stored before NoneBorder runs, because NoneBorder reads FormA for
            // both native calls. Calling _Skin again with another form changes which form is
            // stored and restyles that form too.
            FormA = frm;
            NoneBorder();
        }

        /// <summary>
        /// 為視窗加上系統選單與最小化風格
        /// </summary>
        private void NoneBorder()
        {

            // 524288 is 0x80000, the Win32 WS_SYSMENU bit. It
            // gives the borderless window a system menu, reached from its taskbar button. The -16
            // used below is GWL_STYLE, so both calls read and write the window style. The old
            // style is OR-ed back in, so this only adds bits and never clears any.
            int WS_SYSMENU = 524288;

            // 131072 is 0x20000, the Win32 WS_MINIMIZEBOX bit. Together with WS_SYSMENU, it
            // enables the Minimize command of the system menu for the borderless window. The
            // HandleRef arguments keep FormA from being collected until each native call returns.
            int WS_MINIMIZEBOX = 131072;

            // 從系統方法取出原來視窗風格
            int iPreStyle = GetWindowLong(new HandleRef(FormA, FormA.Handle), -16);

            // 套用視窗風格
            SetWindowLong(new HandleRef(FormA, FormA.Handle), -16,
                iPreStyle | WS_SYSMENU | WS_MINIMIZEBOX);
        }
    }
}
