/*
 * Starts the main browser window and fills its top bar. The constructor turns on buffered painting
 * and attaches every event handler, and the Load handler opens the start page, applies the saved
 * colour and window bounds, opens any URL passed on the command line, and starts the news timers.
 * The MAC and IP of each active network adapter are saved to mac.ini and inserted into SQL Server
 * only when the first adapter's MAC differs from the saved one. Links copied to the clipboard, a
 * scrolling news ticker and a default-browser prompt are added as labels and panels at run time.
 * WndProc turns cursor positions near the window edges into resize hit-test codes for the
 * borderless frame.
 */
using System;
using System.IO;
using System.Security;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Text.RegularExpressions;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using System.Reflection;
using mshtml;
using System.Data;
using System.Management;
using System.Data.SqlClient;
using System.Collections.Generic;
using aIE_II.Properties;
namespace aIE_II
{
    public partial class mainForm : Form
    {
        #region 全局变量声明
        /// <summary>
        /// Helpers created with the form: _style supplies the saved bounds read by location(),
        /// _regedit supplies the program path compared in setDefaultIE and registers the default
        /// browser, and _favorite is loaded once by firstPage.
        /// </summary>
        private style _style = new style();
        private Skin _skin = new Skin();
        private favorite _favorite = new favorite();
        private RegEdit _regedit = new RegEdit();
        private DBProvider dbpv = new DBProvider();    // 连接数据库对象

        /// <summary>
        /// Appended to the start-page title shown in nowUrlTitle.
        /// </summary>
        private string firsttext = "-aIE浏览器";
        public string webName = "";

        public uint WM_COMMAND = 0x0111;//webbrowser
        public int IDM_ADDFAVORITES = 0x08D5; //webbrowser
        public int ID_IE_FILE_IMPORTEXPORT = 0x0176; //webbrowser
        public int ID_IE_FILE_SENDDESKTOPSHORTCUT = 0x011C; //webbrowser
        public int ID_IE_FILE_NEWMAIL = 0x0117; //webbrowser

        Guid cmdGuid = new Guid("ED016940-BD5B-11CF-BA4E-00C04FD70816"); // used in invokeCommand

        private string tst = string.Empty;

        
        #region 声明布尔
        /// <summary>
        /// Makes firstPage load favorites and create favReadTime only on its first call.
        /// </summary>
        private bool loadFirst = true;
        private string _clibordUrl = "";
        /// <summary>
        /// info and url are filled by readnews on a thread-pool thread and polled by readTimer_Tick
        /// on the UI thread; both being non-empty means a read has finished.
        /// </summary>
        private string info = "";
        private string url = "";
        /// <summary>
        /// Set to false once the prompt bar has been added, so later setDefaultIE calls in the same
        /// session add no second bar.
        /// </summary>
        public bool showSetMain = true; //默认浏览器提示框true显示;
        /// <summary>
        /// OR-ed into the window style by NoneBorder.
        /// </summary>
        private int WS_SYSMENU = 0x80000;

        private string title = string.Empty;
        private string filename = "";

        private bool breakOut = true;

        private ArrayList arrayWeb = new ArrayList();

        private ArrayList backforwardMenu = new ArrayList();
        private ArrayList backhistorylist = new ArrayList();
        public string setUrl = "";
        private bool showColorForm = true;
        private string openUrl = string.Empty;
        private string clibordUrl = string.Empty;
        public string infoHome = "";
        private bool _topMost = true;
        private bool focus = true;
        private int CLOSE_SIZE = 16;
        private bool openOrclose = true;
        private ArrayList history_list = new ArrayList();
        private ArrayList urlItems = new ArrayList();
        private StringBuilder sb = new StringBuilder();

        private ArrayList mID = new ArrayList();
        private ArrayList musicName = new ArrayList();
        private bool openList = true;
        private bool playValue = true;
        private bool timers = true;
        private bool loadPlaylist = true;
        public string pack = "0";
        public string lock_send = "0";
        string userName = string.Empty;
        public string ip = "";
        public string name = "";
        #endregion

        #endregion

        #region 函数

