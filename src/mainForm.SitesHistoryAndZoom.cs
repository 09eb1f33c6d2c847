/*
 * Runs several parts of a tabbed browser form: hover images for toolbar, logo, tab and music
 * controls; a panel of favourite-site labels; an undo list of closed pages; a typed-address
 * history; HTTP file downloads; and page zoom. Favourite labels come from the bestfav table.
 * Closed pages live in the urlHistory table, and sendValue mirrors them into both history_list and
 * the urlHistoryItmes menu as "url|id" strings, so menu numbers and list indexes stay in step.
 * Reopening a page sets imageComboBox1.Text and calls viewPage, which posts WebBrowserGo back to
 * the UI thread. The zoom buttons treat WebSize_lab's "N%" text as the current zoom and apply it
 * through webBigOrNormal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;
using SHDocVw;
using mshtml;
using System.IO;
using System.Net;
using System.Threading;
using aIE_II.Properties;
using System.Xml.Serialization;
using WMPLib;
using System.Runtime.InteropServices;
using System.Management;
using ControlLibrary;

namespace aIE_II
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Navigates the active browser to the URL kept in the label's Tag, so every tool label
        /// needs a non-null Tag. It then hides the progress bar and status label.
        /// </summary>
        private void lab_tools_MouseClick(object sender, MouseEventArgs e)
        {
            Label lab = (Label)sender;
            _ActiveWebBrowser.Navigate(lab.Tag.ToString());
            proBar.Visible = false;
            statelabe.Visible = false;
        }
        /// <summary>
        /// Removes the hover background. TextAlign, which MouseEnter set, is left as it is.
        /// </summary>
        private void lab_tools_MouseLeave(object sender, EventArgs e)
        {
            Label lab = (Label)sender;
            lab.Image = null;
        }

        /// <summary>
        /// Shows the toolsBG hover background and centres the text over it.
        /// </summary>
        private void lab_tools_MouseEnter(object sender, EventArgs e)
        {
            Label lab = (Label)sender;
            lab.Image=Resources.toolsBG;
            lab.TextAlign = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Puts back the normal logo image when the pointer leaves.
        /// </summary>
        private void lgPic_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            pic.Image = Resources.logo;
        }

        /// <summary>
        /// Swaps in the alternate logo image while the pointer is over the picture.
        /// </summary>
        private void lgPic_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            pic.Image = Resources.logo1;
        }

        private void lgPic_Click(object sender, EventArgs e)
        {

        }

        //常用网址的面板
        private void BestFav()
        {
            // Builds a fresh best_Url panel on each call, 80 px high and docked to the top. The
            // method only fills the panel and does not place it on the form.
            best_Url = new Panel();
            best_Url.Dock = DockStyle.Top;
            best_Url.Height = 80;
            // Reads all bestfav rows without an ORDER BY, so labels appear in whatever order the
            // query returns. Each row needs "name" and "url" columns.
            DataSet bestDS = dbpv.GetDS("select * from bestfav ", "tab");

            int bestCount = bestDS.Tables[0].Rows.Count;//循环数据库
            // There is one label per row with no upper limit. Rows past the fourth still get
            // labels, placed further to the right by the same spacing formula.
            for (int i = 0; i < bestCount; i++)
            {
                //常用网址标签的设置
                Label lab_best = new Label();
                lab_best.Width = Resources.bestfavBG.Width; //宽度所要的图片
                lab_best.Height = Resources.bestfavBG.Height; //高度所要的图片
                lab_best.Image = Resources.bestfavBG;//赋值为所要的图片
                // Vertical position is half the 80 px panel height, raised by 10.
                lab_best.Top = best_Url.Height / 2 - 10; //相对顶端的左边距

                // Worked example: if the background image were 120 px wide, i = 1 would give 120 +
                // 70 = 190 and i = 2 would give 240 + 105 = 345. The general formula also gives 35
                // at i = 0, so both branches agree.
                if (i == 0)//第一个常用网址的左边界为35
                    lab_best.Left = 35;
                else//后面的左边界为：标签宽度 * 循环数 + 35 * （循环数 + 1）
                    lab_best.Left = lab_best.Width * i + 35 * (i + 1);

                // Name becomes the visible text and url becomes the Tag that lab_best_MouseClick
                // reads when it navigates. A DBNull value turns into an empty string through
                // ToString.
                lab_best.Text = bestDS.Tables[0].Rows[i]["name"].ToString();
                lab_best.Tag = bestDS.Tables[0].Rows[i]["url"].ToString();//赋予此标签url属性
                lab_best.TextAlign = ContentAlignment.MiddleCenter; //Text显示的格式靠上下左右方位
                lab_best.BackColor = Color.FromArgb(226, 243, 203);
                // Filled labels and placeholders share these three handlers. The click handler
                // tells them apart only by the placeholder text.
                lab_best.MouseEnter += new EventHandler(lab_best_MouseEnter);
                lab_best.MouseLeave += new EventHandler(lab_best_MouseLeave);
                lab_best.MouseClick += new MouseEventHandler(lab_best_MouseClick);
                lab_best.Cursor = Cursors.Hand;
                best_Url.Controls.Add(lab_best);//将标签加在面板上

            }
            //再判断数据库的全部的标签的数量是否小于4;如小于的话再顺序加标签与方法；空的的标签，此标签的属性url为空。文本为：点击设置常用网址
            //空的标签，此标签的属性url为空。文本为：点击设置常用网址
            if (bestCount < 4)
            {
                // Pads the row to at least four labels. For example, with one row in bestfav,
                // placeholders are created for i = 1, 2 and 3 at the same positions filled labels
                // would take. With four or more rows the loop does not run.
                for (int i = bestCount; i < 4; i++)
                {
                    Label lab_bestempty = new Label();
                    lab_bestempty.Width = Resources.bestfavBG.Width;
                    lab_bestempty.Height = Resources.bestfavBG.Height;
                    lab_bestempty.Image = Resources.bestfavBG;
                    lab_bestempty.Top = best_Url.Height / 2 - 10;
                    if (i == 0)
                        lab_bestempty.Left = 35;
                    else
                        lab_bestempty.Left = lab_bestempty.Width * i + 35 * (i + 1);
                    // This exact string is what lab_best_MouseClick compares against to open the
                    // editor, so the two must stay identical.
                    lab_bestempty.Text = "点击设置常用网址";
                    // An empty Tag marks the slot as unset. Navigation never uses it because the
                    // placeholder text sends clicks to the editor first.
                    lab_bestempty.Tag = "";
                    lab_bestempty.Cursor = Cursors.Hand;
                    lab_bestempty.TextAlign = ContentAlignment.MiddleCenter;
                    lab_bestempty.BackColor = Color.FromArgb(226, 243, 203);

                    lab_bestempty.MouseEnter += new EventHandler(lab_best_MouseEnter);
                    lab_bestempty.MouseLeave += new EventHandler(lab_best_MouseLeave);
                    lab_bestempty.MouseClick += new MouseEventHandler(lab_best_MouseClick);

                    best_Url.Controls.Add(lab_bestempty);
                }
            }
        }

        /// <summary>
        /// Toggles the favourites panel between collapsed (25 px) and expanded (80 px). openOrclose
        /// is true while it is expanded, and the arrow picture swaps between the open and close
        /// images.
        /// </summary>
        private void closeOpen_Click(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;

            if (openOrclose)
            {
                // When collapsed, the toggle picture is pinned 5 px from the top of the panel.
                pic.Top = 5;
                best_Url.Height = 25;
                pic.Image = Resources.openPanel;
                openOrclose = false;
            }
            else
            {
                // The height is set before the picture's Top is computed, because Top is taken
                // from the new 80 px height so the picture sits on the panel's bottom edge.
                best_Url.Height = 80;
                pic.Top = best_Url.Height - pic.Height;
                pic.Image = Resources.closePanel;
                openOrclose = true;
            }
        }
        private void UpdateBestFav(Label lab)
        {
            // Hands the clicked label to the add_Bestfav dialog. ShowDialog blocks this handler
            // until the dialog closes.
            add_Bestfav addbfa = new add_Bestfav(lab); //打开另一个窗口，那窗口的所有控件的效果
            addbfa.StartPosition = FormStartPosition.CenterParent;
            addbfa.ShowDialog();
        }
        private void lab_best_MouseClick(object sender, MouseEventArgs e)
        {
            Label lab = (Label)sender;
            // Placeholder labels always open the editor, wherever they are clicked.
            if (lab.Text == "点击设置常用网址")
            {
                UpdateBestFav(lab); 
                return;
            }
            // A click left of Width - 15 navigates. The rightmost 15 pixels, and x =
            // 0, open the editor instead.
            if (e.X > 0 && e.X < lab.Width - 15)
            {
                // The address goes into imageComboBox1 before viewPage. WebBrowserGo runs later
                // through BeginInvoke on the UI thread, so it works with whatever the combo holds
                // at that time. The text is set again after the call.
                imageComboBox1.Text = lab.Tag.ToString().Trim();
                // The logo and favourites panel are hidden only when both exist, so the page area
                // shows once navigation starts.
                if (lgPic != null && best_Url != null)
                {
                    lgPic.Visible = false;
                    best_Url.Visible = false;
                }
                viewPage();
                imageComboBox1.Text = lab.Tag.ToString().Trim();
            }
            else
            {
                UpdateBestFav(lab);  
            }
        }

        /// <summary>
        /// Restores only the background image. The BackColor that MouseEnter changed is not reset
        /// here.
        /// </summary>
        private void lab_best_MouseLeave(object sender, EventArgs e)
        {
            Label lab = (Label)sender;
            lab.Image = Resources.bestfavBG;
        }

        /// <summary>
        /// Shows the editable-background image, which marks the right-hand strip that opens the
        /// editor on click.
        /// </summary>
        private void lab_best_MouseEnter(object sender, EventArgs e)
        {
            Label lab = (Label)sender;
            lab.Image = Resources.bestfavBG_edit;
            lab.BackColor = Color.FromArgb(226, 243, 243);
        }
   

        /// <summary>
        /// Starts a short-lived background thread. IsBackground keeps it from holding the process
        /// open at exit. The thread_viewpage field is replaced on each call.
        /// </summary>
        public void viewPage()//加载网页的线程方法
        {
            thread_viewpage = new Thread(new ThreadStart(Thread_viewPage));//加载网页的线程实例，防止卡GUI
            thread_viewpage.IsBackground = true;
            thread_viewpage.Start();

        }
        
        /// <summary>
        /// BeginInvoke queues WebBrowserGo on the form's UI thread and returns at once. Navigation
        /// therefore always runs on the UI thread, and this worker only hands it over before ending
        /// through thread_viewpage.
        /// </summary>
        private void Thread_viewPage()//此线程实例要调的方法
        {
            MethodInvoker thread_Go = new MethodInvoker(WebBrowserGo);
            this.BeginInvoke(thread_Go);
            thread_viewpage.Abort();
        }

        private void Open_oldClosePages()
        {
            // The menu is filled on demand. If it has never been built, sendValue loads
            // history_list from the database first.
            if (urlHistoryItmes.Items.Count == 0)
            {
                sendValue();
            }
            // Needs at least two menu items: one history entry plus the trailing clear item. One
            // stored page gives 2 items, and 0 < 1 passes. An empty table gives no items and
            // nothing happens.
            if (0 < urlHistoryItmes.Items.Count - 1)
            {
                if (lgPic != null && best_Url != null)
                {
                    lgPic.Visible = false;
                    best_Url.Visible = false;
                }

                // history_list[0] is the newest closed page because sendValue sorts by id
                // descending. Each entry has the form "url|id", and index 0 of the split is the
                // URL.
                imageComboBox1.Text = history_list[0].ToString().Split('|')[0].ToString();

                openBestfav = true;
                openBestfav = true;
                viewPage();
                imageComboBox1.Text = history_list[0].ToString().Split('|')[0].ToString();
                tabControl1.SelectedTab.ImageIndex = 0;
                // The form title is the reopened URL followed by firsttext.
                nowUrlTitle.Text = history_list[0].ToString().Split('|')[0].ToString() + firsttext;
                this.Text = nowUrlTitle.Text;
                // Deletes the reopened row by its id, the part after '|'. The menu is then cleared
                // before sendValue, since sendValue only appends. The next undo therefore reopens
                // the next older page instead of the same one.
                string sql = "delete from  [urlHistory] where id=" + history_list[0].ToString().Split('|')[1].ToString() + "";
                dbpv.SetExecuteNonQuery(sql);
                urlHistoryItmes.Items.Clear();
                sendValue();

            }

        }

        private void Open_oldClosePageList()
        {
            // Builds the list on first use, just as Open_oldClosePages does.
            if (urlHistoryItmes.Items.Count == 0)
                sendValue();
            
            int x = 0;
            // Show(Control, Point) takes coordinates relative to reDo_Pic. In a normal window the
            // menu starts at the button's left edge. Otherwise it is shifted right by the form
            // width minus the menu width.
            if (this.WindowState == FormWindowState.Normal)
                x = 0;
            else
                x = this.Width - urlHistoryItmes.Width;
            // Drops the menu 32 px below the top of the undo button.
            int y = reDo_Pic.Top + 32;
            Point pt = new Point(x, y);
            urlHistoryItmes.Show(reDo_Pic, pt);

        }
       
        private void sendValue()
        {
            // Rebuilds history_list from scratch but never clears the menu. Every caller must
            // clear urlHistoryItmes.Items first, or entries would appear twice.
            history_list.Clear();
            string sql = "select * from [urlHistory] order by id desc";  //查询表urlHistory中的id,url,title降序排列
            DataSet ds = dbpv.GetDS(sql, "sql");
            int row = ds.Tables[0].Rows.Count;
            if (row > 0)//当表中存在url时
            {
                // The undo button is usable only while at least one closed page is stored.
                this.reDo_Pic.Enabled = true;
                int i;
                for (i = 0; i < row; i++)
                {
                    string url = ds.Tables[0].Rows[i]["url"].ToString();
                    string title = ds.Tables[0].Rows[i]["name"].ToString();
                    string id = ds.Tables[0].Rows[i]["id"].ToString();
                    // The row id is appended after '|' so that a later click can delete exactly
                    // this row.
                    url = url + "|" + id;
                    history_list.Add(url);
                    // Passing the loop index i makes menu item n point at history_list[n - 1].
                    CreateMenuItems(urlHistoryItmes, title, url, i);
                }
                // After the loop i equals the row count, and the clear item is added last. Its
                // index is not used because CreateMenuItems gives it no number.
                CreateMenuItems(urlHistoryItmes, "清除撤销列表", "", i);
            }
            else
            {
                this.reDo_Pic.Enabled = false;//表中不存在url时
            }
        }
        //创建菜单列表项
        private void CreateMenuItems(ContextMenuStrip muIt, string text, string url, int i)
        {
            // IEMenu is the same menu object passed in, so items are added straight to
            // urlHistoryItmes.
            ContextMenuStrip IEMenu = muIt;
            IEMenu.BackColor = Color.FromArgb(234, 234, 234);
            string itemText = "";
            // The clear item is recognised only by this text, here and in IE_Click.
            if (text != "清除撤销列表")
            {
                // Worked example: i = 0 with title "News" gives "1,News". IE_Click reads the
                // number before the first comma and subtracts one to get back index 0.
                itemText = (i + 1) + "," + text;
                string urlBegin = path + @"icon\";
                string url1 = url.Split('|')[0].ToString();
                string url2 = url1.Replace("http://", "").Replace(".", "").Replace("\\", "").Replace("/", "")
                     .Replace("www", "").Replace("favicon", "").Replace("ico", "").Replace("com", "").Replace("cn", "").Replace("net","");
                // filename is a form field and is overwritten for every item built.
                filename = urlBegin + url2 + ".ico";
                if (!File.Exists(filename))
                    IEMenu.Items.Add(itemText, Resources.tabIco, new EventHandler(IE_Click));
                else
                {
                    // An icon that cannot be loaded gives the item the built-in tab icon. The item
                    // text uses i, so each item points at its history_list index.
                    try
                    {
                        Bitmap bit = new Bitmap(filename);
                        IEMenu.Items.Add(itemText, bit, new EventHandler(IE_Click));
                    }
                    catch
                    {
                        IEMenu.Items.Add(itemText, Resources.tabIco, new EventHandler(IE_Click));
                    }
                }

            }
            else
            {
                itemText = text;
                // The clear item has no image and no number, and uses the same click handler.
                IEMenu.Items.Add(itemText, null, new EventHandler(IE_Click));
            }
        }

        private void IE_Click(object sender, EventArgs e)
        {
            // Every item in this menu, numbered or clear, is routed here.
            ToolStripMenuItem lineMenu = (ToolStripMenuItem)sender;
            int i;
            string sql1;
            if (lineMenu.Text != "清除撤销列表")
            {
                // Takes the number before the first comma, so commas later in a page title do not
                // matter. For example, "3,A, B" gives index 2.
                i = Convert.ToInt32(lineMenu.Text.ToString().Split(',')[0].ToString()) - 1;
                if (lgPic != null && best_Url != null)
                {
                    lgPic.Visible = false;
                    best_Url.Visible = false;
                }
                tabControl1.SelectedTab.ImageIndex = 0;
                this.Text = nowUrlTitle.Text;
                // The URL half of "url|id" goes into the address box, and WebBrowserGo reads it
                // after viewPage hands it over.
                imageComboBox1.Text = history_list[i].ToString().Split('|')[0].ToString();
                nowUrlTitle.Text = history_list[i].ToString().Split('|')[0].ToString() + firsttext;
                openBestfav = true;
                viewPage();
                imageComboBox1.Text = history_list[i].ToString().Split('|')[0].ToString();
                // Deletes the chosen row by id and rebuilds the menu. Numbers then shift so that
                // item n again matches history_list[n - 1].
                string sql = "delete from  [urlHistory] where id=" + history_list[i].ToString().Split('|')[1].ToString() + "";
                dbpv.SetExecuteNonQuery(sql);
                urlHistoryItmes.Items.Clear();
                sendValue();
            }
            else
            {
                // Deletes every urlHistory row and disables the undo button.
                sql1 = "delete from  [urlHistory]";
                dbpv.SetExecuteNonQuery(sql1);
                reDo_Pic.Enabled = false;
            }
        }




        private void closeTabPage()//关闭当前tab的函数
        {
            // Only real pages are recorded as closed. Blank, empty and the my:home page are
            // skipped.
            if (imageComboBox1.Text != "about:blank" && imageComboBox1.Text != "" && imageComboBox1.Text != "my:home")
            {
                // Keeps only the 19 newest rows before the insert, so the table holds at most 20
                // closed pages afterwards. The insert runs only if this trim reports success.
                string sql = "delete from [urlHistory] where id not in (select top 19  id  from [urlHistory] order by id desc)"; //保持表中数据不变
                if (dbpv.SetExecuteNonQuery(sql))
                {
                    // The URL has single quotes doubled for the SQL literal. The tab title has
                    // them replaced with a typographic quote.
                    string sql2 = "insert into [urlHistory](url,name) values('" + imageComboBox1.Text.Replace("'", "''") + "','" + tabControl1.SelectedTab.Text.Trim().Replace("'", "’") + "')";
                    if (dbpv.SetExecuteNonQuery(sql2))
                    {
                        // Rebuilds the undo menu only after a successful insert, clearing first
                        // because sendValue appends.
                        urlHistoryItmes.Items.Clear();
                        sendValue();
                    }
                }
            }

            // Requires at least one tab. arrayWeb, backforwardMenu and backhistorylist are lists
            // kept in tab order, so each is trimmed at SelectedIndex to stay aligned with
            // TabPages.
            if (tabControl1.TabPages.Count >= 1 && (tabControl1.SelectedTab == tabControl1.TabPages[tabControl1.SelectedIndex])) //当选中的选项卡和一个指定的选项卡相等退出
            {
                //关闭tab时，如果当前tab显示的是网页,则释放当前网页
                if (imageComboBox1.Text != "my:home" && _ActiveWebBrowser != null)
                {
                    // Pages shown in _ActiveWebBrowser are disposed here. The my:home page lives
                    // in _ActiveWebBrowser1 instead.
                    _ActiveWebBrowser.Dispose();
                }
                //关闭tab时，如果当前tab显示的是我的导航页,则释放我的导航页
                else if (imageComboBox1.Text == "my:home")
                {
                    _ActiveWebBrowser1.Dispose();
                }

                ((Panel)arrayWeb[tabControl1.TabPages.Count - 1]).Visible = true;
                ((Panel)arrayWeb[tabControl1.SelectedIndex]).Visible = false;
                ((Panel)arrayWeb[tabControl1.SelectedIndex]).Dispose();
                // Before this, the last tab's panel is made visible and the selected tab's panel
                // is hidden. If the closing tab is the last one, the hide wins.
                arrayWeb.RemoveAt(tabControl1.SelectedIndex);


                //关闭标签的时候释放相关的菜单
                (((ContextMenuStrip)backforwardMenu[tabControl1.SelectedIndex])).Dispose();
                // Both per-tab lists lose the same index, keeping them in step with the remaining
                // tabs.
                backhistorylist.RemoveAt(tabControl1.SelectedIndex);
                backforwardMenu.RemoveAt(tabControl1.SelectedIndex);

                tabControl1.SelectedTab.Dispose();
                // After the selected page is disposed, selection moves to whatever tab is now
                // last.
                tabControl1.SelectedTab = tabControl1.TabPages[tabControl1.TabPages.Count - 1];

            }
        }

        /// <summary>
        /// Each call adds another subscription, so calling it twice would run every handler twice.
        /// </summary>
        public void tabMouseEnter()//tab的按键的进入事件，图片改变
        {
            reDo_Pic.MouseEnter += new EventHandler(reDo_Pic_MouseEnter);
            addTab_Pic.MouseEnter += new EventHandler(addTab_Pic_MouseEnter);
            tabControl1.MouseEnter += new EventHandler(tabControl1_MouseEnter);


        }

        private void tabControl1_MouseEnter(object sender, EventArgs e)
        {
            // tabMouseEnterOrLeave is true while the pointer is over the tab strip and false after
            // it leaves.
            tabMouseEnterOrLeave = true;
        }

        private void addTab_Pic_MouseEnter(object sender, EventArgs e)
        {
            addTab_Pic.Image = _skin.MouseEnter("tab", "addtab");
        }

        private void reDo_Pic_MouseEnter(object sender, EventArgs e)
        {
            // Also attaches the tooltip: left click undoes the last closed page, right click shows
            // the history list. A new ToolTip object is created on each hover.
            reDo_Pic.Image = _skin.MouseEnter("tab", "redo");
            ToolTip ttip = new ToolTip();
            ttip.SetToolTip(reDo_Pic, "左键：撤销上一页" + "\n" + "右键：历史浏览");
        }

        public void tabMouseDown()//tab的按键的按下事件，图片改变
        {
            // Wires the pressed-state images for the two tab buttons.
            reDo_Pic.MouseDown += new MouseEventHandler(reDo_Pic_MouseDown);
            addTab_Pic.MouseDown += new MouseEventHandler(addTab_Pic_MouseDown);
        }

        private void addTab_Pic_MouseDown(object sender, MouseEventArgs e)
        {
            addTab_Pic.Image = _skin.MouseClick("tab", "addtab");
        }

        private void reDo_Pic_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the pressed skin image while the button is held down.
            reDo_Pic.Image = _skin.MouseClick("tab", "redo");
        }


        public void tabMouseUp()//tab的按键的松开事件，图片改变
        {
            reDo_Pic.MouseUp += new MouseEventHandler(reDo_Pic_MouseUp);
            // On release, addTab_Pic reuses its MouseEnter handler to return to the hover image.
            addTab_Pic.MouseUp += new MouseEventHandler(addTab_Pic_MouseEnter);
        }

        private void reDo_Pic_MouseUp(object sender, MouseEventArgs e)
        {
            // Returns the button to its hover image first. The handler ignores sender and e, so
            // nulls are fine.
            reDo_Pic_MouseEnter(null, null);
            // The left button reopens the newest closed page. Any other button opens the history
            // menu.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                Open_oldClosePages();
            else
                Open_oldClosePageList();

        }

        public void tabMouseLeave()//tab的按键的离开事件，图片改变
        {
            // Wires the leave handlers that restore normal images and reset the tab-strip flag.
            reDo_Pic.MouseLeave += new EventHandler(reDo_Pic_MouseLeave);
            addTab_Pic.MouseLeave += new EventHandler(addTab_Pic_MouseLeave);
            tabControl1.MouseLeave += new EventHandler(tabControl1_MouseLeave);
        }

        private void tabControl1_MouseLeave(object sender, EventArgs e)
        {
            tabMouseEnterOrLeave = false;
        }

        private void addTab_Pic_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal skin image when the pointer leaves.
            addTab_Pic.Image = _skin.MouseLeave("tab", "addtab");
        }

        private void reDo_Pic_MouseLeave(object sender, EventArgs e)
        {
            reDo_Pic.Image = _skin.MouseLeave("tab", "redo");
        }

        //下载
        /// <summary>
        /// 委托实现异步调用回征方法
        /// </summary>
        /// <param name="ar">异步调用状态</param>
        private void _CallBackTreCom(IAsyncResult ar)
        {
            // AsyncState must be the delegateSaveFile that began the call, or the cast fails.
            delegateSaveFile del = (delegateSaveFile)ar.AsyncState;
            del.EndInvoke(ar);//该方法负责接收操作返回的值，并处理应用程序线程在操作执行期间可能引发的任何异常
        }

        /// <summary>
        /// 从Html下载文件  /// </summary>
        /// <param name="FileName">保存文件路径和名称</param>
        /// <param name="Url">下载url地址</param>
        /// <returns>返回文件大小</returns>
        public static long SaveFileFromUrl(string FileName, string Url)
        {
            // Returns 0 for text responses and for any failure. Otherwise it returns the
            // response's ContentLength, which is -1 when the server sends no length.
            long fileSize = 0;
            WebResponse wbRs = null;
            try
            {
                //请求Url
                HttpWebRequest wbRq = (HttpWebRequest)WebRequest.Create(Url);
                //获取响应数据
                wbRs = wbRq.GetResponse();
                //下载
                if (!wbRs.ContentType.ToLower().StartsWith("text/"))
                {
                    // Only non-text content types such as images or archives are written. A
                    // text/html reply, for example, leaves no file.
                    SaveBinaryFile(wbRs, FileName);
                    fileSize = wbRs.ContentLength;//设置文件大小
                }
            }
            catch (Exception ex) //出现异常后终止下载并设置文件大小为0
            {
                // Any request or response error ends the download with size 0, and the finally
                // block still closes the response.
                fileSize = 0;
                ex.ToString();
            }
            finally
            {
                // The response is closed on every path, including after an exception.
                if (wbRs != null) wbRs.Close();
            }
            return fileSize;
        }

        /// <summary>
        /// Does the same download as SaveFileFromUrl but returns nothing, and it ignores every
        /// error.
        /// </summary>
        public void saveIcon(string FileName, string Url)
        {
            WebResponse wbRs = null;
            try
            {
                //请求Url
                HttpWebRequest wbRq = (HttpWebRequest)WebRequest.Create(Url);
                //获取响应数据
                wbRs = wbRq.GetResponse();
                //下载
                if (!wbRs.ContentType.ToLower().StartsWith("text/"))
                {
                    // Text replies such as HTML error pages are not saved, so no file is created
                    // for them.
                    SaveBinaryFile(wbRs, FileName);
                }
            }
            catch { }
            finally
            {
                if (wbRs != null) wbRs.Close();
            }

        }

        /// <summary>
        /// 保存二进制文件
        /// </summary>
        /// <param name="response">服务器响应</param>
        /// <param name="FileName">保存文件路径和名称</param>
        /// <returns>bool值</returns>
        private static bool SaveBinaryFile(WebResponse response, string FileName)
        {
            // The result is true unless any step throws.
            bool Value = true;
            byte[] buffer = new Byte[1024];
            try
            {
                // Any existing file is deleted first, so the new file replaces it instead of
                // adding to it.
                if (System.IO.File.Exists(FileName)) System.IO.File.Delete(FileName);
                //创建本地文件写入流
                Stream outStream = System.IO.File.Create(FileName);
            
                Stream inStream = response.GetResponseStream();
                int l;
                do
                {
                    // Read can return fewer bytes than the buffer holds, so only l bytes are
                    // written. Zero means the end of the stream and stops the loop.
                    l = inStream.Read(buffer, 0, buffer.Length);
                    if (l > 0)
                    {
                        outStream.Write(buffer, 0, l);
                    }
                } while (l > 0);
                outStream.Close();
                inStream.Close();
            }
            catch
            {
                // Any exception during the copy makes the method return false, and a file partly
                // written before the failure stays on disk.
                Value = false;

            }
            return Value;
        }

        private void ReadTxt()//读取数据库中的历史记录
        {
            // Both the combo items and urlItems are rebuilt together, so their indexes line up.
            imageComboBox1.Items.Clear();
            urlItems.Clear();
            // Loads at most 15 rows with yn = 0, sorted by num ascending and then newest id first.
            string sql = "select top 15 url from history where yn=0 order by num,id desc";
            DataSet ds = new DataSet();
            ds = dbpv.GetDS(sql, "histroy");

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Rows without a '$' are skipped. By WriteTxt's layout those are the my:home,
                    // about:blank or empty entries, which are stored without a title.
                    if (ds.Tables[0].Rows[i][0].ToString().Contains("$")) //记录类似XXX$http://XX.com/的信息，将标题与网址用$隔开
                    {
                        // With WriteTxt's "LocationName$url" layout, index 0 is the page's
                        // LocationName and index 1 is the full URL. The first part is shortened
                        // and shown in the combo, and the second goes into urlItems.
                        string url = ds.Tables[0].Rows[i][0].ToString().Split(new[] { '$' })[0].ToString();//以$分割字符串返回url
                        string title = ds.Tables[0].Rows[i][0].ToString().Split(new[] { '$' })[1].ToString();//以$分割字符串返回标题
                        urlItems.Add(title);
                        url = getSubString(url, 50);//设置显示的最大宽度为50
                        // Each shown entry is prefixed with a full-width space.
                        this.imageComboBox1.Items.Add("　 " + url);

                    }
                }
            }
        }



        public void WriteTxt()   //将网页标题及其url写入数据库的历史记录
        {
            // Records the address in imageComboBox1, not the browser's current location.
            string wzUrl = imageComboBox1.Text;

            // https addresses are never recorded.
            if (!wzUrl.Contains("https://")) //当网页不为加密的https网页时
            {

                wzUrl = wzUrl.Replace("http://", "");
                //如果输入的地址不是"my:home",也不是""，也不是"about:blank"(空白页)，将地址前加上http://
                if (wzUrl != "my:home" && wzUrl != "about:blank" && wzUrl != "")
                {
                    wzUrl = "http://" + wzUrl;  //当输入的地址不为初始地址时加上http协议
                    wzUrl = _ActiveWebBrowser.LocationName + "$" + wzUrl;//在输入的每一条地址网址之前再加上网页标题和后面加上http协议的完整网址
                }
                // Looks up an existing row with the exact same title-and-URL key to decide between
                // update and insert.
                string sql = "select id from history where url='" + wzUrl.Replace("'", "''") + "'";
                DataSet ds = new DataSet();
                ds = dbpv.GetDS(sql, "histroy");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // sb is a shared StringBuilder field and AppendFormat appends to it, so it
                    // must be empty on entry. It is cleared after the query runs.
                    sb.AppendFormat("update history set num=num+1 where id={0}", ds.Tables[0].Rows[0][0].ToString());
                    dbpv.SetExecuteNonQuery(sb.ToString());
                }
                else
                {
                    string title = "";


                    // New rows start with an empty title and the current long date in times. Their
                    // num is whatever the table's default gives.
                    sb.AppendFormat("insert into history (title,url,times) values('{0}','{1}','{2}')", title, wzUrl.Replace("'", "''"), System.DateTime.Now.ToLongDateString());

                    dbpv.SetExecuteNonQuery(sb.ToString());

                }

                // Empties sb so the next call starts with no leftover SQL.
                sb.Remove(0, sb.Length);

            }

        }



        //底部函数
        private void Bottome_Click()
        {
            // Wires the zoom menu. zoom_20 steps up by 20 and zoom_20_ steps down by 20, and the
            // preset items jump to fixed percentages.
            WebSize_lab.Click += new EventHandler(WebSize_lab_Click);
            WebSize_lab.MouseDown += new MouseEventHandler(WebSize_lab_MouseDown);
            zoom_20_.Click += new EventHandler(zoom_20__Click);
            zoom_20.Click += new EventHandler(zoom_20_Click);
            zoom50.Click += new EventHandler(zoom50_Click);
            zoom75.Click += new EventHandler(zoom75_Click);
            zoom100.Click += new EventHandler(zoom100_Click);
            zoom125.Click += new EventHandler(zoom125_Click);
            zoom150.Click += new EventHandler(zoom150_Click);
            zoom200.Click += new EventHandler(zoom200_Click);
        }

        //缩放为200%
        private void zoom200_Click(object sender, EventArgs e)
        {
            // Each preset applies the zoom, checks only its own item, writes "N%" into WebSize_lab
            // and re-enables both step buttons. The step buttons later read WebSize_lab, so it
            // must keep this format.
            webBigOrNormal(200);

            zoom200.Checked = true;
            zoom150.Checked = false;
            zoom125.Checked = false;
            zoom100.Checked = false;
            zoom75.Checked = false;
            zoom50.Checked = false;
            this.WebSize_lab.Text = "200%";

            zoom_20.Enabled = true;
            zoom_20_.Enabled = true;

        }

        //缩放为150%
        private void zoom150_Click(object sender, EventArgs e)
        {
            // Same pattern as the other presets, at 150%.
            webBigOrNormal(150);

            zoom150.Checked = true;
            zoom200.Checked = false;
            zoom125.Checked = false;
            zoom100.Checked = false;
            zoom75.Checked = false;
            zoom50.Checked = false;
            this.WebSize_lab.Text = "150%";

            zoom_20.Enabled = true;
            zoom_20_.Enabled = true;

        }

        //缩放为125%
        private void zoom125_Click(object sender, EventArgs e)
        {
            // Same pattern as the other presets, at 125%.
            webBigOrNormal(125);

            zoom125.Checked = true;
            zoom200.Checked = false;
            zoom150.Checked = false;
            zoom100.Checked = false;
            zoom75.Checked = false;
            zoom50.Checked = false;

            this.WebSize_lab.Text = "125%";

            zoom_20.Enabled = true;
            zoom_20_.Enabled = true;
        }

        //恢复为正常大小
        private void zoom100_Click(object sender, EventArgs e)
        {
            // 100% is the normal size. The step buttons return here, for example, when 80 is
            // stepped up.
            webBigOrNormal(100);

            zoom100.Checked = true;
            zoom200.Checked = false;
            zoom150.Checked = false;
            zoom125.Checked = false;
            zoom75.Checked = false;
            zoom50.Checked = false;

            this.WebSize_lab.Text = "100%";

            zoom_20.Enabled = true;
            zoom_20_.Enabled = true;
        }

        //缩放为75%
        private void zoom75_Click(object sender, EventArgs e)
        {
            // 75% is reached by stepping only from 55 or 95, so it is usually chosen from the
            // menu.
            webBigOrNormal(75);

            zoom75.Checked = true;
            zoom200.Checked = false;
            zoom150.Checked = false;
            zoom125.Checked = false;
            zoom100.Checked = false;
            zoom50.Checked = false;
            this.WebSize_lab.Text = "75%";
            zoom_20.Enabled = true;
            zoom_20_.Enabled = true;
        }

        //缩放为50%
        private void zoom50_Click(object sender, EventArgs e)
        {
            // 50% is also reached by stepping from 30 up or from 70 down.
            webBigOrNormal(50);

            zoom50.Checked = true;
            zoom200.Checked = false;
            zoom150.Checked = false;
            zoom125.Checked = false;
            zoom100.Checked = false;
            zoom75.Checked = false;
            this.WebSize_lab.Text = "50%";

            zoom_20.Enabled = true;
            zoom_20_.Enabled = true;
        }

        //放大缩放尺寸函数
        private void zoom_20_Click(object sender, EventArgs e)
        {
            // Relies on WebSize_lab always holding "<integer>%", and every zoom path writes it in
            // that form. Zooming in steps by 20.
            int num = Convert.ToInt32(WebSize_lab.Text.Replace("%", ""));
            // Worked examples: 100 becomes 120, which is no preset, so the default branch unchecks
            // all presets and applies 120. 180 becomes 200 and goes through zoom200_Click. 30
            // becomes 50 and goes through zoom50_Click.
            num += 20;
            // At 400 or more zoom-in is disabled. For example, 380 becomes 400 and stays there.
            if (num >= 400)
            {
                zoom_20.Enabled = false;
                webBigOrNormal(num);
                WebSize_lab.Text = num + "%";
            }
            else
            {
                // Any result below 400 keeps zoom-out usable, for example after a climb up from
                // the 20% floor.
                zoom_20_.Enabled = true;
                switch (num)
                {
                    case 50:
                        zoom50_Click(null, null);
                        break;
                    case 75:
                        zoom75_Click(null, null);
                        break;
                    case 100:
                        zoom100_Click(null, null);
                        break;
                    case 125:
                        zoom125_Click(null, null);
                        break;
                    case 150:
                        zoom150_Click(null, null);
                        break;
                    case 200:
                        zoom200_Click(null, null);
                        break;
                    default:
                        // A value between presets leaves no preset item checked.
                        zoom50.Checked = false;
                        zoom200.Checked = false;
                        zoom150.Checked = false;
                        zoom125.Checked = false;
                        zoom100.Checked = false;
                        zoom75.Checked = false;
                        webBigOrNormal(num);
                        WebSize_lab.Text = num + "%";
                        break;
                }


            }
        }

        //缩小缩放尺寸
        private void zoom_20__Click(object sender, EventArgs e)
        {


            int num = Convert.ToInt32(WebSize_lab.Text.Replace("%", ""));
            // Worked examples: 50 becomes 30, which is no preset and is applied as is. 30 becomes
            // 10, which is clamped to 20.
            num -= 20;
            // Zooming out is clamped at one step (20), so the value never reaches zero
            // or below, and zoom-out is disabled there.
            if (num <= 20)
            {
                zoom_20_.Enabled = false;
                num = 20;
                webBigOrNormal(num);
                WebSize_lab.Text = num + "%";
            }
            else
            {
                // Stepping down re-enables zoom-in, for example after reaching 400.
                zoom_20.Enabled = true;
                switch (num)
                {
                    case 50:
                        zoom50_Click(null, null);
                        break;
                    case 75:
                        zoom75_Click(null, null);
                        break;
                    case 100:
                        zoom100_Click(null, null);
                        break;
                    case 125:
                        zoom125_Click(null, null);
                        break;
                    case 150:
                        zoom150_Click(null, null);
                        break;
                    case 200:
                        zoom200_Click(null, null);
                        break;
                    default:
                        zoom50.Checked = false;
                        zoom200.Checked = false;
                        zoom150.Checked = false;
                        zoom125.Checked = false;
                        zoom100.Checked = false;
                        zoom75.Checked = false;
                        webBigOrNormal(num);
                        WebSize_lab.Text = num + "%";
                        break;
                }
            }
        }

        private void WebSize_lab_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseDown fires before Click, so this offset is ready by the time the zoom menu is
            // shown. The negative values place the menu above and to the left of the label.
            zoomXY = new Point(0 - 124, 0 - 221);
        }

        private void WebSize_lab_Click(object sender, EventArgs e)//显示放缩工具栏
        {
            // The Zoom menu is shown at zoomXY, relative to WebSize_lab.
            Zoom.Show(this.WebSize_lab, zoomXY);
        }



        //放大缩放尺寸函数
        private void webBigOrNormal(int num)
        {
            //如果缩放对象存放的时候webbrowser,则采用ole命令缩放
            if (((Panel)arrayWeb[tabControl1.SelectedIndex]).Controls[0].GetType().Name == "AxWebBrowser")
            {
                // Browser controls are detected by type name and zoomed with the OLE zoom command,
                // with num as the percentage.
                ExecCommandID(OLECMDID.OLECMDID_ZOOM, num, null);
            }
            //否则采用修改HTML.body.style的方法缩放
            else
            {
                // Other content is zoomed through the body's CSS zoom as a fraction. For example,
                // 125 becomes "zoom:1.25".
                _ActiveWebBrowser1.Document.Body.Style = "zoom:" + (num * 0.01) + ""; //放缩的方法，改变zoom的百分比 
            }
        }


        /// <summary>
        /// Attaches the hover images for the music player controls, and each call adds another
        /// subscription.
        /// </summary>
        private void M_MouseEnter()
        {
            MPlay.MouseEnter += new EventHandler(MPlay_MouseEnter);
            MNext.MouseEnter += new EventHandler(MNext_MouseEnter);
            Mprove.MouseEnter += new EventHandler(Mprove_MouseEnter);
            MSound.MouseEnter += new EventHandler(MSound_MouseEnter);
            Mpause.MouseEnter += new EventHandler(Mpause_MouseEnter);
            SoundMove.MouseEnter += new EventHandler(SoundMove_MouseEnter);
            M_Setting.MouseEnter += new EventHandler(M_Setting_MouseEnter);
            ku_Pic.MouseEnter += new EventHandler(ku_Pic_MouseEnter);
            PlayList.MouseEnter += new EventHandler(PlayList_MouseEnter);
            MusicList.MouseEnter += new EventHandler(MusicList_MouseEnter);
            AudioBook.MouseEnter += new EventHandler(AudioBook_MouseEnter);
        }

        private void AudioBook_MouseEnter(object sender, EventArgs e)
        {
            // The hover image is applied only while audioBookShown is false.
            if (!audioBookShown)
                AudioBook.Image = _skin.MouseEnter("music", "plist");
        }

        private void MusicList_MouseEnter(object sender, EventArgs e)
        {
            // As with the audio book button, the hover image is skipped while musicListShown is
            // true.
            if (!musicListShown)
                MusicList.Image = _skin.MouseEnter("music", "plist");
        }

        private void PlayList_MouseEnter(object sender, EventArgs e)
        {
            // The hover image is skipped while playListShown is true.
            if (!playListShown)
                PlayList.Image = _skin.MouseEnter("music", "plist");
        }

        private void ku_Pic_MouseEnter(object sender, EventArgs e)
        {
            // Also attaches a new tooltip on every hover.
            ku_Pic.Image = _skin.MouseEnter("music", "home");
            ToolTip ttip = new ToolTip();
            ttip.SetToolTip(ku_Pic, "打开媒体音乐库");
        }

        private void M_Setting_MouseEnter(object sender, EventArgs e)
        {
            // Also attaches a new tooltip on every hover.
            M_Setting.Image = _skin.MouseEnter("music", "list");
            ToolTip ttip = new ToolTip();
            ttip.SetToolTip(M_Setting, "打开播放列表");
        }

        private void SoundMove_MouseEnter(object sender, EventArgs e)
        {
            // Each of these handlers swaps in the "music" skin hover image under its own key.
            SoundMove.Image = _skin.MouseEnter("music", "sound");
        }

      

        private void Mpause_MouseEnter(object sender, EventArgs e)
        {
            Mpause.Image = _skin.MouseEnter("music", "mpause");
        }

        private void MSound_MouseEnter(object sender, EventArgs e)
        {
            MSound.Image = _skin.MouseEnter("music", "msound");
        }

        private void Mprove_MouseEnter(object sender, EventArgs e)
        {
            Mprove.Image = _skin.MouseEnter("music", "mprove");
        }

    }
       
    }
