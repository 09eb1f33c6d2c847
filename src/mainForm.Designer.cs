using System;
using System.Runtime.InteropServices;

namespace aIE_II
{
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Security.Permissions.PermissionSet(global::System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
	public partial class mainForm : System.Windows.Forms.Form
    {
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.Panel mainPanel;
        public System.Windows.Forms.Panel headPanel;
        public System.Windows.Forms.Panel topPanel;
        public System.Windows.Forms.Panel Bottom_Panel;
        public System.Windows.Forms.Panel tab_Panel;
        public System.Windows.Forms.Panel webPanel;
        public System.Windows.Forms.PictureBox Color_Pic;
        public System.Windows.Forms.PictureBox Small_Pic;
        public System.Windows.Forms.PictureBox Normal_Pic;
        public System.Windows.Forms.PictureBox Close_Pic;
        public System.Windows.Forms.Panel HeadClick_Panel;
        public System.Windows.Forms.PictureBox Logo_Pic;
        public System.Windows.Forms.PictureBox Back_Pic;
        public System.Windows.Forms.PictureBox Forward_Pic;
        public System.Windows.Forms.PictureBox Stop_Pic;
        public System.Windows.Forms.PictureBox Home_Pic;
        public System.Windows.Forms.PictureBox Refresh_Pic;
        public System.Windows.Forms.PictureBox Fav_Pic;
        public System.Windows.Forms.PictureBox ViewHistory_Pic;
        public System.Windows.Forms.PictureBox Menu_Pic;
        public System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.PictureBox BottomIcon_Pic;
        public System.Windows.Forms.Label statelabe;
        public System.Windows.Forms.Panel FileMenu_Panel;
        public System.Windows.Forms.PictureBox MenuBack_Pic;
        public System.Windows.Forms.Label FileMenu;
        public System.Windows.Forms.ToolStripMenuItem 新建ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 新建NToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 新窗口ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem 管理ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 空白页ToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip FileMenuStrip;
        public System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 管理ToolStripMenuItem1;
        public System.Windows.Forms.Panel MusicPanel;
        public System.Windows.Forms.Panel webAdd_Panel;
        public System.Windows.Forms.PictureBox icon_Pic;
        public System.Windows.Forms.PictureBox Go_Pic;
        public System.Windows.Forms.PictureBox reDo_Pic;
        public FlatTabControl.FlatTabControl tabControl1;
        public System.Windows.Forms.Panel TabPanel;
        public System.Windows.Forms.PictureBox addTab_Pic;
        public ControlLibrary.ImageComboBox imageComboBox1;
        public System.Windows.Forms.ProgressBar proBar;
        public System.Windows.Forms.Panel BottomRight_Panel;
        public System.Windows.Forms.PictureBox downLoad_Pic;
        public System.Windows.Forms.PictureBox webSize_Pic;
        public System.Windows.Forms.Label nowUrlTitle;
        public System.Windows.Forms.ImageList urlIcon;
        private System.Windows.Forms.ContextMenuStrip urlHistoryItmes;
        private System.Windows.Forms.ContextMenuStrip favoriteRight;
        private System.Windows.Forms.ContextMenuStrip urlAdd_rightKey;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem 清空列表ToolStripMenuItem;
        private System.Windows.Forms.Label WebSize_lab;
        public System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.ToolStripMenuItem 新建NToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem File_Home;
        private System.Windows.Forms.ToolStripMenuItem File_This;
        private System.Windows.Forms.ToolStripMenuItem File_None;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem File_ClibardUrl;
        private System.Windows.Forms.ToolStripMenuItem File_NewForm;
        private System.Windows.Forms.ToolStripMenuItem File_OpenFile;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem File_Save;
        private System.Windows.Forms.ToolStripMenuItem File_Print;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem File_WebProperty;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem File_Exit;
        private System.Windows.Forms.ToolStripMenuItem 工具栏TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Manage_BookMarks;
        private System.Windows.Forms.ToolStripMenuItem Manage_ViewSource;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem Manage_aIEItems;
        private System.Windows.Forms.ToolStripMenuItem Manage_IEItems;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem Manage_AboutUs;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件FToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新建NToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 主页ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前页ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 空白页ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem 剪贴板地址ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新窗口ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 打开文件OToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem 保存SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem 网页属性ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem 退出EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 管理ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem FindText;
        private System.Windows.Forms.ToolStripMenuItem 书签管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 源文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem aIE浏览器选项ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem internet选项ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.Panel M_SearchPanel;
        private System.Windows.Forms.PictureBox Msearch;
        private System.Windows.Forms.TextBox MusicSearch;
        private System.Windows.Forms.PictureBox Mprove;
        private System.Windows.Forms.Panel Sound;
        private System.Windows.Forms.PictureBox MSound;
        private System.Windows.Forms.PictureBox MNext;
        private System.Windows.Forms.PictureBox MPlay;
        private System.Windows.Forms.Label lbl_now_position;
        private System.Windows.Forms.PictureBox Mpause;
        private System.Windows.Forms.PictureBox MNoSound;
        private System.Windows.Forms.PictureBox SoundMove;
        private System.Windows.Forms.Panel MusicTimeLine;
        private System.Windows.Forms.Timer MusicTime;
        private System.Windows.Forms.Label M_Setting;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox T_fy;
        private System.Windows.Forms.PictureBox T_ip;
        private System.Windows.Forms.PictureBox T_cut;
        private System.Windows.Forms.PictureBox T_mail;
        public System.Windows.Forms.Panel MListPanel;
        private System.Windows.Forms.Panel M_L_Head;
        private System.Windows.Forms.Label AudioBook;
        private System.Windows.Forms.Label MusicList;
        private System.Windows.Forms.Label PlayList;
        private System.Windows.Forms.PictureBox ge;
        private System.Windows.Forms.Panel McontentPanel;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;

        #region 启动window msg
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;
        private const int WM_NCHITTEST = 0x0084;
        private const int WM_ERASEBKGND = 0x0014;
        private const int WM_MOUSEWHEEL = 0x020A;
        private const int WM_LBUTTONDOWN = 0x0204;
        private const int WM_LBUTTONDBLCLK = 0x0203;
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_MOVE = 0xF010;
        private const int HTCAPTION = 0x0002;
        private const int HTCLIENT = 0x0001;

        [DllImportAttribute("User32.DLL")]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
        [DllImportAttribute("User32.DLL")]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        [DllImport("user32.dll")]
        private static extern int GetSystemMenu(int hwnd, int bRevert);
        [DllImport("user32.dll")]
        private static extern int AppendMenu(int hMenu, int Flagsw, int IDNewItem, string lpNewItem);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowLong(HandleRef hWnd, int nIndex);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong);
        #endregion

        private AxWMPLib.AxWindowsMediaPlayer _axMusic;
        private System.Windows.Forms.OpenFileDialog openAddmusic;
        private System.Windows.Forms.ContextMenuStrip MusicRight;
        private System.Windows.Forms.ToolStripMenuItem PlayItem;
        private System.Windows.Forms.ToolStripMenuItem ProveItem;
        private System.Windows.Forms.ToolStripMenuItem NextItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem AddItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem DelSelectItem;
        private System.Windows.Forms.ToolStripMenuItem ClearItem;
        private System.Windows.Forms.Timer musicTimer;
        private System.Windows.Forms.Timer MusicTitle;
        private System.Windows.Forms.Timer MusicStar;
        private System.Windows.Forms.ContextMenuStrip Zoom;
        private System.Windows.Forms.ToolStripMenuItem zoom_20_;
        private System.Windows.Forms.ToolStripMenuItem zoom_20;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem zoom50;
        private System.Windows.Forms.ToolStripMenuItem zoom75;
        private System.Windows.Forms.ToolStripMenuItem zoom100;
        private System.Windows.Forms.ToolStripMenuItem zoom125;
        private System.Windows.Forms.ToolStripMenuItem zoom150;
        private System.Windows.Forms.ToolStripMenuItem zoom200;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem zoomSetDefault;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label ku_Pic;
        public System.Windows.Forms.Timer openNewTabUrl;
        //===========ipmsg==========================
        private System.Windows.Forms.PictureBox ipmsg_pic;
        private System.Windows.Forms.Panel ipmsg_panel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label ipName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label localName;
        private System.Windows.Forms.TextBox ChangeName_txt;
        //end

        private System.Windows.Forms.Label lblUserCount;
        private System.Windows.Forms.ListView lvwDisplayUser;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ContextMenuStrip ipmsgRightMenu;
        private System.Windows.Forms.ToolStripMenuItem SendMessage_menu;
        private System.Windows.Forms.ToolStripMenuItem changeNoteName_menu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem refrash_menu;
        private System.Windows.Forms.ToolStripMenuItem history_menu;
        //end
        public System.Windows.Forms.Panel Head;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip tabConrolMenu;
        private System.Windows.Forms.ToolStripMenuItem CloseTabMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem addToFavMenu;
        private System.Windows.Forms.ToolStripMenuItem RefreshMenu;
        private System.Windows.Forms.ToolStripMenuItem StopMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem26;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem27;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Timer NewsTimer;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox T_ws;
        public System.Windows.Forms.WebBrowser _ActiveWebBrowser1;
        public AxSHDocVw.AxWebBrowser _ActiveWebBrowser;
        private bool haveClipboard;
        private System.Windows.Forms.Timer readTimer;
        private System.Windows.Forms.Timer newReadTimer;
        //end
        private System.Windows.Forms.Label Infolabel;
        private System.Windows.Forms.Timer txtRollTimer;
        private System.Windows.Forms.Label showNewsLab;
        private System.Threading.Thread thread_setMain;
        private System.Windows.Forms.Panel _pane;
        private System.Windows.Forms.PictureBox exit_pic;
        private System.Windows.Forms.CheckBox _btn;
        private System.Windows.Forms.Panel _panel;
        private System.Windows.Forms.Button btn;
        private System.Windows.Forms.Label _lb;
        private System.Drawing.Point vPoint;
        private bool yes;
        private System.Windows.Forms.Timer readIconTimer;
        private System.Windows.Forms.TabPage _TabPage;
        private bool bigShow;
        private colorForm _colorForm;
        private System.Text.StringBuilder sHistory;
        private bool keyPress;
        private System.Drawing.Point backList;
        private int index;
        private System.Threading.Thread thread_viewpage;
        private System.Windows.Forms.Panel lgPic;
        private System.Windows.Forms.Panel best_Url;
        private bool openBestfav;
        private System.Drawing.Point zoomXY;
        private bool seachInfo;
        private System.Windows.Forms.ListViewItem lv;
        private bool playListShown;
        private bool musicListShown;
        private bool audioBookShown;
        private System.Windows.Forms.WebBrowser mWeb;
        private System.Drawing.Point soundXY;
        private System.Windows.Forms.PictureBox LinePic;
        private bool playNow;
        private System.Windows.Forms.PictureBox timeLine;
        private int musicStep;
        private int songIndex;
        private System.Threading.Thread thread_MusicData;
        public System.Net.Sockets.Socket socketReceive;
        public System.Net.Sockets.Socket socketSent;
        public System.Net.IPEndPoint ipReceive;
        public System.Net.IPEndPoint ipSent;
        public System.Net.Sockets.Socket chat;
        public static System.Threading.Thread tBroadCast;
        public FileOrMessage fom;
        public ipmsgNoteName ipnote;
        private bool openNewUrlWeb;

    }
}
