/*
 * Runs the browser window's toolbar, address box, tab strip, favorites menu and bottom logo bar,
 * and carries out the favorites file and folder changes that the favorites page asks for. Several
 * navigation paths follow the same steps: put the target address in imageComboBox1, hide the lgPic
 * and best_Url panels, call viewPage, then write the address back into the box and the nowUrlTitle
 * caption. Toolbar commands act on the browser held in _ActiveWebBrowser, while favorites edits
 * report to and save from the page in _ActiveWebBrowser1. Handlers share state: backList is set on
 * mouse down and read on click, and index is set on mouse move and read by the tab close hit test.
 * The hover, press, release and tab handlers work only after web_MouseEnter, WebMouseDown,
 * WebMouseUp, web_MouseLeave and tabClick have subscribed them.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Permissions;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using FlatTabControl;
using ControlLibrary;
using AxSHDocVw;
using SHDocVw;

namespace aIE_II
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// 鼠标点击浏览历史
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewHistory_Pic_Click(object sender, EventArgs e)
        {
            // Each tab has its own back/forward menu in backforwardMenu, picked by the selected
            // tab's index, so that list needs an entry for every open tab. The menu opens at
            // backList, the press point that ViewHistory_Pic_MouseDown records just before this
            // Click event fires.
            ViewHistory_Pic.Image = _skin.MouseClick("web", "view");
            ViewHistory_Pic.ContextMenuStrip = ((ContextMenuStrip)(backforwardMenu[tabControl1.SelectedIndex]));
            ((ContextMenuStrip)(backforwardMenu[tabControl1.SelectedIndex])).Show(ViewHistory_Pic, backList);
        }

        /// <summary>
        /// 桌面首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Home_Pic_Click(object sender, EventArgs e)
        {
            // The logo bar and best_Url panel are hidden only when both exist, so the page area is
            // not covered before the home page loads.
            if (lgPic != null && best_Url != null)
            {
                lgPic.Visible = false;
                best_Url.Visible = false;
            }

            try
            {
                string ie_DefUrl = "";
                //遍历HKEY_LOCAL_MACHINE下的子分支是否有Internet Explorer\Main
                RegistryKey rk = Registry.LocalMachine;
                // The key is only read, so a user without rights to change HKLM gets the page too.
                // A missing key (null sh) or a missing Default_Page_URL value throws here or on
                // the next line. Every such failure lands in the empty catch, and the page does
                // not change.
                RegistryKey sh = rk.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer\Main", false);
                ie_DefUrl = sh.GetValue("Default_Page_URL").ToString().Trim();
                sh.Close();
                // The address box gets the registry default page before viewPage runs, the same
                // order the other navigation paths here use, and the caption is that address
                // followed by the firsttext suffix.
                imageComboBox1.Text = ie_DefUrl;
                nowUrlTitle.Text = ie_DefUrl + firsttext;

                if (lgPic != null && best_Url != null)
                {
                    lgPic.Visible = false;
                    best_Url.Visible = false;
                }
                viewPage();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 停止当前页的装载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Stop_Pic_Click(object sender, EventArgs e)
        {
            stopPage();
        }

        /// <summary>
        /// 刷新当前页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Refresh_Pic_Click(object sender, EventArgs e)
        {
            // Shows the pressed image before the reload, so the button gives feedback even when
            // the reload fails silently.
            Refresh_Pic.Image = _skin.MouseClick("web", "refresh");

            refreshPage();
        }

        /// <summary>
        /// 前进
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Forward_Pic_Click(object sender, EventArgs e)
        {
            goPage();
        }

        /// <summary>
        /// 浏览后退
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Back_Pic_Click(object sender, EventArgs e)
        {
            backPage();
        }

        /// <summary>
        /// 回到起始页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Logo_Pic_Click(object sender, EventArgs e)
        {
            firstPage();
        }

        /// <summary>
        /// 读取历史
        /// </summary>
        private void readViewHistory()
        {
            // Replaces the whole in-memory history held in sHistory with whatever
            // _regedit.readHistory returns; nothing is merged.
            sHistory = _regedit.readHistory();
        }

        /// <summary>
        /// 添加访问的历史
        /// </summary>
        /// <param name="title"></param>
        /// <param name="wmlsource"></param>
        /// <param name="url"></param>
        private void AddHistory(string title, string wmlsource, string url)
        {
            // Packs the title, page source and address into one History record and hands it to
            // HistoryAction.Add, which decides where it is kept.
            History history1 = new History();
            history1.Title = title;
            history1.WmlSource = wmlsource;
            history1.Url = url;
            HistoryAction.Add(history1);
        }

        /// <summary>
        /// Paste-and-go into a new tab. An empty clipboard, or one holding no text (GetText then
        /// returns an empty string), does nothing.
        /// </summary>
        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            string clip = Clipboard.GetText();
            if (clip != "")
            {
                // The clipboard text goes into the box before addNewTab, so the new tab does not
                // fall back to about:blank. It is written again after addNewTab, whose viewPage
                // and readClibord steps work on the same box, and then the new browser is sent to
                // the address directly.
                imageComboBox1.Text = clip;
                addNewTab();
                imageComboBox1.Text = clip;

                _ActiveWebBrowser.Navigate(clip);
                _ActiveWebBrowser.Select();
                this.tabControl1.SelectedTab.BackColor = Color.FromArgb(253, 253, 253);
                // The tab title is the address cut by getSubString to 16, which overrides the
                // blank-page title that addNewTab sets.
                this.tabControl1.SelectedTab.Text = getSubString(clip, 16);
                this.tabControl1.SelectedTab.ImageIndex = 0;

                nowUrlTitle.Text = clip + firsttext;
                this.Text = nowUrlTitle.Text;

            }
        }

        /// <summary>
        /// Paste into the address box only; nothing is navigated.
        /// </summary>
        private void toolStripMenuItem19_Click(object sender, EventArgs e)
        {
            string clip = Clipboard.GetText();
            if (clip != "")
            {
                imageComboBox1.Text = clip;
            }
        }
        private void toolStripMenuItem23_Click(object sender, EventArgs e)
        {
            try
            {
                // Clipboard.SetText throws on an empty string, so with no text selected the catch
                // swallows that and the clipboard keeps its old contents.
                Clipboard.SetText(imageComboBox1.SelectedText.ToString());
            }
            catch { }
        }
        private void toolStripMenuItem22_Click(object sender, EventArgs e)
        {
            try
            {
                // Cut works as copy then clear. If the copy throws, for example on an empty
                // selection, the selected text is not removed either.
                Clipboard.SetText(imageComboBox1.SelectedText.ToString());
                imageComboBox1.SelectedText = "";
            }
            catch { }
        }
        private void toolStripMenuItem24_Click(object sender, EventArgs e)
        {
            // Deletes the selected text in the address box without touching the clipboard.
            imageComboBox1.SelectedText = "";
        }
        private void 清空列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the history in three places in turn: the dropdown items, the urlItems list
            // and every row of the database table through dbpv. There is no undo.
            imageComboBox1.Items.Clear();
            urlItems.Clear();
            string sql = "delete from [history ]";
            dbpv.SetExecuteNonQuery(sql);
        }

        /// <summary>
        /// 浏览后退
        /// </summary>
        private void backPage()
        {
            try
            {
                // Any exception from GoBack is swallowed, so a press with nowhere to go back to
                // leaves the page unchanged.
                _ActiveWebBrowser.GoBack();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 浏览前进
        /// </summary>
        private void goPage()
        {
            try
            {
                // As with backPage, any exception from GoForward is ignored and the current page
                // stays.
                _ActiveWebBrowser.GoForward();
            }
            catch
            {
            }

        }

        /// <summary>
        /// 停止
        /// </summary>
        private void stopPage()
        {
           
            try
            {
                _ActiveWebBrowser.Stop();
                this.imageComboBox1.Text = this.imageComboBox1.Text.Replace("res://ieframe.dll/navcancl.htm#", "");
            }
            catch
            { }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void refreshPage()
        {
           
            try
            {
                // Refresh2 takes its level by ref as an object, so the value is boxed first. In
                // the SHDocVw RefreshConstants, 3 is REFRESH_COMPLETELY, which reloads without
                // using the cache.
                object obj = 3;
                _ActiveWebBrowser.Refresh2(ref obj);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 访问URL
        /// </summary>
        private void OpneUrl()
        {
            // The pseudo-address "my:home" opens the built-in start page and never reaches
            // viewPage.
            if (imageComboBox1.Text == "my:home")
            {
                firstPage();
                return;
            }
            // The start page tab is recognised only by its title text. On that tab the address is
            // trimmed, keyPress is set before viewPage runs, and afterwards the trimmed text and
            // the caption are restored.
            if (this.tabControl1.SelectedTab.Text.Trim() == "aIE 起始页")
            {
                string tels = this.imageComboBox1.Text.Trim();
                this.imageComboBox1.Text = tels;
                keyPress = true;
                if (lgPic != null && best_Url != null)
                {
                    lgPic.Visible = false;
                    best_Url.Visible = false;
                }
                viewPage();
                this.imageComboBox1.Text = tels;
                this.nowUrlTitle.Text = tels + firsttext;
                return;
            }

            if (lgPic != null && best_Url != null)
            {
                lgPic.Visible = false;
                best_Url.Visible = false;
            }

            viewPage();
        }

        /// <summary>
        /// 收藏夹文件
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad runs first so any Load event subscribers run before the favorites menu
            // is built.
            base.OnLoad(e);
            readFav();
        }

         private void readFav()
        {//收藏夹文件
            ToolStripMenuItem ss;
            string allURLs = "";
            //检索注册表，看是否能找到IE收藏夹路径
            RegistryKey rk = Registry.CurrentUser;
            // The Favorites folder location comes from the current user's Shell Folders key. This
            // runs from OnLoad with no catch, so a missing key or value throws out of form
            // loading.
            RegistryKey sk = rk.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", true);
            string myPath = sk.GetValue("Favorites").ToString();
            sk.Close();
            rk.Close();

            // ReadFaverite returns one string of ';'-separated entries. An entry holding '|' is a
            // "title|url" link, and any other non-empty entry is a folder name.
            allURLs += _favorite.ReadFaverite(myPath, ".url").ToString();

            string[] aString = allURLs.Split(';');

            string link;
            string url;
            int n = aString.Length;
            //加载菜单功能
            ss = AddContextMenu("添加收藏 ", favoriteRight.Items, addToFav_Click, null, null);

            ss = AddContextMenu("书签管理", favoriteRight.Items, organizeFavorites, null, null);

            ss = AddContextMenu("-", favoriteRight.Items, null, null, null);

            if (n > 0)
            {
                //文件夹
                ss = AddContextMenu("本地收藏夹", favoriteRight.Items, null, null, null);

                // The loop stops one short of the last piece from the split. When the text ends
                // with ';' that last piece is empty, so nothing is lost.
                for (int i = 0; i < n - 1; i++)
                {
                    //文件地址
                    if (aString[i].Contains("|"))
                    {
                        link = "";
                        string linkPath = Application.StartupPath + "\\SettingInfo\\icon\\";
                        url = aString[i].Split('|')[1].ToString();
                        Regex r = new Regex(@"http://[^/]*/", RegexOptions.IgnoreCase);
                        MatchCollection results = r.Matches(url);
                        if (results.Count > 0)
                        {
                            link = results[0].ToString().Replace("http://", "").Replace(".", "").Replace("\\", "").Replace("/", "").Replace("www", "").Replace("com", "").Replace("cn", "").Replace("net","");
                        }
                        else
                        {
                            link = url.Replace("http://", "").Replace(".", "").Replace("\\", "").Replace("/", "").Replace("www", "").Replace("com", "").Replace("cn", "").Replace("net", "");
                        }
                        filename = linkPath + link + ".ico";
                        if (!File.Exists(filename))
                        {
                            // With no cached icon the built-in tab icon is used. The address is
                            // passed as the item's Name, and MenuClicked reads it back from there.
                            AddContextMenu(aString[i].Split('|')[0].ToString(), ss.DropDownItems, new EventHandler(MenuClicked), aString[i].Split('|')[1].ToString(), Properties.Resources.tabIco);
                        }
                        else
                        {
                            try
                            {
                                // If the icon file exists but cannot be loaded as a bitmap, the
                                // catch skips it and this favorite gets no menu item at all.
                                Bitmap bitmap = new Bitmap(filename);
                                AddContextMenu(aString[i].Split('|')[0].ToString(), ss.DropDownItems, new EventHandler(MenuClicked), aString[i].Split('|')[1].ToString(), bitmap);
                            }
                            catch
                            {
                 
                            }
                        }

                    }
                    else
                    {
                        // A folder entry becomes a new top-level item, and ss now points at it, so
                        // the links that follow are nested under this folder instead of the local
                        // favorites item.
                        ss = AddContextMenu(aString[i], favoriteRight.Items, null, null, null);
                    }
                }
            }

        }

        private ToolStripMenuItem AddContextMenu(string text, ToolStripItemCollection cms, System.EventHandler callback, string url, Image image)
        {
            // "-" adds a separator and returns null. Null or empty text adds nothing and also
            // returns null, so callers that nest items under the result must not pass either.
            if (text == "-")
            {
                ToolStripSeparator tssp = new ToolStripSeparator();
                cms.Add(tssp);
                return null;
            }
            if (!string.IsNullOrEmpty(text))
            {
                // The fourth constructor argument is the item's Name, which carries the address
                // for MenuClicked. The click callback is attached separately only when one is
                // given.
                ToolStripMenuItem ts = new ToolStripMenuItem(text, image, (EventHandler)null, url);
                if (callback != null)
                {
                    ts.Click += callback;
                }
                cms.Add(ts);
                ts.BackColor = Color.FromArgb(234, 234, 234);
                return ts;
            }
            return null;
        }

        /// <summary>
        /// 打开收藏夹指定网站
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuClicked(object sender, EventArgs e)
        {
            // openNewUrlWeb asks WebBrowserGo for a new tab for a favorite, and WebBrowserGo
            // clears it on use.
            openNewUrlWeb = true;
            // The sender's Name holds the address set by AddContextMenu, so this handler works
            // only for items built that way.
            ToolStripMenuItem ss = (ToolStripMenuItem)sender;
            string kk = ss.Name;
            imageComboBox1.Text = kk;
            if (lgPic != null && best_Url != null)
            {
                lgPic.Visible = false;
                best_Url.Visible = false;
            }
            viewPage();
            // After viewPage the box and caption are written back. The caption here is the bare
            // address, without the firsttext suffix used elsewhere.
            imageComboBox1.Text = kk;
            imageComboBox1.Text = kk;
            this.nowUrlTitle.Text = kk;
            this.tabControl1.SelectedTab.ImageIndex = 0;
        }



        /// <summary>
        /// 添加收藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void addToFav_Click(object sender, EventArgs e)
        {
            // The dialog gets this form so it can call back into it, and ShowDialog blocks until
            // the dialog closes.
            Add2Fav a = new Add2Fav(this);
            a.StartPosition = FormStartPosition.CenterParent;
            a.ShowDialog();
        }
        /// <summary>
        ///书签管理器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void organizeFavorites(object sender, EventArgs e)
        {
            _favorite.organizeFavorites();
        }
        /// <summary>
        /// 鼠标在上时的样式
        /// </summary>
        public void web_MouseEnter()
        {
            // Subscribes the hover image handlers. Each call adds one more subscription per
            // picture, so repeated calls make the same image get set more than once per event.
            this.Logo_Pic.MouseEnter += new System.EventHandler(this.Logo_Pic_MouseEnter);
            this.Back_Pic.MouseEnter += new System.EventHandler(this.Back_Pic_MouseEnter);
            this.Forward_Pic.MouseEnter += new System.EventHandler(this.Forward_Pic_MouseEnter);
            this.Refresh_Pic.MouseEnter += new System.EventHandler(this.Refresh_Pic_MouseEnter);
            this.Stop_Pic.MouseEnter += new System.EventHandler(this.Stop_Pic_MouseEnter);
            this.Home_Pic.MouseEnter += new System.EventHandler(this.Home_Pic_MouseEnter);
            this.Fav_Pic.MouseEnter += new System.EventHandler(this.Fav_Pic_MouseEnter);
            this.ViewHistory_Pic.MouseEnter += new System.EventHandler(this.ViewHistory_Pic_MouseEnter);
            this.Go_Pic.MouseEnter += new System.EventHandler(this.Go_Pic_MouseEnter);
        }

        private void Go_Pic_MouseEnter(object sender, EventArgs e)
        {
            // _skin.MouseEnter returns the hover image for the "web" group and the named button,
            // which replaces whatever image the picture showed.
            this.Go_Pic.Image = _skin.MouseEnter("web", "go");
        }
        private void Logo_Pic_MouseEnter(object sender, EventArgs e)
        {
            this.Logo_Pic.Image = _skin.MouseEnter("web", "logo");
        }

        private void Back_Pic_MouseEnter(object sender, EventArgs e)
        {
            this.Back_Pic.Image = _skin.MouseEnter("web", "back");
        }

        private void Forward_Pic_MouseEnter(object sender, EventArgs e)
        {
            this.Forward_Pic.Image = _skin.MouseEnter("web", "forward");
        }

        private void Refresh_Pic_MouseEnter(object sender, EventArgs e)
        {
            this.Refresh_Pic.Image = _skin.MouseEnter("web", "refresh");
        }

        private void Stop_Pic_MouseEnter(object sender, EventArgs e)
        {
            this.Stop_Pic.Image = _skin.MouseEnter("web", "stop");
        }

        private void Home_Pic_MouseEnter(object sender, EventArgs e)
        {
            this.Home_Pic.Image = _skin.MouseEnter("web", "home");
        }

        private void Fav_Pic_MouseEnter(object sender, EventArgs e)
        {
            this.Fav_Pic.Image = _skin.MouseEnter("web", "fav");
        }

        private void ViewHistory_Pic_MouseEnter(object sender, EventArgs e)
        {
            this.ViewHistory_Pic.Image = _skin.MouseEnter("web", "view");
        }

        /// <summary>
        /// 鼠标按下的样式
        /// </summary>
        public void WebMouseDown()
        {
            // Subscribes the pressed image handlers. Logo_Pic gets no press image here, unlike the
            // other toolbar pictures.
            this.Back_Pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Back_Pic_MouseDown);
            this.Forward_Pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Forward_Pic_MouseDown);
            this.Refresh_Pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Refresh_Pic_MouseDown);
            this.Stop_Pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Stop_Pic_MouseDown);
            this.Home_Pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Home_Pic_MouseDown);
            this.ViewHistory_Pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ViewHistory_Pic_MouseDown);
            this.Fav_Pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Fav_Pic_MouseDown);
            this.Go_Pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Go_Pic_MouseDown);
        }

        private void Go_Pic_MouseDown(object sender, MouseEventArgs e)
        {
            this.Go_Pic.Image = _skin.MouseClick("web", "go");
        }
        private void Fav_Pic_MouseDown(object sender, MouseEventArgs e)
        {
            this.Fav_Pic.Image = _skin.MouseClick("web", "fav");
        }

        private void ViewHistory_Pic_MouseDown(object sender, MouseEventArgs e)
        {
            this.ViewHistory_Pic.Image = _skin.MouseClick("web", "view");
            // Keeps the press point, relative to the picture, so the click handler can open the
            // history menu where the user pressed.
            backList = new Point(e.X, e.Y);
        }
        private void Home_Pic_MouseDown(object sender, MouseEventArgs e)
        {
            this.Home_Pic.Image = _skin.MouseClick("web", "home");
        }
        private void Stop_Pic_MouseDown(object sender, MouseEventArgs e)
        {
            this.Stop_Pic.Image = _skin.MouseClick("web", "stop");
        }
        private void Refresh_Pic_MouseDown(object sender, MouseEventArgs e)
        {
            this.Refresh_Pic.Image = _skin.MouseClick("web", "refresh");
        }
        private void Forward_Pic_MouseDown(object sender, MouseEventArgs e)
        {
            this.Forward_Pic.Image = _skin.MouseClick("web", "forward");
        }
        private void Back_Pic_MouseDown(object sender, MouseEventArgs e)
        {
            this.Back_Pic.Image = _skin.MouseClick("web", "back");
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        public void WebMouseUp()
        {
            // On release each picture gets its hover image back. The MouseEnter handlers take
            // EventArgs, and a method group with that parameter converts to MouseEventHandler
            // because MouseEventArgs derives from EventArgs.
            this.Logo_Pic.MouseUp += new System.Windows.Forms.MouseEventHandler(Logo_Pic_MouseEnter);
            this.Back_Pic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Back_Pic_MouseEnter);
            this.Forward_Pic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Forward_Pic_MouseEnter);
            this.Refresh_Pic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Refresh_Pic_MouseEnter);
            this.Stop_Pic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Stop_Pic_MouseEnter);
            this.Home_Pic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Home_Pic_MouseEnter);
            this.Fav_Pic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Fav_Pic_MouseEnter);
            this.ViewHistory_Pic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ViewHistory_Pic_MouseEnter);
            this.Go_Pic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Go_Pic_MouseEnter);
        }

        /// <summary>
        /// 鼠标移开
        /// </summary>
        public void web_MouseLeave()
        {
            // Subscribes the handlers that put back the normal image when the pointer leaves a
            // picture.
            this.Logo_Pic.MouseLeave += new System.EventHandler(this.Logo_Pic_MouseLeave);
            this.Back_Pic.MouseLeave += new System.EventHandler(this.Back_Pic_MouseLeave);
            this.Forward_Pic.MouseLeave += new System.EventHandler(this.Forward_Pic_MouseLeave);
            this.Refresh_Pic.MouseLeave += new System.EventHandler(this.Refresh_Pic_MouseLeave);
            this.Stop_Pic.MouseLeave += new System.EventHandler(this.Stop_Pic_MouseLeave);
            this.Home_Pic.MouseLeave += new System.EventHandler(this.Home_Pic_MouseLeave);
            this.Fav_Pic.MouseLeave += new System.EventHandler(this.Fav_Pic_MouseLeave);
            this.ViewHistory_Pic.MouseLeave += new System.EventHandler(this.ViewHistory_Pic_MouseLeave);
            this.Go_Pic.MouseLeave += new System.EventHandler(this.Go_Pic_MouseLeave);
        }

        private void Go_Pic_MouseLeave(object sender, EventArgs e)
        {
            // _skin.MouseLeave gives the resting image, undoing both the hover and the pressed
            // states.
            this.Go_Pic.Image = _skin.MouseLeave("web", "go");
        }
        private void Logo_Pic_MouseLeave(object sender, EventArgs e)
        {
            this.Logo_Pic.Image = _skin.MouseLeave("web", "logo");
        }

        private void Back_Pic_MouseLeave(object sender, EventArgs e)
        {
            this.Back_Pic.Image = _skin.MouseLeave("web", "back");
        }

        private void Forward_Pic_MouseLeave(object sender, EventArgs e)
        {
            this.Forward_Pic.Image = _skin.MouseLeave("web", "forward");
        }

        private void Refresh_Pic_MouseLeave(object sender, EventArgs e)
        {
            this.Refresh_Pic.Image = _skin.MouseLeave("web", "refresh");
        }

        private void Stop_Pic_MouseLeave(object sender, EventArgs e)
        {
            this.Stop_Pic.Image = _skin.MouseLeave("web", "stop");
        }

        private void Home_Pic_MouseLeave(object sender, EventArgs e)
        {
            this.Home_Pic.Image = _skin.MouseLeave("web", "home");
        }

        private void Fav_Pic_MouseLeave(object sender, EventArgs e)
        {
            this.Fav_Pic.Image = _skin.MouseLeave("web", "fav");
        }

        private void ViewHistory_Pic_MouseLeave(object sender, EventArgs e)
        {
            this.ViewHistory_Pic.Image = _skin.MouseLeave("web", "view");
        }

        /// <summary>
        /// 重命名文件夹
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="newname"></param>
        public void eF(string filename, string newname)
        {


            // An empty path or an empty new name skips the rename.
            if (filename != "" && newname != "")
            {
                //提取文件夹主目录
                string headPath = filename.Replace("|", "\\");
                //原文件名称
                string oldname = headPath.Substring(headPath.LastIndexOf("\\") + 1);
                // filename uses '|' in place of '\' as the path separator. Only the last part is
                // renamed. A failed move, for example when the target already exists, is swallowed.
                string path = headPath.Substring(0, headPath.LastIndexOf("\\") + 1) + newname;
                // Example: filename "C:|Fav|Old" with newname "New" moves "C:\Fav\Old" to
                // "C:\Fav\New".
                try
                {
                    Directory.Move(headPath, path);
                }
                catch
                {
                 
                }
            }
        }

        /// <summary>
        /// 删除文件夹
        /// </summary>
        /// <param name="filename"></param>
        public void deletFolder(string filename, string id)
        {

            // The right-click favorites menu is emptied whether or not the folder exists.
            favoriteRight.Items.Clear();
            if (Directory.Exists(filename))
            {
                try
                {
                    object[] objs = new object[1];//创建一个数组
                    //判断文件夹下是否存在URL
                    if (Directory.GetDirectories(filename).Length > 0 || Directory.GetFiles(filename).Length > 0)
                    {                 
                        objs[0] = "false" + "|" + id;
                    }
                    else
                    {
                        Directory.Delete(filename);
                        objs[0] = "true" + "|" + id;
                    }
                    // The result goes to the favorites page's Jalert script function with the id,
                    // so the page can update that folder's entry. If Directory.Delete throws, the
                    // catch skips this call and the saves.
                    _ActiveWebBrowser1.Document.InvokeScript("Jalert", objs);


                    // The folder list is saved first, then the page's current HTML is written to
                    // disk.
                    _favorite.saveFolderFile();
                    saveChangedHtml();//将更改的文件夹写入实体文件
                }
                catch
                { }
            }
        }
        /// <summary>
        /// JS中打开窗口转到该方法提示打开
        /// </summary>
        /// <param name="url"></param>
        public void openJsWindow(string url)
        {
            //首页地址
            imageComboBox1.Text = url;

            // Same navigation steps as a favorite click. The address is written back after
            // viewPage so the box shows the requested address.
            if (lgPic != null && best_Url != null)
            {
                lgPic.Visible = false;
                best_Url.Visible = false;
            }

            viewPage();
            imageComboBox1.Text = url;
        }
        /// <summary>
        /// 主要是为了创建文件夹
        /// </summary>
        /// <param name="filename">文件夹的绝对路径</param>
        public void creatFolder(string filename)
        {
            //判断文件是否存在，不存在则创建
            if (!Directory.Exists(filename))
            {
                // When the folder already exists, "1" is appended to the name. For example, an
                // existing "C:\Fav\New" leads to "C:\Fav\New1". If that one also exists,
                // CreateDirectory leaves it as it is and no new folder appears.
                Directory.CreateDirectory(filename);
            }
            else
            {
                Directory.CreateDirectory(filename + "1");
            }
            // The menu is emptied and both the folder list and the page HTML are saved after every
            // call, even when nothing new was created.
            favoriteRight.Items.Clear();//清空所有收藏夹列表
            _favorite.saveFolderFile();
            saveChangedHtml();//将更改的文件夹写入实体文件
        }//增加文件夹结束

        /// <summary>
        /// 拖动过程中将文件名字修改
        /// </summary>
        /// <param name="filename">文件名</param>
        /// <param name="oldName">原文件名</param>
        /// <param name="newName">新文件夹</param>
        public void UpdateFileName(string filename, string oldName, string newName)
        {
            // The name string carries both parts: the file name is the text before the first '→',
            // and the folder is the text after the first '【' with '】' removed. For example,
            // "News→x【C:\Fav】" gives C:\Fav\News.url. A string with no '【' throws
            // IndexOutOfRangeException here.
            string FileName = filename.Split('→')[0].ToString();
            string filePath = filename.Split('【')[1].ToString().Replace("】", "");
            //文件的绝对路径
            string fullPath = filePath + "\\" + FileName + ".url";
            //判断文件是否存在
            if (File.Exists(fullPath))
            {
                // The new path is the full path with "News.url" removed and the new name plus
                // ".url" added. File.Move throws if that file already exists, and nothing here
                // catches it.
                File.Move(fullPath, fullPath.Replace(FileName + ".url", "") + newName + ".url");
            }

        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="filename"></param>
        public void DelteFile(string filename)
        {
            // Uses the same "name→…【folder】" format as UpdateFileName. A link file that does not
            // exist is silently left alone.
            string filePath = filename.Split('【')[1].ToString().Replace("】", "");
            string FileName = filename.Split('→')[0].ToString();
            //文件的绝对路径
            string fullPath = filePath + "\\" + FileName + ".url";
            //判断文件是否存在
            if (File.Exists(fullPath))
            {
                File.Delete(fullPath);
            }
        }

        /// <summary>
        /// 移动文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="NewFileName"></param>
        public void movefileto(string fileName, string NewFileName)
        {
            // NewFileName is the target folder, not a file name, and the file keeps its name. For
            // example, moving "News→x【C:\Fav】" to "C:\Fav\A" goes from C:\Fav\News.url to
            // C:\Fav\A\News.url.
            string FileNamemovefrom = fileName.Split('→')[0].ToString();
            string filePathmovefrom = fileName.Split('【')[1].ToString().Replace("】", "");
            //文件的绝对路径
            string fullPathmovefrom = filePathmovefrom + "\\" + FileNamemovefrom + ".url";
            //新绝对路径
            string newfullPathmovefrom = NewFileName + "\\" + FileNamemovefrom + ".url";
            if (File.Exists(fullPathmovefrom))
            {
                // A file with the same name in the target folder is deleted first, because
                // File.Move will not overwrite an existing file.
                if (File.Exists(newfullPathmovefrom))
                {
                    File.Delete(newfullPathmovefrom);
                }
                File.Move(fullPathmovefrom, newfullPathmovefrom);
            }
        }

        /// <summary>
        /// 删除、添加书签后保存变化的html
        /// </summary>
        public void saveChangedHtml()
        {
            // The current body of the favorites page, with any script changes, is wrapped in the
            // stored head and bottom fragments. It is written to two files, path+"html" and
            // path+"main.html", replacing their contents in UTF-8.
            HtmlDocument doc = _ActiveWebBrowser1.Document;
            string xy = doc.Body.InnerHtml.ToString();
            File.WriteAllText(path + "html", Properties.url.head + xy + Properties.url.buttom, Encoding.UTF8);
            File.WriteAllText(path + "main.html", Properties.url.head + xy + Properties.url.buttom, Encoding.UTF8);
        }


        /// <summary>
        /// 栏头
        /// </summary>
        public void tabClick()
        {
            // Subscribes the tab strip handlers. Like the toolbar subscribers, each call adds
            // another set.
            this.addTab_Pic.Click += new System.EventHandler(this.addTab_Pic_Click);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseDoubleClick);
            this.tabControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseDown);
            this.tabControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseUp);

            this.TabPanel.MouseDoubleClick += new MouseEventHandler(TabPanel_MouseDoubleClick);
            this.tabControl1.MouseMove += new MouseEventHandler(tabControl1_MouseMove);
            this.CloseTabMenu.Click += new EventHandler(CloseTabMenu_Click);
        }

        private void CloseTabMenu_Click(object sender, EventArgs e)
        {
            closeTabPage();
        }

        private void tabControl1_MouseMove(object sender, MouseEventArgs e)
        {
            // Records the selected tab index while the mouse moves over the strip. The close hit
            // test in tabControl1_MouseDown uses this value, not the index at the moment of the
            // press.
            index = this.tabControl1.SelectedIndex;
        }

        private void tabControl1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TabPage mouseDown = this.tabControl1.SelectedTab;

                TabPage mouseUp = this.tabControl1.TabPages[this.tabControl1.SelectedIndex];
            }
        }     

        /// <summary>
        /// 栏头双击添加新选项卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the empty tab header area opens a blank tab. The box is emptied
            // first so addNewTab uses about:blank.
            imageComboBox1.Text = "";
            addNewTab();
        }

        private void tabControl1_MouseDown(object sender, MouseEventArgs e)
        {
            // Tabs are taken as 179 pixels wide, so visi_W is how many fit. For example, a
            // 900-pixel strip holds 5. With no more tabs than that, the tab at index 2 spans 358
            // to 537.
            int visi_W = 0;
            if (e.Button == MouseButtons.Left)
            {
                int x = e.X;
                int y = e.Y;
                visi_W = this.tabControl1.Width / 179;//当前区域可显范围
                int p = this.tabControl1.TabPages.Count;
                int ww = index + 1;
                int endWidth = 0;

                // With more tabs than fit, the strip is taken to end at the last tab, and a tab k
                // places from the end ends at (visi_W - k + 1) * 179. For example, width 900, 7
                // tabs and index 4 give 537. Only up to 8 places from the end is handled; beyond
                // that endWidth stays 0 and no press closes a tab.
                if (p > visi_W)
                {
                    if (index + 1 == p)
                    {
                        endWidth = visi_W * 179;
                    }
                    else if (p - index == 2)
                    {
                        endWidth = (visi_W - 1) * 179;
                    }
                    else if (p - index == 3)
                    {
                        endWidth = (visi_W - 2) * 179;
                    }
                    else if (p - index == 4)
                    {
                        endWidth = (visi_W - 3) * 179;
                    }
                    else if (p - index == 5)
                    {
                        endWidth = (visi_W - 4) * 179;
                    }
                    else if (p - index == 6)
                    {
                        endWidth = (visi_W - 5) * 179;
                    }
                    else if (p - index == 7)
                    {
                        endWidth = (visi_W - 6) * 179;
                    }
                    else if (p - index == 8)
                    {
                        endWidth = (visi_W - 7) * 179;
                    }

                }
                else
                {
                    endWidth = ww * 179;
                }
                int startWidth = endWidth - 179;
                // The press must fall strictly inside the tracked tab's horizontal span. A press
                // exactly on a boundary pixel misses.
                if (x < endWidth && x > startWidth)
                {
                    Rectangle r = tabControl1.GetTabRect(this.tabControl1.SelectedIndex);
                    // The close box is a CLOSE_SIZE square placed CLOSE_SIZE+3 pixels in from the
                    // tab's right edge and 2 down. The hit test widens it by 10 on every side.
                    r.Offset(r.Width - (CLOSE_SIZE + 3), 2);
                    r.Width = CLOSE_SIZE;
                    r.Height = CLOSE_SIZE;
                    bool close = x > r.X - 10 && x < r.Right + 10 && y > r.Y - 10 && y < r.Bottom + 10;
                    if (close)
                    {
                        // After the close, when the newly selected index is above 0,
                        // _favorite.closeList is told that index with "del". Its errors are
                        // ignored.
                        closeTabPage();
                        if (this.tabControl1.SelectedIndex > 0)
                        {
                            try
                            {
                                _favorite.closeList(this.tabControl1.SelectedIndex.ToString(), "del");
                            }
                            catch { };
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 双击关闭选项卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left double-click anywhere on the strip closes the selected tab, then makes
                // the same closeList call as the close box.
                closeTabPage();

                if (this.tabControl1.SelectedIndex > 0)
                {
                    try
                    {
                        _favorite.closeList(this.tabControl1.SelectedIndex.ToString(), "del");
                    }
                    catch { };
                }
            }
        }

        /// <summary>
        /// 当多个选项卡选中时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every selection change, by click, keyboard or code, runs SetActiveWebBrowser.
            SetActiveWebBrowser();
        }

        /// <summary>
        /// 添加选项卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addTab_Pic_Click(object sender, EventArgs e)
        {
            imageComboBox1.Text = "";//防止出现列表不更新
            addNewTab();

        }

        /// <summary>
        /// 添加一个标签页
        /// </summary>
        public void addNewTab()
        {
            // The address box text decides the first page of the new tab, and an empty box means
            // about:blank.
            icon_Pic.Image = Properties.Resources.tabIco;
            if (imageComboBox1.Text == "")
            {
                imageComboBox1.Text = "about:blank";
            }
            // The new browser is created before viewPage so the page loads in the new tab. The tab
            // then gets the blank-page title whatever address was loaded, and callers may
            // overwrite it.
            CreateNewWebBrowser();
            viewPage();
            tabControl1.SelectedTab.Text = "空白页 ";
            nowUrlTitle.Text = "空白页" + firsttext;
            this.tabControl1.SelectedTab.ImageIndex = 0;
            this.Text = nowUrlTitle.Text;
            //直接选中地址框，可以编辑状态
            imageComboBox1.Focus();
            imageComboBox1.Select();//选中地址地

            // Checked again after focusing the box so that SelectAll highlights a non-empty
            // address ready for typing over.
            if (imageComboBox1.Text == "") imageComboBox1.Text = "about:blank";

            imageComboBox1.SelectAll();//选中文本
            // readClibord runs last, after the box is focused and its text selected.
            readClibord();
        }


        /// <summary>
        /// 底部焦点
        /// </summary>
        private System.Windows.Forms.PictureBox lgpic()
        {
          
           // Builds a new, empty PictureBox on each call; logoLeft sizes and fills it.
           return new PictureBox();
        }

        private void logoLeft()
        {
            // The bar is docked at the bottom, as tall as the logo image, and takes the web
            // panel's back colour so it blends in.
            lgPic = new Panel();
            lgPic.Height = Properties.Resources.logo.Height;
            lgPic.Dock = DockStyle.Bottom;
            lgPic.BackColor = webPanel.BackColor;
            PictureBox pb = lgpic();
            pb.Height = Properties.Resources.logo.Height;
            pb.Width =Properties.Resources.logo.Width;
            pb.Image = Properties.Resources.logo;
            pb.Click += new EventHandler(lgPic_Click);
            pb.MouseEnter += new EventHandler(lgPic_MouseEnter);
            pb.MouseLeave += new EventHandler(lgPic_MouseLeave);
            lgPic.Controls.Add(pb);
            // Each row of the addType table becomes one link label: the "name" column is its text
            // and the "url" column goes in its Tag for the click handler. With no rows, the bar
            // shows only the logo.
            string sql = "select * from addType  ";
            DataSet ds1 = dbpv.GetDS(sql, "tools");
            int count = ds1.Tables[0].Rows.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    Label lab = new Label();
                    lab.Width = Properties.Resources.toolsBG.Width;
                    lab.Height = Properties.Resources.toolsBG.Height;
                    if (i == 0)
                    {//当是第一个时
                        // Labels sit in a row after the logo. The first starts at pb.Width +
                        // 10, and each later one at (pb.Width + 25) * i. For example, a logo
                        // 100 pixels wide puts labels 1 and 2 at 125 and 250.
                        lab.Left = pb.Width + 10;
                    }
                    else
                    {
                        lab.Left = (pb.Width + 25) * i;
                    }
                    // Labels are centred vertically with a fixed 10-pixel lift from the bar's
                    // middle.
                    lab.Top = lgPic.Height / 2 - 10;
                    lab.Text = ds1.Tables[0].Rows[i]["name"].ToString();
                    lab.Tag = ds1.Tables[0].Rows[i]["url"].ToString();
                    lab.TextAlign = ContentAlignment.MiddleCenter;
                    lab.Cursor = Cursors.Hand;
                    lab.MouseEnter += new EventHandler(lab_tools_MouseEnter);
                    lab.MouseLeave += new EventHandler(lab_tools_MouseLeave);
                    lab.MouseClick += new MouseEventHandler(lab_tools_MouseClick);
                    lgPic.Controls.Add(lab);
                }
            }
        }
    }//class
}