        /// <summary>
        /// InitializeComponent must run first, because every handler registration below attaches to
        /// designer-created controls. Environment.Version is the runtime version, so on any 2.0 or
        /// later runtime the else branch runs.
        /// </summary>
        public mainForm()
        {
            InitializeComponent();
            #region 防止窗口闪动
            Version ver = Environment.Version;
            //解决了 .NET Framework 4 之后, 双缓存已经过时的问题
            if (ver.Major < 2)
            {
                //2.0之前可以使用
                this.SetStyle(ControlStyles.DoubleBuffer, true);
            }
            else
            {
                //2.0之后DoubleBuffer被废弃了
                //使用 OptimizedDoubleBuffer 替代
                //但是必须设置窗体的样式AllPaintingInWmPaint和UseUserPaint是true
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                //Windows自动绘制背景 为真设置控件的背景扔野为Windows处理 为假则为用户自己处理
            }
            // Set in both branches because OptimizedDoubleBuffer only takes effect when
            // AllPaintingInWmPaint and UserPaint are also true.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            //双缓存为什么没用抑制WM_ERASEBKGND窗口消息来禁止Windows绘画背景 为真就是禁止
            this.SetStyle(ControlStyles.UserPaint, true);
            //选中该属性, 则窗口重绘时会变的平缓
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            #endregion
            #region 回调函数
            LoadEvent();            // 加载事件
            TopEvent_Click();       // 头部label点击事件
            TopEvent_MouseEnTer();  // label进入事件
            TopEvent_MouseLeave();  // label离开事件
            // A maximized window is then no larger than the primary screen's working area, so it
            // does not cover the taskbar.
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            webOnClick();       // web上的按钮type="button"点击事件
            web_MouseEnter();   // Web上按钮type="button"进入事件
            WebMouseDown();     // Web上按钮type="button"MouseDown事件
            WebMouseUp();       // Web上按钮type="button"MouseUp事件
            web_MouseLeave();   // Web上按钮type="button"离开事件
            tabClick();
            tabMouseEnter();
            tabMouseDown();
            tabMouseUp();
            tabMouseLeave();
            FormEvent();
            M_MouseEnter();     // 顶部菜单进入事件
            MusicMouseLeave();  // 音乐进入事件
            Music_Click();      // 音乐列表面板点击事件
            soundLine(SoundMove.Left);     // 音量条的开启动画
            // A SmallImageList sets the row height of a details ListView: 20-pixel-high images
            // give 20-pixel rows, and the 1-pixel width leaves almost no icon space in the music
            // and user lists.
            ImageList il = new ImageList();
            il.ImageSize = new Size(1, 20);
            listView1.SmallImageList = il;  // 音乐列表控件初始化
            lvwDisplayUser.SmallImageList = il;
            Bottome_Click();    // 底部label点击事件
            _toolsClick();      // 工具按钮点击事件
            ipmsg_button();     //ipmsg
            #endregion
        }

        /// <summary>
        /// Activated is also subscribed in FormEvent, so two Activated handlers run on each
        /// activation.
        /// </summary>
        public void LoadEvent()
        {
            Load += new EventHandler(mainForm_Load);
            Deactivate += new EventHandler(mainForm_Deactivate);
            Activated += new EventHandler(mainForm_Activated);
        }

        /// <summary>
        /// Pairs with the SuspendLayout in mainForm_Deactivate: layout stays deferred while the
        /// window is inactive, and the pending layout is carried out when it becomes active again.
        /// </summary>
        private void mainForm_Activated(object sender, EventArgs e)
        {
            this.ResumeLayout();
        }

        private void mainForm_Deactivate(object sender, EventArgs e)
        {
            this.SuspendLayout();
        }

        /// <summary>
        /// The window is hidden until all start-up steps have run, so the user never sees the page,
        /// colour and bounds being applied one after another. firstPage must come before openHtml,
        /// because openHtml navigates in the tab that firstPage creates.
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e)
        {
            this.Hide();
            firstPage();
            Thread_SetMain();
            ReadTxt();
            loadColor();
            location();
            openHtml();
            StartLink();
            NoneBorder();
            #region 联网请求消息
            // Interval is set right after Start, still inside Load, so no tick can be handled
            // before it; the first tick comes 20 seconds later.
            NewsTimer.Start();
            NewsTimer.Tick += new EventHandler(NewsTimer_Tick);
            NewsTimer.Interval = 20000;                      //制定间隔时间 浏览器打开后20秒钟就显示消息
            // readTimer keeps the WinForms default interval of 100 ms and polls for a finished
            // news read until readTimer_Tick stops it.
            readTimer = new System.Windows.Forms.Timer();
            readTimer.Tick += new EventHandler(readTimer_Tick);
            readTimer.Start();
            #endregion
            // With a timeout of -1 the wait never expires, and executeOnlyOnce false re-arms it,
            // so OnProgramStarted runs on a thread-pool thread every time Program.ProgramStarted
            // is signaled.
            ThreadPool.RegisterWaitForSingleObject(Program.ProgramStarted, OnProgramStarted, null, -1, false);

            #region 将数据存放到数据库 mac  ip
            if (File.Exists(path + "\\ini\\mac.ini"))
            {
                string macAndip = File.ReadAllText(path + "\\ini\\mac.ini");
                macAndip = macAndip.Split('$')[0].ToString();
                string macMD = macAndip.Split('|')[0].ToString();

                string mac1 = getMacAndIp().Split('|')[0].ToString();

                if (macMD != mac1)
                {
                    writeInfo();
                }
            }
            else
            {
                writeInfo();
            }
            // Blocks the UI thread for half a second before the window appears.
            Thread.Sleep(500);
            this.Show();
            #endregion
        }
        #region 得到电脑的mac地址 通过ip
        /// <summary>
        /// Queries WMI for network adapter configurations and keeps only IP-enabled ones. Each kept
        /// adapter adds "MAC|firstIP$", so two adapters give "MAC1|IP1$MAC2|IP2$". With no enabled
        /// adapter the result is empty.
        /// </summary>
        public string getMacAndIp()
        {
            String strMac = "";
            string ipa = "";
            string mac = "";
            string ip1 = "";
            string macip = string.Empty;
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                if ((bool)mo["IPEnabled"] == true)
                {
                    strMac = mo["MACAddress"].ToString();
                    mac = strMac.ToString();
                    //用于取当前主机IP地址
                    String[] addresses = (String[])mo["IPAddress"];
                    //取地址个数
                    if (addresses.Length > 0)
                    {
                        ipa = addresses[0];
                    }
                    ip1 = ipa.ToString();
                    macip = macip + mac + '|' + ip1 + '$';
                }
            }

