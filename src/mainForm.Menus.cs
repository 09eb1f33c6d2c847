/*
 * Partial mainForm code that wires the title-bar pictures, the File and Manage menus, the address
 * box and the toolbar to their handlers, and carries out menu actions such as opening files,
 * saving, printing, finding text and exiting. TopEvent_Click, TopEvent_MouseEnTer,
 * TopEvent_MouseLeave and webOnClick only subscribe handlers, so each must run once before those
 * controls respond. Per-tab state lives in collections indexed by tabControl1.SelectedIndex:
 * backforwardMenu holds each tab's history ContextMenuStrip, backhistorylist holds the matching
 * address list, and arrayWeb holds the panel that hosts the tab's browser. Navigation goes to
 * _ActiveWebBrowser, and the title label, window caption, tab text and address box are updated by
 * hand after each navigation. The history menu and the owner-drawn address drop-down reduce a site
 * address to the same icon file name under path + "icon\\", so both show the same cached icon for
 * a site.
 */
using AxSHDocVw;
using Microsoft.Win32;
using mshtml;
using SHDocVw;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Schema;
using WindowsApplication2;
using ControlLibrary;
using AxWMPLib;
using WMPLib;
using System.Linq;
using System.Management;

namespace aIE_II
{
  /// <summary>
  /// Form1 的摘要说明。
  /// </summary>
    public partial class mainForm : System.Windows.Forms.Form
  {
        #region 关闭,全屏事件添加
        /// <summary>
        /// 用于UrlList.cs中延拓
        /// </summary>
        public void TopEvent_Click()
        {
            // Each += adds another subscription, so calling this method a second time makes every
            // listed click handler run twice per click.
            this.MenuBack_Pic.Click += new System.EventHandler(this.MenuBack_Pic_Click);
            this.Menu_Pic.Click += new System.EventHandler(this.Menu_Pic_Click);
            this.FileMenu.MouseUp += new MouseEventHandler(FileMenu_MouseUp);
            this.Color_Pic.Click += new System.EventHandler(this.Color_Pic_Click);
            this.Small_Pic.Click += new System.EventHandler(this.Small_Pic_Click);
            this.Normal_Pic.Click += new System.EventHandler(this.Normal_Pic_Click);
            this.Close_Pic.Click += new System.EventHandler(this.Close_Pic_Click);
            #region 文件菜单事件
            this.FindText.Click += new System.EventHandler(this.FindText_Click);
            this.File_ClibardUrl.Click += new System.EventHandler(this.File_ClibardUrl_Click);
            this.File_Exit.Click += new System.EventHandler(this.File_Exit_Click);
            this.File_Home.Click += new System.EventHandler(this.File_Home_Click);
            this.File_NewForm.Click += new System.EventHandler(this.File_NewForm_Click);
            this.File_None.Click += new System.EventHandler(this.File_None_Click);
            this.File_OpenFile.Click += new System.EventHandler(this.File_OpenFile_Click);
            this.File_Print.Click += new System.EventHandler(this.File_Print_Click);
            this.File_Save.Click += new System.EventHandler(this.File_Save_Click);
            this.File_This.Click += new System.EventHandler(this.File_This_Click);
            this.File_WebProperty.Click += new System.EventHandler(this.File_WebProperty_Click);
            #endregion
            #region 管理菜单事件
            this.Manage_AboutUs.Click += new System.EventHandler(this.Manage_AboutUs_Click);
            this.Manage_aIEItems.Click += new System.EventHandler(this.Manage_aIEItems_Click);
            this.Manage_BookMarks.Click += new System.EventHandler(this.Manage_BookMarks_Click);
            this.Manage_IEItems.Click += new System.EventHandler(this.Manage_IEItems_Click);
            this.Manage_ViewSource.Click += new System.EventHandler(this.Manage_ViewSource_Click);
            #endregion
        }
        /// <summary>
        /// The File and Manage menu handlers below only forward to the private actions further
        /// down, so a menu click and the matching shortcut in ProcessCmdKey take the same path.
        /// </summary>
        private void FindText_Click(object sender, EventArgs e)
        {
            findTxt();
        }
        private void File_WebProperty_Click(object sender, EventArgs e)
        {
            pageProperties();
        }
        private void File_This_Click(object sender, EventArgs e)
        {
            duplicatePage();
        }
        private void File_Save_Click(object sender, EventArgs e)
        {
            savePage();
        }
        private void File_Print_Click(object sender, EventArgs e)
        {
            printPage();
        }
        private void File_OpenFile_Click(object sender, EventArgs e)
        {
            openLocalFile();
        }
        private void File_None_Click(object sender, EventArgs e)
        {
            newBlankTab();
        }
        private void File_NewForm_Click(object sender, EventArgs e)
        {
            newWindow();
        }
        private void File_Home_Click(object sender, EventArgs e)
        {
            openHomePage();
        }
        private void File_Exit_Click(object sender, EventArgs e)
        {
            exitBrowser();
        }
        private void File_ClibardUrl_Click(object sender, EventArgs e)
        {
            openClipboardUrls();
        }
        private void Manage_ViewSource_Click(object sender, EventArgs e)
        {
            viewSorce();
        }
        private void Manage_IEItems_Click(object sender, EventArgs e)
        {
            IEItem();
        }
        private void Manage_BookMarks_Click(object sender, EventArgs e)
        {
            organizeFavorites();
        }
        private void Manage_aIEItems_Click(object sender, EventArgs e)
        {
            // ItemsSet gets this form as its owner reference and is shown modally, so the next
            // line runs only after it closes.
            ItemsSet iSet = new ItemsSet(this);
            iSet.ShowDialog();
            // setUrl is read after ShowDialog returns, so it holds the address box text as the
            // dialog left it, trimmed of surrounding spaces.
            setUrl = imageComboBox1.Text.Trim();
        }
        private void Manage_AboutUs_Click(object sender, EventArgs e)
        {
            showAbout();
        }
        private void nowUrlTitle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left-button double-click on the title toggles between normal and maximized.
            if (e.Button == MouseButtons.Left)
            {
                changeSize();
            }
        }
        private void FileMenu_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int x = 0;
                // The menu drops from the label's left edge, 15 pixels down.
                int y = 15;
                Point ptStart = new Point(x, y);
                FileMenuStrip.Show(this.FileMenu, ptStart);
            }
        }
        private void Close_Pic_Click(object sender, EventArgs e)
        {
            exitBrowser();
        }
        private void Normal_Pic_Click(object sender, EventArgs e)
        {
            // bigShow is flipped before the resize so it already holds the new state when
            // changeSize runs.
            bigShow = !bigShow;
            changeSize();
        }
        /// <summary>
        /// Toggles Normal and Maximized; a minimized window matches neither branch and only gets
        /// the layout pass.
        /// </summary>
        private void changeSize()
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
                if (_pane != null)
                {
                    _panel.Width = this.Width - 20;
                }
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            // The layout pass runs after WindowState has changed, so it reads the widths of the
            // resized form.
            _changeSize();

        }
        private void _changeSize()
        {
            // Any exception from a control that is not there yet is swallowed, so one failed
            // placement stops the rest of this pass but never breaks the resize itself.
            try
            {
                // Go_Pic sits flush right in panel1 with a 3 px margin; for a 600 px panel and a
                // 20 px picture its Left becomes 577.
                Go_Pic.Left = panel1.Width - 3 - Go_Pic.Width;
                if (Infolabel != null)
                {
                    // Left is computed from the label's current width, 40 px to the left of
                    // topPanel, before its width is set to match the address box.
                    Infolabel.Left = topPanel.Left - Infolabel.Width - 40;
                    Infolabel.Width = imageComboBox1.Width;
                }
                if (_pane != null && _pane.Visible)
                {
                    // With _panel 800 px wide the controls land at 710 (_lb), 783 (exit_pic), 698
                    // (_btn) and 590 (btn), all measured back from the panel's right edge.
                    _panel.Width = _pane.Width - 5;
                    _lb.Left = _panel.Width - 90;
                    exit_pic.Left = _panel.Width - 17;
                    _btn.Left = _panel.Width - 102;
                    btn.Left = _panel.Width - 210;
                }
                // MListPanel stays 7 px in from the form's right edge.
                MListPanel.Left = this.Width - MListPanel.Width - 7;
                lgPic.Top = webPanel.Height - lgPic.Height;
                // ipmsg_panel is kept 25 px in from the bottom-right corner of webPanel, the same
                // place the Alt+W shortcut puts it.
                ipmsg_panel.Left = webPanel.Width - ipmsg_panel.Width - 25;
                ipmsg_panel.Top = webPanel.Height - ipmsg_panel.Height - 25;
            }
            catch { }
        }
        private void Small_Pic_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        #endregion

        #region 皮肤
        private void Color_Pic_Click(object sender, EventArgs e)
        {
            // The colour form is built once and reused; its LostFocus handler is attached only at
            // creation, so it is never attached twice.
            if (_colorForm == null)
            {
                _colorForm = new colorForm(this);
                _colorForm.LostFocus += new EventHandler(_colorForm_LostFocus);
            }
            // The pop-up opens just below the head panel, in screen coordinates taken from this
            // form's Top.
            _colorForm.Top = this.Top + headPanel.Height;
            // showColorForm true means the next click shows the pop-up and false means it hides
            // it; it starts the cycle in whatever state the field is initialised to.
            if (showColorForm)
            {
                if (WindowState == FormWindowState.Normal)
                {
                    // In a normal window the pop-up's left edge is 90 px in from the form's right
                    // edge; maximized, it is placed so its right edge meets the form width.
                    _colorForm.Left = this.Left + this.Width - 90;
                }
                else
                {
                    _colorForm.Left = this.Width - _colorForm.Width;
                }
                _colorForm.Show();
                // Select gives the pop-up focus so that clicking anywhere else raises LostFocus
                // and closes it.
                _colorForm.Select();
                showColorForm = false;
            }
            else
            {
                _colorForm.Hide();
                showColorForm = true;
            }
        }

        /// <summary>
        /// Resetting the flag here keeps it in step after a focus loss, so the next Color click
        /// shows the pop-up instead of hiding an already hidden form.
        /// </summary>
        private void _colorForm_LostFocus(object sender, EventArgs e)
        {
            _colorForm.Hide();
            showColorForm = true;
        }
        #endregion

        #region 菜单点击与返回
        private void Menu_Pic_Click(object sender, EventArgs e)
        {
            // The panel's right edge ends 50 px past HeadClick_Panel's left edge; with
            // HeadClick_Panel at 700 and a 300 px panel, Left is 450 and the right edge 750.
            FileMenu_Panel.Visible = true;
            FileMenu_Panel.Left = HeadClick_Panel.Left - FileMenu_Panel.Width + 50;
            Menu_Pic.Visible = false;
            FileMenu.Visible = false;
        }
        private void MenuBack_Pic_Click(object sender, EventArgs e)
        {
            // Reverses Menu_Pic_Click: the expanded panel hides and the menu picture and File
            // label come back.
            FileMenu_Panel.Visible = false;
            Menu_Pic.Visible = true;
            FileMenu.Visible = true;
        }
        #endregion

        #region 历史记录
        /// <summary>
        /// Adds a visited page to the current tab's history menu; the menu and address list are the
        /// ones stored at tabControl1.SelectedIndex, so both collections must hold one entry per
        /// tab in tab order.
        /// </summary>
        private void HistoryList(string txt, string url)
        {

            // The cast requires the tab's entry in backforwardMenu to be a ContextMenuStrip.
            ContextMenuStrip muI = (ContextMenuStrip)backforwardMenu[tabControl1.SelectedIndex];
            if (muI.Items.Count == 0)
            {
                // On an empty menu only the clear-history caption is added, as item 0; the txt
                // passed on this call is not used and nothing is added to the address list.
                _CreateMenuItems(muI, "清除历史纪录", url, 0);
                // The menu is attached to ViewHistory_Pic only when it is first seeded; later
                // pages reuse the same strip.
                ViewHistory_Pic.ContextMenuStrip = muI;
            }
            else
            {
                // The current item count becomes the page's number, so after the clear item the
                // first page is 1, the next 2, and so on.
                _CreateMenuItems(muI, txt, url, muI.Items.Count);
            }
        }
        /// <summary>
        /// Adds one history item: a page item is captioned "i,text" and its address, tagged "|i",
        /// is appended to the tab's address list; the clear-history caption gets an item with no
        /// icon and no list entry.
        /// </summary>
        private void _CreateMenuItems(ContextMenuStrip muIt, string text, string url, int i)
        {
            // The menu follows the main panel's background colour each time an item is added.
            muIt.BackColor = mainPanel.BackColor;
            string DBText = "";
            if (text != "清除历史纪录")
            {
                // For i = 1 and text "Home" the caption becomes "1,Home"; openUrlList later reads
                // the number back from before the first comma.
                DBText = i + "," + text;
                string picPath = path + "icon\\";
                string _url = url;
                url = url + "|" + i;
                string[] e = _url.Split('|');
                string str = e[0].Replace("http://", "")
                        .Replace(".", "").Replace("\\", "")
                        .Replace("/", "").Replace("www", "")
                        .Replace("favicon", "").Replace("ico", "")
                        .Replace("com", "").Replace("cn", "").Replace("net", "");
                filename = picPath + str + ".ico";
                // With no cached icon file the item uses the built-in tab icon.
                if (!System.IO.File.Exists(filename))
                {
                    muIt.Items.Add(DBText, Properties.Resources.tabIco, new EventHandler(openUrlList));
                }
                else
                {
                    try
                    {
                        // GDI+ keeps the file open while this Bitmap exists. If loading fails, the
                        // item gets the built-in tab icon, so items and recorded addresses stay in
                        // step.
                        Bitmap bmp = new Bitmap(filename);
                        muIt.Items.Add(DBText, bmp, new EventHandler(openUrlList));
                    }
                    catch
                    {
                        muIt.Items.Add(DBText, Properties.Resources.tabIco, new EventHandler(openUrlList));
                    }
                }
                ((ArrayList)this.backhistorylist[tabControl1.SelectedIndex]).Add(url);
            }
            else
            {
                // The clear-history item has no image and adds nothing to backhistorylist, which
                // is why page numbers and list slots differ by one.
                DBText = text;
                muIt.Items.Add(DBText, null, new EventHandler(openUrlList));
            }
        }
        private void openUrlList(object sender, EventArgs e)
        {
            // Every history item, including the clear item, uses this handler, so the caption
            // decides the action.
            ToolStripMenuItem historyItem = (ToolStripMenuItem)sender;
            if (historyItem.Text != "清除历史纪录")
            {
                string _txt = historyItem.Text;
                // The number before the first comma is the item's number; "3,News" gives 3 and
                // list slot 2, because the clear item holds menu slot 0 without a list entry.
                // Choosing the clear item empties both the tab's menu and its address list.
                int _index = Convert.ToInt32(_txt.Split(',')[0].ToString());
                _index = _index - 1;
                // Split('|')[0] drops the "|i" tag added in _CreateMenuItems, leaving the plain
                // address to navigate to.
                _ActiveWebBrowser.Navigate(((ArrayList)this.backhistorylist[tabControl1.SelectedIndex])[_index].ToString().Split('|')[0].ToString());
            
                _ActiveWebBrowser.Select();
                tabControl1.SelectedTab.BackColor = Color.FromArgb(253, 253, 253);
                string urlHistory = ((ArrayList)this.backhistorylist[tabControl1.SelectedIndex])[_index].ToString().Split('|')[0].ToString();
                // The tab caption is the address cut by getSubString to 16, the same length used
                // elsewhere for tab captions.
                tabControl1.SelectedTab.Text = getSubString(urlHistory, 16);
                tabControl1.SelectedTab.ImageIndex = 0;
                nowUrlTitle.Text = ((ArrayList)this.backhistorylist[tabControl1.SelectedIndex])[_index].ToString().Split('|')[0].ToString() + firsttext;
                Text = nowUrlTitle.Text;
                imageComboBox1.Text = ((ArrayList)this.backhistorylist[tabControl1.SelectedIndex])[_index].ToString().Split('|')[0].ToString();

            }
            else
            {
                ((ContextMenuStrip)this.backforwardMenu[tabControl1.SelectedIndex]).Items.Clear();
                ((ArrayList)this.backhistorylist[tabControl1.SelectedIndex]).Clear();
            }
        }
        #endregion

        #region 顶部导航事件
        public void TopEvent_MouseEnTer()
        {
            // Like TopEvent_Click, each call adds another subscription, so this runs once.
            this.MenuBack_Pic.MouseEnter += new System.EventHandler(this.MenuBack_Pic_MouseEnter);
            this.Menu_Pic.MouseEnter += new System.EventHandler(this.Menu_Pic_MouseEnter);
            this.FileMenu.MouseEnter += new System.EventHandler(this.FileMenu_lab_MouseEnter);
            this.Color_Pic.MouseEnter += new System.EventHandler(this.Color_Pic_MouseEnter);
            this.Small_Pic.MouseEnter += new System.EventHandler(this.Small_Pic_MouseEnter);
            this.Normal_Pic.MouseEnter += new System.EventHandler(this.Normal_Pic_MouseEnter);
            this.Close_Pic.MouseEnter += new System.EventHandler(this.Close_Pic_MouseEnter);
        }

        private void Close_Pic_MouseEnter(object sender, EventArgs e)
        {
            // Each hover handler swaps the picture for the skin's "top" hover image of that
            // button; the MouseLeave handlers below restore the normal image.
            Close_Pic.Image = _skin.MouseEnter("top", "close");
        }

        private void Normal_Pic_MouseEnter(object sender, EventArgs e)
        {
            Normal_Pic.Image = _skin.MouseEnter("top", "normal");
        }

        private void Small_Pic_MouseEnter(object sender, EventArgs e)
        {
            Small_Pic.Image = _skin.MouseEnter("top", "small");
        }

        private void Color_Pic_MouseEnter(object sender, EventArgs e)
        {
            
        }

        private void FileMenu_lab_MouseEnter(object sender, EventArgs e)
        {

        }
        private void Menu_Pic_MouseEnter(object sender, EventArgs e)
        {
            Menu_Pic.Image = _skin.MouseEnter("top", "menu");
        }

        private void MenuBack_Pic_MouseEnter(object sender, EventArgs e)
        {

        }

        public void TopEvent_MouseLeave()
        {
            // Called once; the leave handlers pair with the enter handlers above by button name.
            this.MenuBack_Pic.MouseLeave += new System.EventHandler(this.MenuBack_Pic_MouseLeave);
            this.Menu_Pic.MouseLeave += new System.EventHandler(this.Menu_Pic_MouseLeave);
            this.FileMenu.MouseLeave += new System.EventHandler(this.FileMenu_MouseLeave);
            this.Color_Pic.MouseLeave += new System.EventHandler(this.Color_Pic_MouseLeave);
            this.Small_Pic.MouseLeave += new System.EventHandler(this.Small_Pic_MouseLeave);
            this.Normal_Pic.MouseLeave += new System.EventHandler(this.Normal_Pic_MouseLeave);
            this.Close_Pic.MouseLeave += new System.EventHandler(this.Close_Pic_MouseLeave);
        }

        private void Close_Pic_MouseLeave(object sender, EventArgs e)
        {
            Close_Pic.Image = _skin.MouseLeave("top", "close");
        }

        private void Normal_Pic_MouseLeave(object sender, EventArgs e)
        {
            Normal_Pic.Image = _skin.MouseLeave("top", "normal");
        }

        private void Small_Pic_MouseLeave(object sender, EventArgs e)
        {
            Small_Pic.Image = _skin.MouseLeave("top", "small");
        }

        private void Color_Pic_MouseLeave(object sender, EventArgs e)
        {
            
        }

        private void FileMenu_MouseLeave(object sender, EventArgs e)
        {

        }

        private void Menu_Pic_MouseLeave(object sender, EventArgs e)
        {
            Menu_Pic.Image = _skin.MouseLeave("top", "menu");
        }

        private void MenuBack_Pic_MouseLeave(object sender, EventArgs e)
        {

        }
        #endregion

        #region 共用部分
        /// <summary>
        /// 浏览器命令键处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys handled here are caught before the focused control sees them, including the
            // hosted browser and the address box.
            switch (keyData)
            {
                //快捷事件
                case Keys.F6:                //地址栏全选　
                    imageComboBox1.SelectAll();
                    break;
                case Keys.Control | Keys.D:
                    //收藏该网页
                    addToFav_Click(null, null);
                    break;
                case Keys.Alt | Keys.X:        //剪切
                    // T_cut_Click is likewise called with null arguments.
                    T_cut_Click(null, null);
                    break;
                case Keys.Control | Keys.O:  //打开文件
                    openLocalFile();
                    break;
                case Keys.Control | Keys.N:   //新窗口
                    newWindow();
                    break;
                case Keys.Control | Keys.S:    //保存
                    savePage();
                    break;
                case Keys.Alt | Keys.W:
                    // Alt+W only acts while the panel is hidden; when it is already visible the
                    // key is still reported as handled and nothing moves.
                    if (!ipmsg_panel.Visible)
                    {
                        ipmsg_panel.Left = webPanel.Width - ipmsg_panel.Width - 25;
                        ipmsg_panel.Top = webPanel.Height - ipmsg_panel.Height - 25;
                        ipmsg_panel.Visible = true;
                    }
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            // Keys acted on above are marked as handled, so a menu item with the same shortcut
            // does not act on them again. Every other key goes to the base class.
            return true;
        }
        public void Form1_Activated(object sender, System.EventArgs e)
        {
            // Each activation registers Shift+Enter as a system hot key with id 105 on this
            // window's handle.
            HotKey.RegisterHotKey(this.Handle, 105, HotKey.KeyModifiers.Shift, Keys.Return);
        }

        #region 文件菜单
        //新窗口
        private void newWindow()
        {
            // A new window is a new process started from _regedit.progectUrl; if that file does
            // not exist nothing happens.
            if (System.IO.File.Exists(_regedit.progectUrl))
            {
                System.Diagnostics.Process.Start(_regedit.progectUrl);
            }
            
           
        }
        //打开文件
        private void openLocalFile()
        {
            // Five filter entries: HTML and MHT pages, text, GIF, JPEG and all files.
            openFile.Filter = "HTML Files(*.htm,*.html,*.mht)|*.htm;*.html;*.mht|Text Files(*.txt)|*.txt|GIF Files(*.gif)|*.gif|JPEG Files(*.jpeg,*jpg)|*.jpeg;*jpg|All Files(*.*)|*.*";
            System.Windows.Forms.DialogResult dr = openFile.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The chosen path is kept in openUrl and shown in the address box before
                // navigating.
                this.openUrl = openFile.FileName;
                if (tabControl1.TabPages != null)
                {
                    imageComboBox1.Text = openUrl;
                    // The file opens in a browser from CreateNewWebBrowser1, and the selected tab
                    // then gets the path as title and a 16-character caption.
                    _ActiveWebBrowser1 = CreateNewWebBrowser1();
                    _ActiveWebBrowser1.Navigate(openUrl);
                    nowUrlTitle.Text = openUrl + firsttext;
                    tabControl1.SelectedTab.ImageIndex = 0;
                    tabControl1.SelectedTab.Text = getSubString(openUrl, 16);
                }
            }
        }

        //保存网页

        private void savePage()
        {
            // Save, print, properties, cut, copy and paste each pass their OLECMDID to
            // ExecCommandID with null input and output.
            ExecCommandID(OLECMDID.OLECMDID_SAVEAS, null, null);
        }

        //查找
        private void findTxt()
        {
            // With no active browser there is nothing to search.
            if (_ActiveWebBrowser == null)
            {
                return;
            }
            // The selected tab's panel must hold an AxWebBrowser as its first control, compared by
            // type name; otherwise the call does nothing.
            if (((Panel)arrayWeb[tabControl1.SelectedIndex]).Controls[0].GetType().Name == "AxWebBrowser")
            {
                mshtml.HTMLDocument document = (mshtml.HTMLDocument)((AxSHDocVw.AxWebBrowser)((Panel)this.arrayWeb[tabControl1.SelectedIndex]).Controls[0]).Document;
                ((mshtml.DispHTMLDocument)document).focus();
                // Focusing the document first makes the Ctrl+F keystroke from SendKeys go to the
                // page.
                SendKeys.Send("^f");
            }
        }
        //新空白窗口
        private void newBlankTab()
        {
            this.addNewTab();
        }
        //复制新窗口
        private void duplicatePage()
        {
            // The current address is copied into a new browser; the start page and the blank page
            // are refused with a message.
            string txt = imageComboBox1.Text;
            if (txt != "about:blank" && txt != "my:home")
            {
                CreateNewWebBrowser();
                imageComboBox1.Focus();
                // The address is put back into the box after CreateNewWebBrowser, so viewPage runs
                // with the copied address in it.
                imageComboBox1.Text = txt;
                // The start-page pictures are hidden once a real page loads; both must exist for
                // this to happen.
                if (lgPic != null && best_Url != null)
                {
                    lgPic.Visible = false;
                    best_Url.Visible = false;
                }
                viewPage();
                tabControl1.SelectedTab.ImageIndex = 0;
            }
            else
            {
                MessageBox.Show("起始页或空白页不能够重建!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //剪贴板地址
        private void openClipboardUrls()
        {
            Regex uRegex = new Regex("http(s)?://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?", RegexOptions.IgnoreCase);
            string str = Clipboard.GetText();
            MatchCollection mc = uRegex.Matches(str);
            if (mc.Count > 0)
            {
                // Every match is sent to the same _ActiveWebBrowser in turn, and clibordUrl ends
                // up holding the last match.
                for (int i = 0; i < mc.Count; i++)
                {
                    clibordUrl = mc[i].ToString();
                    try
                    {
                        if (tabControl1.TabPages != null)
                        {
                            _ActiveWebBrowser.Navigate(clibordUrl);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            else
            {
                // A clipboard with no matching address only produces a warning.
                MessageBox.Show("剪贴板中没有可用的网页地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        // 打开起始页
        private void openHomePage()
        {
            // The home page is read from Internet Explorer's Default_Page_URL value under
            // HKEY_LOCAL_MACHINE, opened read-only.
            RegistryKey reg = Registry.LocalMachine;
            RegistryKey ie = reg.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer\Main", false);
            infoHome = ie.GetValue("Default_Page_URL").ToString();
            ie.Close();
            // A blank home page opens an empty tab instead of a browser on about:blank.
            if (infoHome != "about:blank")
            {
                // A new browser is created and the address placed in the box before viewPage; tab
                // caption, window caption and title label are then set from the registry value.
                CreateNewWebBrowser();
                imageComboBox1.Focus();
                imageComboBox1.Text = infoHome;
                if (lgPic != null && best_Url != null)
                {
                    lgPic.Visible = false;
                    best_Url.Visible = false;
                }
                viewPage();
                tabControl1.SelectedTab.ImageIndex = 0;
                tabControl1.SelectedTab.Text = getSubString(infoHome, 16);
                this.Text = infoHome + firsttext;
                nowUrlTitle.Text = infoHome + firsttext;
            }
            else
            {
                addNewTab();
            }
        }
        #region 发送桌面快捷方式
        //发送快捷方式
        public void FindShellDocObjectViewCommand(int nID)
        {
            // Walks from the browser window to its "Shell Embedding" child and then to that
            // window's "Shell DocObject View" child; FindWindowEx returns a zero handle when a
            // class is not found.
            IntPtr hWeb = _ActiveWebBrowser.Handle;
            hWeb = FindWindowEx(hWeb, (IntPtr)0, "Shell Embedding", null);
            hWeb = FindWindowEx(hWeb, (IntPtr)0, "Shell DocObject View", null);
            // The command id goes in wParam and this form's handle in lParam of the WM_COMMAND
            // message.
            SendMessage(hWeb, WM_COMMAND, nID, (int)this.Handle);
        }
        private void sendDesktopShortcut()
        {
            try
            {
                // The desktop-shortcut command is sent through the same window walk.
                FindShellDocObjectViewCommand(ID_IE_FILE_SENDDESKTOPSHORTCUT);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        //打印
        private void printPage()
        {
            ExecCommandID(OLECMDID.OLECMDID_PRINT, null, null);
        }

        //网页属性
        private void pageProperties()
        {
            try
            {
                ExecCommandID(OLECMDID.OLECMDID_PROPERTIES, null, null);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //退出
        private void exitBrowser()
        {
            // closedUrl runs before Application.Exit, while the forms and their controls still
            // exist.
            _favorite.closedUrl();
            Application.Exit();

        }
        #endregion

        #region 工具菜单
        //Internet选项
        public static void IEItem()
        {
            try
            {
                // The Internet Options control panel file is started through the shell from a
                // fixed system path.
                System.Diagnostics.Process.Start("C://WINDOWS//system32//inetcpl.cpl");
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        //查看源文件
        private void viewSorce()
        {
            // Nothing is sent while the address box shows the start page.
            if (imageComboBox1.Text != "my:home")
            {
                
                IOleCommandTarget cmdt;
                object o = new object();
                try
                {
                    // GetDocument must succeed and the document must support IOleCommandTarget, or
                    // the message box below shows the error.
                    cmdt = (IOleCommandTarget)GetDocument();
                    // Command 2 of cmdGuid is executed with option 0, and the same object serves
                    // as input and output.
                    cmdt.Exec(ref cmdGuid, 2, 0, ref o, ref o);
                    
                }
                catch (System.Exception xx)
                {
                    MessageBox.Show(xx.Message);
                }
            }
        }
        private mshtml.HTMLDocument GetDocument()
        {
            try
            {
                mshtml.HTMLDocument doc;
                // The cast needs the active browser's document to be an mshtml.HTMLDocument; any
                // failure becomes a generic exception that viewSorce shows.
                doc = (mshtml.HTMLDocument)_ActiveWebBrowser.Document;
                return doc;
            }
            catch ( Exception e )
            {
                throw new Exception( "Cannot retrieve the document from the WebBrowser control" );
            }
        }

        //书签管理器
        private void organizeFavorites()
        {
            try
            {
                // ShellUIHelper opens the Organize Favorites dialog through ShowBrowserUI with no
                // argument.
                SHDocVw.ShellUIHelper helper = new SHDocVw.ShellUIHelperClass();
                object o = null;
                helper.ShowBrowserUI("OrganizeFavorites", ref o);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        //任务栏置顶
        private void toolStripMenuItem25_Click(object sender, EventArgs e)
        {
            // _topMost holds the state the next click applies: true turns TopMost on and then
            // flips to false, false turns it off and flips back.
            if (_topMost)
            {
                this.TopMost = true;
                _topMost = false;
            }
            else
            {
                this.TopMost = false;
                _topMost = true;
            }

        }

        #region 帮助菜单
        //关于

        private void showAbout()
        {
            // The About form is modal, centred on this form and kept above other windows.
            AboutUs about = new AboutUs(this);
            about.StartPosition = FormStartPosition.CenterParent;
            about.TopMost = true;
            about.ShowDialog();
        }
        //Help系统
        private void openHelp()
        {
            // Only the address box is set to the help address; nothing navigates until the user
            // confirms it.
            imageComboBox1.Text = "http://help.example";
        }

        #endregion

        #region 浏览器剪切、复制、粘贴
        //剪切
        private void cutSelection()
        {
            ExecCommandID(OLECMDID.OLECMDID_CUT, null, null);
        }
        //复制
        private void copySelection()
        {
            ExecCommandID(OLECMDID.OLECMDID_COPY, null, null);
        }
        //粘贴
        private void pasteSelection()
        {
            try
            {
                // Paste failures are swallowed, so pasting with nothing usable on the clipboard is
                // silent.
                ExecCommandID(OLECMDID.OLECMDID_PASTE, null, null);
            }
            catch { }
        }
        #endregion

        #endregion

        #region 浏览器的主页方法

        public void webOnClick()
        {
            // Subscriptions for the logo, navigation buttons and address box; call once, as with
            // the other wiring methods.
            this.Logo_Pic.Click += new EventHandler(Logo_Pic_Click);
            this.Back_Pic.Click += new System.EventHandler(this.Back_Pic_Click);
            this.Forward_Pic.Click += new System.EventHandler(this.Forward_Pic_Click);
            this.Refresh_Pic.Click += new System.EventHandler(this.Refresh_Pic_Click);
            this.Stop_Pic.Click += new System.EventHandler(this.Stop_Pic_Click);
            this.Home_Pic.Click += new System.EventHandler(this.Home_Pic_Click);
            this.Fav_Pic.MouseClick += new MouseEventHandler(Fav_Pic_MouseClick);
            this.ViewHistory_Pic.Click += new System.EventHandler(this.ViewHistory_Pic_Click);
            this.Go_Pic.Click += new System.EventHandler(this.Go_Pic_Click);
            this.imageComboBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.imageComboBox1_MouseClick);
            this.imageComboBox1.SelectionChangeCommitted += new System.EventHandler(this.imageComboBox1_SelectionChangeCommitted);
            this.imageComboBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.imageComboBox1_DrawItem);
            this.imageComboBox1.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.imageComboBox1_MeasureItem);
            this.imageComboBox1.KeyPress += new KeyPressEventHandler(imageComboBox1_KeyPress);
            imageComboBox1.Click += new EventHandler(imageComboBox1_Click);
            imageComboBox1.MouseWheel += new MouseEventHandler(imageComboBox1_MouseWheel);
        }

        /// <summary>
        /// 鼠标滚动操作...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageComboBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                             
            }
        }
        void imageComboBox1_Click(object sender, EventArgs e)
        {
            // Each click sets the drop-down to 250 px high and as wide as the box, so the list
            // follows the box after a resize.
            imageComboBox1.DropDownHeight = 250;
            imageComboBox1.DropDownWidth = imageComboBox1.Width;
        }
        private void Fav_Pic_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The menu opens 3 px in from Fav_Pic's left edge; with Top 5 and Height 24 the y
                // offset is 4, relative to the picture.
                int x = 3;
                int y = Fav_Pic.Top + Fav_Pic.Height - 25;
                Point ptStart = new Point(x, y);
                // Favorites are read the first time the menu is opened while empty; later clicks
                // reuse the loaded items.
                if (favoriteRight.Items.Count == 0)
                {
                    readFav();
                }
                favoriteRight.Show(this.Fav_Pic, ptStart);
            }
        }

        private void imageComboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the address box navigates like the Go picture, hides the start-page
            // pictures and moves focus to the web panel.
            if (e.KeyChar == '\r')
            {
                OpneUrl();
                if (lgPic != null && best_Url != null)
                {
                    lgPic.Visible = false;
                    best_Url.Visible = false;
                }
                
                this.webPanel.Select();
            }
        }

        private void imageComboBox1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Each drop-down row is 35 px high; MeasureItem is raised only when the box's DrawMode
            // is OwnerDrawVariable.
            e.ItemHeight = 35;
        }
        private void imageComboBox1_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            Graphics graph = e.Graphics;
            Rectangle rt = e.Bounds;
            // Index -1 means no item to draw, so nothing is painted.
            if (e.Index == -1)
            {
                return;
            }
            Rectangle rec = rt;
            // The icon box keeps the item's top-left corner and is 16 px high; its width is the
            // item's left offset plus 16, which is 16 when the item starts at x 0.
            rec.Width = rec.Left + 16;
            rec.Height = 16;

            System.Drawing.StringFormat format = new System.Drawing.StringFormat();
            format.Alignment = StringAlignment.Near;
            System.Console.WriteLine(e.State);
            e.Graphics.DrawRectangle(Pens.Silver, rt);
            // urlItems is read by the same index as the box's items, so the two lists must stay in
            // the same order.
            string url = Convert.ToString(urlItems[e.Index].ToString());
            try
            {
                //处理正则表达式 获取以下图片
                string picPath = this.path + "icon\\";
                Regex uRegex = new Regex("http://[^/]*/", RegexOptions.IgnoreCase);
                MatchCollection mc = uRegex.Matches(url);
                if (mc.Count > 0)
                {
                    string matchstr = mc[0].ToString();
                    matchstr += "favicon.ico";
                    string str = matchstr.Replace("http://", "")
                        .Replace(".", "").Replace("\\", "")
                        .Replace("/", "").Replace("www", "")
                        .Replace("favicon", "").Replace("ico", "")
                        .Replace("com", "").Replace("cn", "").Replace("net", "");
                    filename = picPath + str + ".ico";
                    if (!System.IO.File.Exists(filename))
                    {
                        graph.DrawImage(Properties.Resources.tabIco, rec);
                    }
                    else
                    {
                        // The bitmap is disposed right after drawing, which releases the icon
                        // file.
                        using (Bitmap bmp = new Bitmap(filename))
                            graph.DrawImage(bmp, rec);
                    }
                }
            }
            catch
            { }
            // Icon errors are swallowed above, so the address text is still drawn when no icon
            // could be.
            Font f = new Font("Veranda", 9, FontStyle.Regular);
            string dqurl = getSubString(url, 50);
            // The leading line break and spaces push the address below and to the right of the
            // icon; it is cut to 50 characters by getSubString.
            e.Graphics.DrawString("\n     " + dqurl, f, Brushes.Orange, e.Bounds, StringFormat.GenericDefault);
            f.Dispose();
            e.DrawFocusRectangle();
        }

        private void imageComboBox1_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, so only a real selection navigates.
            if (imageComboBox1.SelectedIndex >= 0)
            {
                try
                {
                    // The address comes from urlItems at the selected index, not from the box
                    // text.
                    string comboxValue = urlItems[imageComboBox1.SelectedIndex].ToString().Trim();
                    // openNewUrlWeb asks WebBrowserGo for a new tab for a drop-down selection, and
                    // WebBrowserGo clears it on use. The address is then written back to the box.
                    openNewUrlWeb = true;
                    imageComboBox1.Text = comboxValue;
                    if (lgPic != null && best_Url != null)
                    {
                        lgPic.Visible = false;
                        best_Url.Visible = false;
                    }
                    viewPage();
                    imageComboBox1.Text = comboxValue;
                    nowUrlTitle.Text = urlItems[imageComboBox1.SelectedIndex].ToString().ToString() + firsttext;
                    Text = nowUrlTitle.Text;
                    tabControl1.SelectedTab.ImageIndex = 0;
                    // Errors during navigation or caption updates are swallowed, leaving the box
                    // and captions as far as they got.
                    icon_Pic.Image =Properties.Resources.tabIco;
                }
                catch { }
            }
        }
        private void imageComboBox1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Point pt = new Point(e.X, e.Y);
            if (e.Button == MouseButtons.Left)
            {
                // When the focus flag is set, the first left click selects all of the address,
                // then the flag flips so the next click places the caret normally.
                if (focus)
                {
                    this.imageComboBox1.SelectAll();
                    focus = !focus;
                }
            }
        }
        private void Go_Pic_Click(object sender, System.EventArgs e)
        {
            // The Go picture hides the start-page pictures, navigates through OpneUrl and moves
            // focus to the web panel, in the same way Enter does in the address box.
            if (lgPic != null && best_Url != null)
            {
                lgPic.Visible = false;
                best_Url.Visible = false;
            }

            OpneUrl();
            this.webPanel.Select();
        }
        #endregion
    }
}