            return macip;
        }
        #endregion
        #region 写入文件
        /// <summary>
        /// The WMI query runs twice, once for the file and once for the inserts. Splitting
        /// "A|1$B|2$" on '$' gives "A|1", "B|2" and a trailing empty item; the Length == 2 test
        /// skips the empty item, so two rows are inserted.
        /// </summary>
        public void writeInfo()
        {
            File.WriteAllText(path + "\\ini\\mac.ini", getMacAndIp());
            string macip = getMacAndIp().ToString();
            foreach (string item in macip.Split('$'))
            {
                string i = item.ToString();
                string[] macAdip = i.Split('|');

                if (macAdip.Length == 2)
                {
                    string mac = macAdip[0].ToString();
                    string ip = macAdip[1].ToString();
                    insertIntoDatabase(mac, ip);  //写入数据库
                }
            }

        }
        #endregion 
        #region 连接数据库，写入数据
        /// <summary>
        /// Reads the "news" connection string from the application configuration and returns an
        /// unopened connection; each caller opens it and disposes it with using.
        /// </summary>
        private SqlConnection setcon()
        {
            string constr = System.Configuration.ConfigurationManager.ConnectionStrings["news"].ConnectionString;
            SqlConnection conn = new SqlConnection(constr);
            return conn;
        }
        /// <summary>
        /// Values go into aieIE by column position, and the time is a culture-dependent short date
        /// string without a time part. Any exception, such as an unreachable server or a missing
        /// connection string, is caught here, so start-up continues.
        /// </summary>
        public void insertIntoDatabase(string mac, string ip)
        {
            try
            {
                string strSql = string.Format("insert into  aieIE values (@mac,@ip,@time)");
                SqlParameter[] parms = new SqlParameter[]
                    {
                        new SqlParameter("@mac", mac.ToString().Trim()),                      
                        new SqlParameter("@ip", ip.ToString().Trim()),
                        new SqlParameter("@time",DateTime.Now.ToShortDateString())                                             
                    };
                SetExecuteNonQuery(strSql, parms);
            }
            catch
            { }
        }

        /// <summary>
        /// ExecuteNonQuery returns the number of affected rows, or -1 when the server reports no
        /// count, so the result is true for 0 or more rows and false for -1. Connection and query
        /// exceptions reach the caller.
        /// </summary>
        public bool SetExecuteNonQuery(string strSql, SqlParameter[] parm)
        {
            bool flag = false;
            int i;
            using (SqlConnection conn = setcon())
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(strSql, conn);
                if (parm != null)
                {
                    cmd.Parameters.AddRange(parm);
                }

                i = cmd.ExecuteNonQuery();
            }
            if (i > -1)
                flag = true;
            else
                flag = false;

            return flag;
        }
        #endregion
        #region OpenList重器
        /// <summary>
        /// Fills a DataSet whose first table is named strTable. Any failure is rethrown as a plain
        /// Exception that carries only the original message.
        /// </summary>
        public DataSet GetDS(string strSelect, string strTable)
        {
            try
            {
                using (SqlConnection conn = setcon())
                {
                    conn.Open();
                    SqlDataAdapter sda = new SqlDataAdapter(strSelect, conn);
                    DataSet ds = new DataSet();
                    sda.Fill(ds, strTable);
                    return ds;
                }
            }
            catch (System.Exception err)
            {
                throw new System.Exception(err.Message);
            }
        }
        #endregion
        #region 打开网页
        /// <summary>
        /// 打开网页
        /// </summary>
        public void openHtml()
        {
            string str = Environment.CommandLine;
            string[] arrayUrl = str.Split('"');
            if (arrayUrl.Length > 3)
            {
                string url = arrayUrl[3];
                imageComboBox1.Text = url;
                // Hides these two controls before viewPage, when they exist; the same step is
                // repeated in _label_MouseClick.
                if (lgPic != null && best_Url != null)
                {
                    lgPic.Visible = false;
                    best_Url.Visible = false;
                }
                viewPage();
            }
        }
        #endregion

        #region 打开程序的时候读取配置
        /// <summary>
        /// 获得配置颜色设置
        /// </summary>
        private void loadColor()
        {
            // color.ini holds "r,g,b", for example "45,120,200". Convert.ToInt32 accepts
            // surrounding whitespace such as a trailing newline. A component outside 0 to 255
            // makes Color.FromArgb throw.
            if (File.Exists(path + "color\\color.ini"))
            {
                string str = File.ReadAllText(path + "color\\color.ini");
                int r = Convert.ToInt32(str.Split(',')[0].ToString());
                int g = Convert.ToInt32(str.Split(',')[1].ToString());
                int b = Convert.ToInt32(str.Split(',')[2].ToString());
                changeMF(r, g, b);
            }
        }
        #endregion
        #region 颜色设置
        /// <summary>
        /// 颜色设置
        /// </summary>
        /// <param name="r">ARGB中的R</param>
        /// <param name="g">ARGB中的G</param>
        /// <param name="b">ARGB中的B</param>
        private void changeMF(int r, int g, int b)
        {
            // Applies one colour to every panel, the tab control and the form, so all of them
            // match.
            topPanel.BackColor = Color.FromArgb(r, g, b);
            headPanel.BackColor = Color.FromArgb(r, g, b);
            HeadClick_Panel.BackColor = Color.FromArgb(r, g, b);
            Bottom_Panel.BackColor = Color.FromArgb(r, g, b);
            BottomRight_Panel.BackColor = Color.FromArgb(r, g, b);
            tab_Panel.BackColor = Color.FromArgb(r, g, b);
            tabControl1.myBackColor = Color.FromArgb(r, g, b);
            mainPanel.BackColor = Color.FromArgb(r, g, b);
            this.BackColor = Color.FromArgb(r, g, b);
        }
        #endregion

        #region 首页
        /// <summary>
        /// 空白页
        /// </summary>
        public void firstPage()
        {
            // Each call creates a new browser tab and makes it the active one, then navigates it
            // to main.html. The address box shows the pseudo-address "my:home" instead of the file
            // path.
            string _htmlUrl = path + "main.html";
            if (loadFirst)
            {
                _favorite.addFavrit();
                creatReadFavTime();
                loadFirst = false;
            }
            imageComboBox1.Text = "my:home";
            _ActiveWebBrowser1 = CreateNewWebBrowser1();
            _ActiveWebBrowser1.Navigate(_htmlUrl);
            _ActiveWebBrowser1.Select();
            tabControl1.SelectedTab.Text = "aIE 起始页";
            nowUrlTitle.Text = "aIE 起始页" + firsttext;
            tabControl1.SelectedTab.ImageIndex = 0;
            readClibord();
        }

        /// <summary>
        /// 创建记录刷新收藏夹的TXT
        /// </summary>
        public void creatReadFavTime()
        {
            // Written only when missing, so the time of the first run is kept.
            if (!File.Exists(path + "favReadTime"))
                File.WriteAllText(path + "favReadTime", DateTime.Now.ToString());
        }

        /// <summary>
        /// 读取剪贴板上是否有网址
        /// </summary>
        private void readClibord()
        {
            // A match needs a slash after the host name, and the final [^\\]* runs up to the next
            // backslash or the end of the text, so anything after a URL, spaces and line breaks
            // included, becomes part of the same match. Each match gets its own link label.
            // haveClipboard makes viewInfo hide the news ticker while the links are shown, and
            // clearing the clipboard stops the same links from being offered again.
            if (Clipboard.GetDataObject() != null && Clipboard.GetDataObject().ToString() != "")
            {
                Regex reg = new Regex("http(s)?://([\\w-]+\\.)+[\\w-]+(/[\\w-]/?%&=]*)?/[^\\\\]*", RegexOptions.IgnoreCase);    // 正则表达式剔除非（http://www.baidu.com在内的网址）
                string text = Clipboard.GetText();               // text为剪贴板里的选中值
                MatchCollection mc = reg.Matches(text);          // reg.Matches(text)是为了除去字符串里的不相关字符
                if (mc.Count > 0)
                {
                    haveClipboard = true;
                    for (int i = 0; i < mc.Count; i++)
                    {
                        _clibordUrl = mc[i].ToString();
                        creatUrlLink(_clibordUrl, i);
                        Clipboard.Clear();
                    }
                }
            }
        }
        /// <summary>
        /// Labels sit side by side along the bottom of Head: 184 wide, with Left = 5 + 184 * i, so
        /// i = 0, 1, 2 give 5, 189 and 373. The text is cut to 25 characters, while Tag and the
        /// tooltip keep the full URL.
        /// </summary>
        private void creatUrlLink(string url, int i)
        {
            Label _label = new Label();
            if (url.Length > 25)
            {
                _label.Text = url.Substring(0, 25);
            }
            else
            {
                _label.Text = url;
            }
            _label.Tag = url;
            toolTip1.SetToolTip(_label, "您刚刚复制的网址：" + url);
            _label.Height = 17;
            _label.Width = 184;
            _label.Left = 5 + _label.Width * i;
            _label.Top = Head.Height - _label.Height - 2;
            _label.MouseEnter += new EventHandler(_label_MouseEnter);
            _label.MouseLeave += new EventHandler(_label_MouseLeave);
            _label.MouseClick += new MouseEventHandler(_label_MouseClick);
            _label.Image = Resources.urlCopy;
            Head.Controls.Add(_label);
        }
        /// <summary>
        /// A click on the rightmost 15 pixels only removes the label; for a 184-wide label that is
        /// X from 170 to 183. Anywhere else, the label's URL is opened through viewPage and the
        /// label is removed.
        /// </summary>
        private void _label_MouseClick(object sender, MouseEventArgs e)
        {
            Label obj = (Label)sender;
            if (e.X < obj.Width && e.X > obj.Width - 15)
            {
                obj.Dispose();
            }
            else
            {
                // The flag asks WebBrowserGo for a new tab; WebBrowserGo clears it on use.
                openNewUrlWeb = true;
                imageComboBox1.Text = obj.Tag.ToString();
                if (lgPic != null && best_Url != null)
                {
                    lgPic.Visible = false;
                    best_Url.Visible = false;
                }
                viewPage();
                imageComboBox1.Text = obj.Tag.ToString();
                obj.Dispose();
            }
            // After any click the news ticker is shown again and haveClipboard is cleared, even
            // when other link labels are still present.
            if (Infolabel != null)
            {
                Infolabel.Visible = true;
                haveClipboard = false;
            }
        }
        /// <summary>
        /// Restores the normal image that MouseEnter swapped out.
        /// </summary>
        private void _label_MouseLeave(object sender, EventArgs e)
        {
            Label obj = (Label)sender;
            obj.Image = Resources.urlCopy;
        }

        private void _label_MouseEnter(object sender, EventArgs e)
        {
            Label obj = (Label)sender;
            obj.Image = Resources.urlCopy1;
        }
        //异步资讯公告
        #region 回调消息
        private void CallBackTreCom(IAsyncResult ar)
        {
            // Retrieve the delegate.
            delegateReadNews del = (delegateReadNews)ar.AsyncState;
            del.EndInvoke(ar);

        }
        #endregion
        #region 第一次读取读取消息
        /// <summary>
        /// Fires once, 20 seconds after Load: it starts one background read, then replaces itself
        /// with newReadTimer, which re-reads every 300000 ms, that is every five minutes, and
        /// disposes NewsTimer.
        /// </summary>
        private void NewsTimer_Tick(object sender, EventArgs e)
        {
            delegateReadNews del = new delegateReadNews(readnews);
            del.BeginInvoke(new AsyncCallback(CallBackTreCom), del);
            #region 第二次及之后


            newReadTimer = new System.Windows.Forms.Timer();
            newReadTimer.Interval = 300000;           //制定间隔时间 
            newReadTimer.Tick += new EventHandler(newReadTimer_Tick); //设定事件
            newReadTimer.Start();
            NewsTimer.Stop();
            NewsTimer.Dispose();


            #endregion
        }

        private void newReadTimer_Tick(object sender, EventArgs e)
        {
            // readnews appends to info and sets url after its last row: both start empty for each
            // re-read, so readTimer_Tick shows only a finished read.
            info = "";
            url = "";
            delegateReadNews del = new delegateReadNews(readnews);
            del.BeginInvoke(new AsyncCallback(CallBackTreCom), del);
            // Restarts polling, because readTimer_Tick stopped the timer after showing the
            // previous result.
            readTimer.Start();
        }
        #endregion
        #region 显示消息在顶部
        /// <summary>
        /// When today has no news, info and url stay empty and this keeps polling every 100 ms
        /// until a later re-read fills them.
        /// </summary>
        private void readTimer_Tick(object sender, EventArgs e)
        {
            if ((info != "") && (url != ""))
            {
                viewInfo(info, url);
                readTimer.Stop();
            }
        }
        /// <summary>
        /// 读取今日消息
        /// </summary>
        public void readnews()
        {
            // Style 23 turns both dates into yyyy-mm-dd, so only rows dated today by the database
            // server's clock are returned.
            string strSql = string.Format("select   [title],[url]  from [news] where   CONVERT(varchar(100), [dtime], 23)  = CONVERT(varchar(100), GETDATE(), 23) ");
            try
            {
                DataSet ds = GetDS(strSql, "tabal");
                int intResult = ds.Tables[0].Rows.Count;
                if (intResult > 0)
                {
                    for (int i = 0; i < intResult; i++)
                    { info += (i + 1).ToString() + "," + ds.Tables[0].Rows[i]["title"].ToString() + "    "; }
                    url = ds.Tables[0].Rows[0]["url"].ToString();
                }

            }
            catch { }
        }

        /// <summary>
        /// 显示资讯
        /// </summary>
        /// <param name="info">信息内容</param>
        /// <param name="url">信息连接</param>
        private void viewInfo(string info, string url)
        {
            // After a re-read the ticker that is there takes the new text.
            if (Infolabel != null)
            {
                Infolabel.Text = info;
                Infolabel.Tag = url;
                return;
            }
            Infolabel = new Label();
            Infolabel.Width = imageComboBox1.Width;
            Infolabel.Height = 17;
            Infolabel.Left = topPanel.Left - Infolabel.Width - 40;
            Infolabel.Top = Head.Height - Infolabel.Height - 5;
            Infolabel.Text = info;
            Infolabel.ForeColor = Color.White;
            Infolabel.TextAlign = ContentAlignment.MiddleLeft;
            Infolabel.Cursor = Cursors.Hand;
            rollText();
            Infolabel.Tag = url;
            Infolabel.MouseClick += new MouseEventHandler(Infolabel_MouseClick);
            Infolabel.MouseEnter += new EventHandler(Infolabel_MouseEnter);
            Infolabel.MouseLeave += new EventHandler(Infolabel_MouseLeave);
            Head.Controls.Add(Infolabel);
            if (haveClipboard)
                Infolabel.Visible = false;
        }
        /// <summary>
        /// 字幕滚动
        /// </summary>
        private void rollText()
        {
            // Called only when the ticker label is first built, so one scroll timer exists; it
            // keeps the default 100 ms interval.
            txtRollTimer = new System.Windows.Forms.Timer();
            txtRollTimer.Tick += new EventHandler(txtRollTimer_Tick);
            txtRollTimer.Start();
        }
        private void txtRollTimer_Tick(object sender, EventArgs e)
        {
            // Each tick moves the first character to the end: "1,ab" becomes ",ab1", then "ab1,".
            // viewInfo is only reached with non-empty text, so Substring has at least one
            // character to move.
            Infolabel.Text = Infolabel.Text.Substring(1, Infolabel.Text.Length - 1) + Infolabel.Text.Substring(0, 1);
        }
        /// <summary>
        /// 打开资讯连接或关闭资讯
        /// </summary>
        private void Infolabel_MouseClick(object sender, MouseEventArgs e)
        {
            // For a 300-wide label, X from 1 to 274 opens the news URL in the current tab. The
            // rightmost 25 pixels, where MouseEnter shows the close image, hide the ticker and add
            // a button that brings it back.
            Label lb = (Label)sender;
            if (e.X < lb.Width - 25 && e.X > 0)
            {
                imageComboBox1.Text = lb.Tag.ToString();
                viewPage();
                imageComboBox1.Text = lb.Tag.ToString();
            }
            else
            {
                lb.Visible = false;
                showNews();
            }
        }
        /// <summary>
        /// 重新显示资讯的label
        /// </summary>
        private void showNews()
        {
            // The small button sits 15 pixels left of topPanel; its click shows the ticker again
            // and disposes the button, so each hide creates a fresh one.
            showNewsLab = new Label();
            showNewsLab.Width = 18;
            showNewsLab.Height = 16;
            showNewsLab.Left = topPanel.Left - showNewsLab.Width - 15;
            showNewsLab.Top = Head.Height - showNewsLab.Height - 5;
            showNewsLab.Cursor = Cursors.Hand;
            showNewsLab.Image = Resources.newsopen;
            showNewsLab.Click += new EventHandler(showNewsLab_Click);
            Head.Controls.Add(showNewsLab);
        }
        private void showNewsLab_Click(object sender, EventArgs e)
        {
            Infolabel.Visible = true;
            showNewsLab.Dispose();
        }
        /// <summary>
        /// 显示字幕
        /// </summary>
        private void Infolabel_MouseLeave(object sender, EventArgs e)
        {
            // Undoes MouseEnter: the close image goes, the 18 pixels are given back and scrolling
            // resumes, so the width stays the same over each enter and leave pair.
            Label obj = (Label)sender;
            obj.Image = null;
            obj.Width -= 18;
            txtRollTimer.Start();
        }

        /// <summary>
        /// Stops scrolling so the text can be read and adds 18 pixels on the right for the close
        /// image that Infolabel_MouseClick treats as the close area.
        /// </summary>
        private void Infolabel_MouseEnter(object sender, EventArgs e)
        {
            Label obj = (Label)sender;
            obj.ImageAlign = ContentAlignment.MiddleRight;
            obj.Image = Resources.newsclose;
            obj.Width += 18;
            txtRollTimer.Stop();
        }
        #endregion
        #endregion
        /// <summary>
        /// 弹出设置默认是否浏览器的提示窗口
        /// </summary>
        #region 弹出设置默认是否浏览器的提示窗口
        public void setDefaultIE()
        {
            // main.ini holds "yes" or "no" for whether to ask, and "yes" is written when the file
            // is missing. The registered command must equal "<program path>" "%1" exactly; any
            // other value, or no key at all, counts as not default and sets mainIE.
            if (!File.Exists(path + @"\ini\main.ini"))
            {
                File.WriteAllText(path + @"\ini\main.ini", "yes");
            }
            string defOpen = File.ReadAllText(path + @"\ini\main.ini");
            string defUrl = "";
            RegistryKey key = Registry.ClassesRoot;
            // The key is only read. Its default value is the command that Windows runs for http
            // links; with no key, no browser is the default.
            RegistryKey Iewin = key.OpenSubKey("http\\shell\\open\\command", false);
            if (Iewin != null)
            {
                defUrl = Iewin.GetValue("").ToString();
                Iewin.Close();
            }
            if (defUrl != ("\"" + _regedit.progectUrl + "\" \"%1\""))
            {
                mainIE = true;
                if (defOpen == "yes" && showSetMain)
                {
                    addcontrol();
                    showSetMain = false;
                }
            }
            else
            {
                mainIE = false;
            }
        }
        /// <summary>
        /// Starts a worker thread whose only job is to post setDefaultIE to the UI thread.
        /// </summary>
        public void Thread_SetMain()
        {
            thread_setMain = new Thread(Thread_setmain);
            thread_setMain.Start();
        }
        private void Thread_setmain()
        {
            // BeginInvoke queues setDefaultIE on the UI thread, so the registry read and the
            // creation of controls happen there and not on this thread; the call runs when the UI
            // thread processes its message queue.
            MethodInvoker del = new MethodInvoker(setDefaultIE);
            this.BeginInvoke(del);
            Thread.Sleep(20);
            this.thread_setMain.Abort();
        }

        /// <summary>
        /// 设置默认浏览器的label等的提示创建
        /// </summary>
        private void addcontrol()
        {
            // Builds the prompt bar docked to the top of webPanel. The children are placed from
            // _panel's width: at 800 wide, the button sits at 590, the checkbox at 698, its label
            // at 710 and the close image at 783.
            _pane = new Panel();
            _pane.Height = 35;
            _pane.Width = tabControl1.Width;
            _pane.Top = 0;
            _pane.Left = 1;
            _pane.Width = webPanel.Height - 1;
            _pane.Font = new Font(("宋体"), 10, FontStyle.Regular);
            _pane.BackgroundImage = Resources.setMainBG;
            _pane.Dock = DockStyle.Top; // 附着到上边
            webPanel.Controls.Add(_pane);

            _panel = new Panel();
            _panel.Dock = DockStyle.Right;
            _panel.Width = _pane.Width - 5;
            _panel.BackgroundImage = Resources.setMainBG;
            _pane.Controls.Add(_panel);
            PictureBox pic = new PictureBox();
            pic.Top = 10;
            pic.Left = 10;
            pic.Width = 16;
            pic.Height = 16;
            pic.Image = Resources.minilogo;
            _panel.Controls.Add(pic);

            Label lb = new Label();
            lb.Top = 10;
            lb.Left = pic.Left + pic.Width + 5;
            lb.Text = ("aIE 浏览器还不是您的默认浏览器");
            lb.Image = Resources.lbbg;
            lb.Height = 15;
            lb.Width = 250;
            _panel.Controls.Add(lb);

            btn = new Button();
            btn.Top = 5; btn.Left = _panel.Width - 210;
            btn.FlatStyle = FlatStyle.Popup;
            btn.Width = 100;
            btn.Font = new Font(("宋体"), 9, FontStyle.Regular);
            btn.Text = ("设为默认浏览器");
            btn.Height = 25;
            btn.Click += new EventHandler(btn_Click);
            _panel.Controls.Add(btn);

            _btn = new CheckBox();
            _btn.Top = 10; _btn.Left = _panel.Width - 102; _btn.Width = 13; _btn.Height = 13;
            _btn.Click += new EventHandler(_btn_Click);
            _panel.Controls.Add(_btn);
            #region 设置不再询问文字
            _lb = new Label();
            _lb.Text = ("不再询问");
            _lb.Top = 10;
            _lb.Image = Resources.lbbg;
            _lb.Height = 15;
            _lb.Width = 70;
            _lb.Left = _panel.Width - 90;
            _panel.Controls.Add(_lb);
            #endregion
            exit_pic = new PictureBox();
            exit_pic.Top = 10;
            exit_pic.Left = _panel.Width - 17;
            exit_pic.Width = 12;
            exit_pic.Height = 12;
            exit_pic.Image = Resources.exit;
            exit_pic.Click += new EventHandler(exit_pic_Click);
            exit_pic.MouseEnter += new EventHandler(exit_pic_MouseEnter);
            exit_pic.MouseLeave += new EventHandler(exit_pic_MouseLeave);
            _panel.Controls.Add(exit_pic);
        }
        /// <summary>
        /// Registers this program as the default browser through _regedit, then closes the bar just
        /// as the close image does.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            // 设置默认浏览器
            _regedit.defaultOpen();
            exit_pic_Click(sender, e);
        }

        /// <summary>
        /// Checked writes "no", so setDefaultIE stops asking on later starts; unchecked writes
        /// "yes". The bar closes on either click, so the choice is made with one click.
        /// </summary>
        private void _btn_Click(object sender, EventArgs e)
        {
            if (_btn.Checked)
            {
                File.WriteAllText(path + @"\ini\main.ini", "no");
            }
            else
            {
                File.WriteAllText(path + @"\ini\main.ini", "yes");
            }
            exit_pic_Click(sender, e);
        }

        /// <summary>
        /// The bar is hidden but not removed, and the active browser is docked to Fill again so it
        /// takes up the freed space.
        /// </summary>
        private void exit_pic_Click(object sender, EventArgs e)
        {
            _pane.Visible = false;
            _ActiveWebBrowser1.Dock = DockStyle.Fill;
        }

        private void exit_pic_MouseEnter(object sender, EventArgs e)
        {
            exit_pic.Image = Resources.exit1;
        }

        private void exit_pic_MouseLeave(object sender, EventArgs e)
        {
            exit_pic.Image = Resources.exit;
        }
        #endregion
        /// <summary>
        /// 获取配置文件的信息
        /// </summary>
        public void location()
        {
            // readStyle returns "top|left|width|height". For "100|200|1024|768" the form is placed
            // at top 100 and left 200 with size 1024x768, and mainPanel becomes 1021x765 at (1,1),
            // leaving a border of a few pixels. Fewer than four parts throws.
            string loc = _style.readStyle();
            string[] Locat = loc.Split('|');
            this.Top = Convert.ToInt32(Locat[0].ToString());
            this.Left = Convert.ToInt32(Locat[1].ToString());
            this.Width = Convert.ToInt32(Locat[2].ToString());
            this.Height = Convert.ToInt32(Locat[3].ToString());
            mainPanel.Top = 1;
            mainPanel.Left = 1;
            mainPanel.Width = this.Width - 3;
            mainPanel.Height = this.Height - 3;

        }
        // 拖动窗体边框改变窗体大小
        #region 窗体改变大小

        protected override void WndProc(ref Message m)
        {
            // Mouse-wheel messages sent to the form itself are dropped before base.WndProc.
            if (m.Msg == WM_MOUSEWHEEL)
            {
                return;
            }
            // LParam of WM_NCHITTEST packs the screen cursor position, X in the low 16 bits and Y
            // in the high 16 bits, each signed. For example, 0x00C80064 gives X = 100 and Y = 200,
            // and 0x00C8FFFB gives X = -5 on a monitor left of the main one. These are screen
            // coordinates, so they are compared with Left and Top rather than with client
            // positions.
            vPoint = new Point((short)((long)m.LParam & 0xFFFF), (short)((long)m.LParam >> 16 & 0xFFFF));
            // vPoint is computed for every message but only used in the WM_NCHITTEST case.
            // base.WndProc runs first and gives the default hit-test result; the switch replaces
            // it only within 5 pixels of an edge. With Left = 100 and Width = 800, X <= 105 is the
            // left band and X >= 895 the right band. Corners are tested inside the side bands, so
            // they take precedence over the top and bottom edges.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case WM_NCHITTEST:
                    //左边是否鼠标滑过窗体边缘
                    if (vPoint.X <= this.Left + 5)
                    {
                        //上边是否鼠标划过窗体边缘
                        if (vPoint.Y <= this.Top + 5)
                        {
                            m.Result = (IntPtr)HTTOPLEFT;//定义左上角判断句柄
                        }
                        //左边是否鼠标滑过窗体下边缘
                        else if (vPoint.Y >= this.Top + this.Height - 5)
                        {
                            m.Result = (IntPtr)HTBOTTOMLEFT;
                        }
                        //鼠标行走在左侧区域
                        else
                        {
                            m.Result = (IntPtr)HTLEFT;
                        }
                    }

                    //筛选鼠标从右侧经过
                    else if (vPoint.X >= this.Left + this.Width - 5)
                    {
                        //右上角判断
                        if (vPoint.Y <= this.Top + 5)
                        {
                            m.Result = (IntPtr)HTTOPRIGHT;
                        }
                        //右下角判断
                        else if (vPoint.Y >= this.Top + this.Height - 5)
                        {
                            m.Result = (IntPtr)HTBOTTOMRIGHT;
                        }
                        //行走在右侧区域
                        else
                        {
                            m.Result = (IntPtr)HTRIGHT;
                        }
                    }

                    //判断鼠标从窗体顶部经过
                    else if (vPoint.Y <= this.Top + 5)
                    {
                        m.Result = (IntPtr)HTTOP;
                    }

                    //判断鼠标从窗体底部经过
                    else if (vPoint.Y >= this.Top + this.Height - 5)
                    {
                        m.Result = (IntPtr)HTBOTTOM;
                    }
                    // Hit tests arrive with nearly every mouse move, so in Normal state the saved
                    // bounds follow each move and resize. Because of the else if, only one of
                    // width or height is raised to 201 per message.
                    if (this.WindowState == FormWindowState.Normal)
                    {
                        if (this.Width <= 200)
                        {
                            this.Width = 201;
                        }
                        else if (this.Height <= 200)
                        {
                            this.Height = 201;
                        }
                        style.recordLocation(this.Top, this.Left, this.Width, this.Height);
                    }
                    break;
            }
        }

        /// <summary>
        /// Releasing the mouse capture and sending SC_MOVE + HTCAPTION lets Windows drag the window
        /// as if by its caption. Nothing happens when the window is maximized or minimized.
        /// </summary>
        private void mainForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }
        #endregion
        /// <summary>
        /// 指定按钮
        /// </summary>
        private void SetupSystemMenu()
        {
            // Adds a separator and two items with command ids 1234 and 1235 to the window menu;
            // those ids come back as WM_SYSCOMMAND messages when the items are chosen.
            int hMenu = GetSystemMenu(this.Handle.ToInt32(), 0);
            AppendMenu(hMenu, 0x0A00, 0, null);       // 分割 
            AppendMenu(hMenu, 0, 1234, "快速网址导航");
            AppendMenu(hMenu, 0, 1235, "娱乐有声书");
        }

        /// <summary>
        /// 重新设置窗口样式
        /// </summary>
        #region 去除边界
        private void NoneBorder()
        {
            // Index -16 is the window-style slot (GWL_STYLE). The current style is read first so
            // that only the WS_SYSMENU bit is added and all other bits are kept.
            int old = GetWindowLong(new HandleRef(this, this.Handle), -16);
            SetWindowLong(new HandleRef(this, this.Handle), -16, old | WS_SYSMENU);
        }
        #endregion

        #region 加载窗体时候开启动画重绘
        /// <summary>
        /// These style bits are applied when the window handle is created, before NoneBorder
        /// changes the style in Load.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= 0x000C0000; // 系统菜单与可调边框
                return cp;
            }
        }
        #endregion
        /// <summary>
        /// 窗体自适应动画重绘
        /// </summary>
        public void sizeChange()
        {
            // Keeps mainPanel 3 pixels smaller than the form, the same margin that location()
            // applies.
            mainPanel.Width = this.Width - 3;
            mainPanel.Height = this.Height - 3;
            _changeSize();
        }
        /// <summary>
        /// 窗体改变大小
        /// </summary>
        private void mainForm_SizeChanged(object sender, EventArgs e)
        {
            // The address box is redrawn before the panels are resized.
            imageComboBox1.Refresh();
            sizeChange();
        }
        #region 激活窗口事件
        /// <summary>
        /// URL框得焦点
        /// </summary>
        private void FormEvent()
        {
            // Adds a second Activated subscriber next to mainForm_Activated in LoadEvent.
            Activated += new EventHandler(Form1_Activated);
        }
        #endregion
        #region 创建新WEB
        // 创建新窗口
        private WebBrowser CreateNewWebBrowser1()
        {
            // Creates an EWebBrowser with a fresh tag object, script error dialogs turned off and
            // keyboard shortcuts such as Ctrl+A turned on. Its NewWindow and DocumentCompleted
            // handlers are attached before addWeb receives it. The caller navigates the returned
            // browser, as firstPage does.
            WebBrowser _webBrowser = new EWebBrowser();
            _webBrowser.Tag = new HE_WebBrowserTag();
            _webBrowser.ScriptErrorsSuppressed = true;//去掉大量脚本报错
            _webBrowser.WebBrowserShortcutsEnabled = true;//Ctrl+A 等

            _webBrowser.NewWindow += new CancelEventHandler(_axWebBrowser_NewWindow);
            _webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(_axWebBrowser_DocumentCompleted);
            addWeb(_webBrowser);

            return _webBrowser;
        }
        #endregion
        #endregion
    }
}
