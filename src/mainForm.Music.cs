/*
 * Runs the form's music panel: skinned buttons, a playlist stored in the musiclist table and
 * played through the embedded Windows Media Player control, a volume slider, a progress bar and a
 * small web browser for music and audiobook pages. Music_Click and MusicMouseLeave attach the
 * event handlers, so the handlers below fire only after those two calls. Tracks are added by
 * dialog or drag and drop: each is written as a "path|author|title|duration" row, the list view is
 * rebuilt from the table by getMusic, and the file is appended to the player's playlist. The list
 * view rows, musicName and mID share one index order, which play, search and metadata updates rely
 * on. The flags openList, playListShown, musicListShown, audioBookShown and playNow are shared
 * across the handlers and decide what the search box, play and settings buttons do.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Reflection;
using System.Threading;
using WMPLib;
using AxWMPLib;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace aIE_II
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        #region 音乐
        #region 平滑处理点击时间
        private void MNext_MouseEnter(object sender, System.EventArgs e)
        {
            // Hovering over a button swaps in the skin's hover image for that button; the matching
            // MouseLeave handler below restores the normal one.
            this.MNext.Image = _skin.MouseEnter("music","mnext");
        }

        private void MPlay_MouseEnter(object sender, System.EventArgs e)
        {
            this.MPlay.Image = _skin.MouseEnter("music", "mplay");
        }

        /// <summary>
        /// Attaches the mouse-leave handlers. Each call adds another subscription, so calling it
        /// twice would run every handler twice.
        /// </summary>
        private void MusicMouseLeave()
        {
            this.Mprove.MouseLeave += new System.EventHandler(this.Mprove_MouseLeave);
            this.MPlay.MouseLeave += new System.EventHandler(this.MPlay_MouseLeave);
            this.MNext.MouseLeave += new System.EventHandler(this.MNext_MouseLeave);
            this.MSound.MouseLeave += new System.EventHandler(this.MSound_MouseLeave);
            this.Mpause.MouseLeave += new System.EventHandler(Mpause_MouseLeave);

            this.SoundMove.MouseLeave += new System.EventHandler(SoundMove_MouseLeave);
            this.M_Setting.MouseLeave += new System.EventHandler(M_Setting_MouseLeave);
            this.ku_Pic.MouseLeave += new System.EventHandler(this.ku_Pic_MouseLeave);
            this.AudioBook.MouseLeave += new System.EventHandler(AudioBook_MouseLeave);
            this.MusicList.MouseLeave += new System.EventHandler(MusicList_MouseLeave);
            this.PlayList.MouseLeave += new System.EventHandler(PlayList_MouseLeave);


        }

        private void PlayList_MouseLeave(object sender, System.EventArgs e)
        {
            // The three section tabs keep their highlighted image while their section is shown, so
            // leaving the tab only resets it when that section is not active.
            if (!playListShown)
            {
                this.PlayList.Image = _skin.MouseLeave("music", "plist");
            }
        }

        private void MusicList_MouseLeave(object sender, System.EventArgs e)
        {
            if (!musicListShown)
            {
                this.MusicList.Image = _skin.MouseLeave("music", "plist");
            }
        }

        private void AudioBook_MouseLeave(object sender, System.EventArgs e)
        {
            if (!audioBookShown)
            {
                this.AudioBook.Image = _skin.MouseLeave("music", "plist");
            }
        }

        private void ku_Pic_MouseLeave(object sender, System.EventArgs e)
        {
            this.ku_Pic.Image = _skin.MouseLeave("music", "home");
        }

        private void M_Setting_MouseLeave(object sender, System.EventArgs e)
        {
            this.M_Setting.Image = _skin.MouseLeave("music", "list");
        }

        private void SoundMove_MouseLeave(object sender, System.EventArgs e)
        {
            this.SoundMove.Image = _skin.MouseLeave("music", "sound");
        }

        private void Mpause_MouseLeave(object sender, System.EventArgs e)
        {
            this.Mpause.Image = _skin.MouseLeave("music", "mpause");
        }

        private void MSound_MouseLeave(object sender, System.EventArgs e)
        {
            this.MSound.Image = _skin.MouseLeave("music", "msound");
        }

        private void MNext_MouseLeave(object sender, System.EventArgs e)
        {
            this.MNext.Image = _skin.MouseLeave("music", "mnext");
        }

        private void MPlay_MouseLeave(object sender, System.EventArgs e)
        {
            this.MPlay.Image = _skin.MouseLeave("music", "mplay");
        }

        private void Mprove_MouseLeave(object sender, System.EventArgs e)
        {
            this.Mprove.Image = _skin.MouseLeave("music", "mprove");
        }
        #endregion

        /// <summary>
        /// Attaches the click, drag, timer, owner-draw and search handlers for the music panel.
        /// Like MusicMouseLeave, it adds new subscriptions on every call.
        /// </summary>
        private void Music_Click()
        {
            this.Mprove.Click += new System.EventHandler(this.Mprove_Click);
            this.MPlay.Click += new System.EventHandler(this.MPlay_Click);
            this.MNext.Click += new System.EventHandler(this.MNext_Click);
            this.MSound.Click += new System.EventHandler(this.MSound_Click);
            this.Mpause.Click += new System.EventHandler(Mpause_Click);
            this.MNoSound.Click += new System.EventHandler(MNoSound_Click);



            this.SoundMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SoundMove_MouseDown);
            this.SoundMove.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SoundMove_MouseUp);
            this.SoundMove.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SoundMove_MouseMove);

            this.MusicTime.Tick += new EventHandler(MusicTime_Tick);

            this.PlayList.Click += new System.EventHandler(this.PlayList_Click);
            this.AudioBook.Click += new System.EventHandler(this.AudioBook_Click);
            this.MusicList.Click += new System.EventHandler(this.MusicList_Click);
            this.M_Setting.Click += new System.EventHandler(this.M_Setting_Click);
            this.ku_Pic.Click += new EventHandler(ku_Pic_Click);
            this.Sound.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Sound_MouseDown);
            this.MusicTitle.Tick += new System.EventHandler(this.MusicTitle_Tick);
            this.MusicStar.Tick += new System.EventHandler(this.MusicStar_Tick);

            this.listView1.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView1_DrawColumnHeader);
            this.listView1.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView1_DrawItem);
            this.listView1.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView1_DrawSubItem);
            this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView1_DragEnter);
            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);

            this.Msearch.Click += new System.EventHandler(this.Msearch_Click);
            this.MusicSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MusicSearch_KeyPress);
            this.MusicSearch.Click += new EventHandler(MusicSearch_Click);

        }

        /// <summary>
        /// Clicking the search box selects its text and stops the title/author rotation so the text
        /// is not overwritten while typing. seachInfo records that the box has been used.
        /// </summary>
        private void MusicSearch_Click(object sender, EventArgs e)
        {
            this.MusicSearch.SelectAll();
            this.MusicTitle.Stop();
            this.MusicStar.Stop();
            seachInfo = true;

        }

        /// <summary>
        /// MusicStar and MusicTitle run as a pair. Each one writes the current track's author or
        /// title into the search box, starts the other timer at 2000 ms and stops itself, so the
        /// box alternates between the two every two seconds.
        /// </summary>
        private void MusicStar_Tick(object sender, EventArgs e)
        {
            string title;
            title = " " + this._axMusic.currentMedia.getItemInfo("Author");
            this.MusicSearch.Text = title;
            this.MusicTitle.Interval = 2000;
            this.MusicTitle.Start();
            this.MusicStar.Stop();
        }

        private void MusicTitle_Tick(object sender, EventArgs e)
        {
            string title;
            title = " " + this._axMusic.currentMedia.getItemInfo("Title");
            this.MusicSearch.Text = title;
            this.MusicStar.Interval = 2000;
            this.MusicStar.Start();
            this.MusicTitle.Stop();
        }

        /// <summary>
        /// Clicking the volume track moves the knob and the filled bar to the click's x position.
        /// </summary>
        private void Sound_MouseDown(object sender, MouseEventArgs e)
        {
            LinePic.Width = e.X;
            SoundMove.Left = e.X;
        }


        /// <summary>
        /// Pressing Enter with a non-empty search box runs the search that fits the current state.
        /// If the panel is closed, it opens the music page and loads the playlist. If the play list
        /// is shown and has rows, it selects matching songs. If the audiobook section is shown, it
        /// sends the text to the audiobook search in the main browser.
        /// </summary>
        private void MusicSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && this.MusicSearch.Text != "")
            {
                // openList being true means the list panel is closed. Opening it here marks the
                // music section as shown and clears openList, so the next Enter goes to one of the
                // other branches.
                if (openList)  //每次播放音乐,突出显示MusicList
                {
                    listView1.Visible = false;

                    this.MusicWeb("http://www.music-portal.example/search/Default2.aspx");
                    this.MusicList.Image = _skin.MouseEnter("music", "plist");//用了item2背景和前景图像
                    musicListShown = true;

                    this.MListPanel.Visible = true;
                    this.MListPanel.Top = 83;
                    this.MListPanel.BackColor = this.BackColor;
                    openList = false;

                    // Starts the background playlist load; Thread_MusicData does this only once
                    // while loadPlaylist is set.
                    this.Thread_MusicData();
                }
                else if (playListShown && listView1.Items.Count > 0)
                {
                    this.search();
                }
                else if (!musicListShown && audioBookShown)
                {
                    imageComboBox1.Text="http://www.audiobook-site.example/Search.aspx?S="+MusicSearch.Text;
                    viewPage();
                }

                if (playNow)
                {
                    imageComboBox1.Text = "";
                    
                }

            }
        }

        /// <summary>
        /// The search button first opens the list panel if it is closed. Once the panel is open, it
        /// searches inside whichever section is active: the play list, the music web page or the
        /// audiobook site.
        /// </summary>
        private void Msearch_Click(object sender, System.EventArgs e)
        {
            if (openList)  //每次播放音乐,突出显示MusicList
            {
                listView1.Visible = false;
                musicListShown = true;
                this.MusicList.Image = _skin.MouseEnter("music", "plist");
                this.PlayList.Image = _skin.MouseLeave("music", "plist");
                this.AudioBook.Image = _skin.MouseLeave("music", "plist");

                this.MListPanel.Visible = true;
                this.MListPanel.Top = 83;
                this.MListPanel.BackColor = this.BackColor;
                openList = false;

            }
            else
            {
                if (playListShown) //搜索播放中的
                {
                    if (listView1.Items.Count > 0)
                    {
                        // An empty search box does nothing here, because every title contains the
                        // empty string and search would select every row.
                        if (this.MusicSearch.Text != "")
                        {

                            this.search();
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("播放列表为空，是否现在添加？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            this.add();
                        }
                    }

                }
                else if (musicListShown)//搜索网页
                {
                    this.MusicWeb("http://www.music-portal.example/search/Default2.aspx");
                }
                else if (audioBookShown)  //引导
                {
                    // An empty box after the search box has been clicked returns to the audiobook
                    // home page instead of searching for nothing.
                    if (this.MusicSearch.Text == "" && seachInfo)
                    {
                        MusicWeb("http://www.audiobook-site.example/IE/Default.aspx");
                    }
                    else
                    {
                        imageComboBox1.Text = "http://www.audiobook-site.example/Search.aspx?S=" + MusicSearch.Text;

                        // The two start-page controls are hidden only when both exist, so that
                        // viewPage shows the search result page in their place.
                        if (lgPic != null && best_Url != null)
                        {
                            lgPic.Visible = false;
                            best_Url.Visible = false;
                        }
                        viewPage();

                        imageComboBox1.Text = "http://www.audiobook-site.example/Search.aspx?S=" + MusicSearch.Text;
                    }

                }
            }
        }
        //歌曲搜索
        private void search()
        {

            // Clears the current selection first, then marks every row whose "author|title" entry
            // in musicName contains the trimmed search text. MultiSelect is turned on so several
            // matches can stay selected at once; the last match ends up focused. Example: the text
            // "love" selects every row whose author or title contains "love". Matching is
            // case-sensitive because string.Contains is ordinal.
            listView1.Select();
            listView1.Items[listView1.FocusedItem.Index].Selected = false;
            int listItem = this.listView1.Items.Count;
            if (listItem > 0)
            {
                // Indexing musicName by list row works because getMusic fills musicName and the
                // list view in the same loop.
                for (int i = 0; i < listItem; i++)
                {
                    if (musicName[i].ToString().Contains(MusicSearch.Text.Trim()))
                    {
                        this.listView1.MultiSelect = true;
                        this.listView1.Items[i].Selected = true;
                        this.listView1.Items[i].Focused = true;
                    }
                }
            }

        }
        //添加音乐
        private void add()
        {

            // Opens the file dialog in the application's folder, limited to mp3 and wma files, and
            // passes the chosen files to dgvMusic_Add. Cancelling the dialog adds nothing.
            this.openAddmusic.InitialDirectory = System.Windows.Forms.Application.StartupPath; //指定默认查找目录
            this.openAddmusic.Filter = "音乐文件|*.mp3;*.wma";
            this.openAddmusic.RestoreDirectory = true;


            if (this.openAddmusic.ShowDialog() == DialogResult.OK)
            {

                string[] fileName = this.openAddmusic.FileNames;
                if (fileName.Length > 0)
                {
                    this.dgvMusic_Add(fileName);
                }
            }


        }

        private void listView1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Files dragged over the list are copied in; they are added once, on the drop.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Each dropped file with an mp3 or wma extension is stored as a new playlist row and
        /// appended to the player. Other files only change the drop effect.
        /// </summary>
        private void listView1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                string[] fileds = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string sFile in fileds)
                {

                    // When the path contains no double slash, LastIndexOf returns -1 and the +1
                    // makes the start 0, so the whole path is kept.
                    string mType = sFile.Substring(sFile.LastIndexOf(@"//") + 1);
                    // The extension runs from the last dot and is lower-cased, so "Song.MP3" gives
                    // ".mp3". Math.Max keeps the start at 0 when there is no dot.
                    string fileName = mType.Substring(Math.Max(0, mType.LastIndexOf("."))).ToLower();
                    if (fileName == ".mp3" || fileName == ".wma") //音乐文件
                    {
                        // A separate player object reads the file's tags and duration so that
                        // _axMusic's own playlist is not touched.
                        WindowsMediaPlayer axMusic = new WindowsMediaPlayerClass();
                        IWMPMedia nMusic = axMusic.newMedia(sFile);

                        string author = nMusic.getItemInfo("Author");
                        string title = nMusic.getItemInfo("Title");
                        string time = nMusic.durationString;
                        string info = sFile + "|" + author + "|" + title + "|" + time;


                        // The new row's bh is one more than the bh of the row with the highest id;
                        // an empty table gives bh 1. Example: a last row with bh 7 gives the new
                        // row bh 8. getMusic orders the list by bh.
                        string sqlstr = "select top 1 bh from musiclist order by id desc";
                        DataSet ddt = dbpv.GetDS(sqlstr, "bh");
                        int bh = 0;
                        if (ddt.Tables[0].Rows.Count > 0)
                        {
                            bh = Convert.ToInt32(ddt.Tables["bh"].Rows[0][0].ToString());
                        }
                        bh++;
                        // Single quotes in the info text are doubled so that they stay inside the
                        // SQL string literal.
                        string nss = "insert into [musiclist](info,bh) values('" + info.Replace("'", "''") + "'," + bh + ")";
                        if (dbpv.SetExecuteNonQuery(nss))
                        {
                            // The list view is rebuilt only when the insert succeeds, and the file
                            // is then added at the end of the player's playlist so that the two
                            // stay in the same order.
                            getMusic();
                            _axMusic.currentPlaylist.insertItem(_axMusic.currentPlaylist.count, _axMusic.newMedia(sFile));//播放放用
                        }

                    }
                    else
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                }

            }
        }

        /// <summary>
        /// Stores the files as table rows (which also rebuilds the list view) and then appends each
        /// one to the end of the player's playlist; insertItem at index count means append. Any
        /// exception is shown in a message box, and files that come after the failing one are not
        /// added.
        /// </summary>
        public void dgvMusic_Add(string[] fileName)
        {
            try
            {
                string[] allFileName = fileName;

                this.saveMusTOXml(allFileName);

                for (int i = 0; i < allFileName.Length; i++)
                {
                    this._axMusic.currentPlaylist.insertItem(this._axMusic.currentPlaylist.count, this._axMusic.newMedia(allFileName[i].ToString()));
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// For each file it reads the author, title and duration through a separate player object
        /// and inserts a "path|author|title|duration" row. bh is numbered as in the drag-drop
        /// handler, one more than that of the row with the highest id. The list view is rebuilt
        /// once after all inserts, not once per file.
        /// </summary>
        public void saveMusTOXml(string[] fileName)
        {
            for (int j = 0; j < fileName.Length; j++)
            {

                string author = "";
                string title = "";
                string time = "";
                WindowsMediaPlayer axMusic = new WindowsMediaPlayerClass();
                IWMPMedia nMusic = axMusic.newMedia(fileName[j].ToString());

                author = nMusic.getItemInfo("Author");
                title = nMusic.getItemInfo("Title");
                time = nMusic.durationString;
                string info = fileName[j].ToString() + "|" + author + "|" + title + "|" + time;

                string sqlstr = "select top 1 bh from musiclist order by id desc";
                DataSet ddt = dbpv.GetDS(sqlstr, "bh");
                int bh = 0;
                if (ddt.Tables[0].Rows.Count > 0)
                {
                    bh = Convert.ToInt32(ddt.Tables["bh"].Rows[0][0].ToString());
                }
                bh++;
                string nss = "insert into [musiclist](info,bh) values('" + info.Replace("'", "''") + "'," + bh + ")";
                dbpv.SetExecuteNonQuery(nss);
            }
            listView1.Items.Clear();  //清空列表
            this.getMusic();


        }

        /// <summary>
        /// Rebuilds the list view, musicName and mID from the musiclist table in bh order. All
        /// three are cleared first, so afterwards they hold one entry per row at the same index.
        /// </summary>
        public void getMusic()
        {

            DataSet recordset = new DataSet();
            string asql = "select * from musiclist order by bh";
            dbpv.SetSqlDataReader(asql);
            recordset = dbpv.GetDS(asql, "musicinfo");
            musicName.Clear();
            listView1.Items.Clear();//情况播放列表
            mID.Clear();
            if (recordset.Tables.Count > 0)
            {

                int listItem = recordset.Tables[0].Rows.Count;
                if (listItem > 0)
                {
                    for (int i = 0; i < listItem; i++)
                    {
                        DataRow tr = recordset.Tables[0].Rows[i];
                        string s1 = tr[1].ToString();

                        // Column 1 of each row holds the "path|author|title|duration" text; fields
                        // 1 to 3 become the title, author and time columns, and the path is not
                        // shown.
                        string[] information = s1.Split('|');
                        string filePath = information[0].ToString();
                        string author = information[1].ToString();
                        string title = information[2].ToString();
                        string time = information[3].ToString();

                        lv = new ListViewItem();//实例化新的listitem行
                        lv.SubItems.Clear(); //再次添加前先实现listView1.Clear();

                        // The first column shows a 1-based row number, so the row at index 0 is
                        // shown as 1.
                        lv.SubItems[0].Text = Convert.ToString(i + 1);  //编号
                        lv.SubItems.Add(title); //主题
                        lv.SubItems.Add(author); //歌手
                        lv.SubItems.Add(time); //时间

                        this.musicName.Add(author + "|" + title);

                        // Even-indexed rows get a light grey first cell and odd rows a white one,
                        // giving the list alternating row shading.
                        if ((i % 2) == 0)
                        {
                            lv.SubItems[0].BackColor = Color.FromArgb(242, 242, 242);

                        }
                        else
                        {
                            lv.SubItems[0].BackColor = Color.FromArgb(255, 255, 255);
                        }
                        listView1.Items.Add(lv);
                        // The first row is selected and focused after each add, so once the list
                        // is loaded the focus is on row 0 and play starts from the first song.
                        listView1.Items[0].Selected = true;
                        listView1.Items[0].Focused = true;
                        // Column 0 is kept in mID at the row's index; updateMusicInfo uses it as
                        // the id in its where clause.
                        mID.Add(recordset.Tables[0].Rows[i][0]);

                    }
                }
            }

        }

        private void listView1_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
        {

            // Rows and cells use the default drawing; only the column header is custom-drawn.
            e.DrawDefault = true;
        }

        private void listView1_DrawItem(object sender, System.Windows.Forms.DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;


        }

        private void listView1_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
        {
            // Each column header is drawn as the header resource image stretched to the header
            // bounds, with the default text drawn over it.
            e.Graphics.DrawImage(aIE_II.Properties.Resources.M_L_Head, e.Bounds);//绘制listview title背景
            e.DrawText();

        }

        /// <summary>
        /// Navigates the main browser to the music portal home page and sets the tab icon and the
        /// address title. The start-page controls are hidden only when both exist.
        /// </summary>
        private void ku_Pic_Click(object sender, EventArgs e)
        {
            string url = "http://www.music-portal.example/home/musicDefault.aspx";

            if (lgPic != null && best_Url != null)
            {
                lgPic.Visible = false;
                best_Url.Visible = false;
            }

            this.imageComboBox1.Text = url;
            viewPage();

            this.imageComboBox1.Text = url;
            tabControl1.SelectedTab.ImageIndex = 0;
            nowUrlTitle.Text = url + firsttext;
            imageComboBox1.Text = url;

            

        }

        /// <summary>
        /// Toggles the list panel. While it is closed (openList true), opening it shows the last
        /// active section, or the play list if no web section is active. Clicking again only hides
        /// the panel and sets openList back.
        /// </summary>
        private void M_Setting_Click(object sender, System.EventArgs e)
        {
            if (openList)
            {
                if (musicListShown)
                {
                    this.MusicList.Image = _skin.MouseEnter("music", "plist");
                    listView1.Visible = false;
                    MusicWeb("http://www.music-portal.example/search/Default2.aspx");

                }
                else if (audioBookShown)
                {
                    this.AudioBook.Image = _skin.MouseEnter("music", "plist");
                    listView1.Visible = false;
                    this.MusicWeb("http://www.audiobook-site.example/IE/Default.aspx");

                }
                else
                {
                    playListShown = true;
                    this.PlayList.Image = _skin.MouseEnter("music", "plist");
                }
                MListPanel.Top = 83;
                this.MListPanel.BackColor = this.BackColor;
                this.Thread_MusicData();
                this.MListPanel.Visible = true;
                openList = false;        //改成手动关闭 
            }
            else
            {
                this.MListPanel.Visible = false;
                openList = true;
            }
        }

        /// <summary>
        /// The three section tabs are exclusive: each click highlights its own tab, resets the
        /// other two and sets exactly one of the three shown flags.
        /// </summary>
        private void MusicList_Click(object sender, System.EventArgs e)
        {
            this.MusicList.Image = _skin.MouseEnter("music", "plist");
            this.AudioBook.Image = _skin.MouseLeave("music","plist");
            this.PlayList.Image = _skin.MouseLeave("music", "plist");


            musicListShown = true; playListShown = false; audioBookShown = false;
            this.listView1.Visible = false;
            this.MusicWeb("http://www.music-portal.example/search/Default2.aspx");

        }

        private void AudioBook_Click(object sender, EventArgs e)
        {
            this.AudioBook.Image = _skin.MouseEnter("music", "plist");
            this.MusicList.Image = _skin.MouseLeave("music", "plist");
            this.PlayList.Image = _skin.MouseLeave("music", "plist");

            musicListShown = false; playListShown = false; audioBookShown = true;
            this.listView1.Visible = false;
            this.MusicWeb("http://www.audiobook-site.example/IE/Default.aspx");

        }

        private void PlayList_Click(object sender, EventArgs e)
        {
            this.PlayList.Image = _skin.MouseEnter("music", "plist");
            this.MusicList.Image = _skin.MouseLeave("music", "plist");
            this.AudioBook.Image = _skin.MouseLeave("music", "plist");

            musicListShown = false; playListShown = true; audioBookShown = false;
            // The browser exists only after MusicWeb has run once, hence the null check before
            // hiding it to reveal the list view.
            if (mWeb != null)
            {
                mWeb.Visible = false;
            }
            listView1.Visible = true;

        }



        #region 浏览器部分

        /// <summary>
        /// Creates the panel's browser on first use and attaches its handlers only then, so they
        /// are never added twice. It fills McontentPanel with a 1-pixel inset on every side, hides
        /// scroll bars and navigates to the URL.
        /// </summary>
        private void MusicWeb(string url)
        {
            if (mWeb == null)
            {
                mWeb = new WebBrowser();
                this.mWeb.NewWindow += new System.ComponentModel.CancelEventHandler(this.mWeb_NewWindow);
                this.mWeb.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.mWeb_DocumentCompleted);
            }
            this.mWeb.Visible = true;//防止跳转时闪动
            this.mWeb.Top = 1; this.mWeb.Left = 1;
            this.mWeb.Width = this.McontentPanel.Width - 2; this.mWeb.Height = this.McontentPanel.Height - 2;
            this.mWeb.ScrollBarsEnabled = false;//将右侧的滚动条隐藏
            this.mWeb.Navigate(url);
            this.McontentPanel.Controls.Add(mWeb);
        }
        private void mWeb_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            System.Windows.Forms.WebBrowser browser = (System.Windows.Forms.WebBrowser)sender;
            // Setting ObjectForScripting to the form lets scripts in the loaded page call the
            // form's public members through window.external.
            browser.ObjectForScripting = this;
        }
        /// <summary>
        /// New-window requests from the panel's page are cancelled and opened in the main browser
        /// instead. The browser's status text at that moment is used as the address.
        /// </summary>
        private void mWeb_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;

            if (lgPic != null && best_Url != null)
            {
                lgPic.Visible = false;
                best_Url.Visible = false;
            }
            this.imageComboBox1.Text = this.mWeb.StatusText;
            viewPage();
    
            this.imageComboBox1.Text = this.mWeb.StatusText;

        }

        #endregion
        #endregion


        /// <summary>
        /// Each MusicTime tick widens the progress bar by one pixel. musicTimeLine also resets the
        /// tick interval so that the bar fills its track over the song's length.
        /// </summary>
        private void MusicTime_Tick(object sender, EventArgs e)
        {
            this.musicTimeLine();
        }

        /// <summary>
        /// While dragging with the left button, the knob follows the mouse by the offset from where
        /// it was grabbed (soundXY). Its Left position in pixels is used directly as the player
        /// volume; for example, Left 40 gives volume 40. The knob moves only while it lies fully
        /// inside the track.
        /// </summary>
        private void SoundMove_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

                if ((SoundMove.Left >= 0) && ((SoundMove.Left + SoundMove.Width) <= Sound.Width))
                {
                    this.SoundMove.Left = this.SoundMove.Left + (e.X - this.soundXY.X);

                    _axMusic.settings.volume = SoundMove.Left;
                    this.soundLine(SoundMove.Left);
                }
                else
                {
                    if (this.SoundMove.Left < 0)
                    {
                        return;
                    }
                    else if (SoundMove.Left + SoundMove.Width > Sound.Width)
                    {
                        return;
                    }
                    else
                    {
                        if (SoundMove.Left < (Sound.Width / 2))
                        {
                            SoundMove.Left = 1;
                        }
                        else
                        {
                            SoundMove.Left = Sound.Width - SoundMove.Width - 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the filled volume bar on first use and sets its width to the given length, so
        /// the bar always reaches the knob's left edge.
        /// </summary>
        private void soundLine(int length)
        {
            if (LinePic == null)
            {
                LinePic = new System.Windows.Forms.PictureBox();
                LinePic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LinePic_MouseDown);
            }
            LinePic.Left = 0; LinePic.Top = 0;
            LinePic.Image = aIE_II.Properties.Resources.Volume1;
            LinePic.Width = length;
            Sound.Controls.Add(LinePic);
        }

        private void LinePic_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SoundMove.Left = e.X;
            LinePic.Width = e.X;
        }
        /// <summary>
        /// Releasing the knob restores its normal image. If it ended up on or past either end of
        /// the track, it is snapped 1 pixel inside the nearer end, judged by which half of the
        /// track it is in.
        /// </summary>
        private void SoundMove_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button ==MouseButtons.Left)
            {
                soundXY = new Point(e.X, e.Y);
                this.SoundMove.Image = _skin.MouseEnter("music", "sound"); //鼠标假如移动块内离开后保持点击时的样式

                if (this.SoundMove.Left <= 0 || (this.SoundMove.Left + this.SoundMove.Width) >= Sound.Width)
                {
                    if (this.SoundMove.Left < Sound.Width / 2)
                    {
                        this.SoundMove.Left = 1;
                    }
                    else
                    {
                        this.SoundMove.Left = Sound.Width - this.SoundMove.Width - 1;
                    }

                }
            }
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SoundMove_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the grab point inside the knob; SoundMove_MouseMove measures the drag
                // from it.
                soundXY = new Point(e.X, e.Y);
                this.SoundMove.Image = _skin.MouseClick("music", "sound"); //鼠标点击样式
            }
        }

        /// <summary>
        /// Unmuting sets the volume to the knob's centre. Example: Left 40 and Width 10 give volume
        /// 45.
        /// </summary>
        private void MNoSound_Click(object sender, System.EventArgs e)
        {
            this.MSound.Visible = true;
            this.MNoSound.Visible = false;
            this._axMusic.settings.volume = this.SoundMove.Left + this.SoundMove.Width / 2;
        }

        /// <summary>
        /// Pausing swaps the pause button back to play, stops both the position timer and the
        /// progress bar timer, and clears playNow.
        /// </summary>
        private void Mpause_Click(object sender, System.EventArgs e)
        {

            this.MPlay.Visible = true;
            this.Mpause.Visible = false;

            this.musicTimer.Stop();//暂停使用计时器的显示播放时间
            this.MusicTime.Stop();//时间条播暂停

            this._axMusic.Ctlcontrols.pause();

            playNow = false;
        }

        /// <summary>
        /// Muting places the mute button exactly over the sound button and sets the volume to 0.
        /// The knob is left where it is, so MNoSound_Click can restore the volume from its
        /// position.
        /// </summary>
        private void MSound_Click(object sender, System.EventArgs e)
        {
            MNoSound.Left = this.MSound.Left; this.MNoSound.Top = this.MSound.Top;
            this.MNoSound.Visible = true;
            this.MNoSound.Image = _skin.MouseClick("music", "msound");
            this.MSound.Visible = false;
            this._axMusic.settings.volume = 0;

        }

        /// <summary>
        /// Moves the list focus one row down, wrapping to the first row after the last, and then
        /// tells the player to go to its next item. Example: with 5 rows and row 4 focused,
        /// songIndex 5 is not below 5, so row 0 is chosen. The progress bar is reset to empty
        /// first.
        /// </summary>
        private void MNext_Click(object sender, System.EventArgs e)
        {
            this.MNext.Image = _skin.MouseClick("music", "mnext");

            if (timeLine != null)
            {
                this.timeLine.Width = 0;
            }
            if (listView1.Items.Count > 0)
            {
                listView1.Select();
                songIndex = listView1.FocusedItem.Index + 1;
                int listItem = this.listView1.Items.Count;
                if (songIndex < listItem)
                {
                    this.listView1.Items[songIndex].Selected = true;
                    this.listView1.Items[songIndex].Focused = true;
                }
                else
                {
                    this.listView1.Items[0].Selected = true;
                    this.listView1.Items[0].Focused = true;
                }

                this._axMusic.Ctlcontrols.next();
            }

        }



        /// <summary>
        /// While the list panel is closed, the first click only opens it on the play list and
        /// returns without playing. Later clicks play the focused row, or offer to add files when
        /// the list is empty.
        /// </summary>
        private void MPlay_Click(object sender, System.EventArgs e)
        {
            this.MPlay.Image = _skin.MouseClick("music", "mplay");
            if (openList)  //每次播放音乐,突出显示playList
            {
                this.Thread_MusicData();
                this.MListPanel.BackColor = this.BackColor;
                this.MListPanel.Visible = true;
                this.playListShown = true; this.musicListShown = false; this.audioBookShown = false;//已经播放了就是playList
                this.PlayList.Image = _skin.MouseEnter("music", "plist");
                this.MusicList.Image = _skin.MouseLeave("music", "plist");
                this.AudioBook.Image = _skin.MouseLeave("music", "plist");

                openList = false;        //改成手动关闭
                return;
            }

            if (listView1.Items.Count > 0)
            {
                // The focused row index is used as the index into the player's playlist, which
                // relies on the list view and the playlist being in the same order.
                int Ssr = listView1.FocusedItem.Index;

                // Play starts only while playValue is set; otherwise the click changes nothing.
                if (playValue)
                {
                    try
                    {
                        this.Mpause.Left = MPlay.Left; this.Mpause.Top = this.MPlay.Top;
                        this.Mpause.Visible = true;
                        this.MPlay.Visible = false;

                        if (timeLine != null)
                        {
                            this.timeLine.Width = 0;
                        }

                        IWMPMedia kpl = _axMusic.currentPlaylist[Ssr];
                        this._axMusic.Ctlcontrols.playItem(kpl);


                        // musicTimer drives the position label; MusicTime, the progress bar timer,
                        // is started later from musicTimer_Tick.
                        this.musicTimer.Start();//使用计时器时方便控制时间间隔和开始与停止
                        playNow = true;

                    }
                    catch
                    {
                        // Any failure while starting playback offers to restart the application.
                        if (MessageBox.Show("未知错误，是否重新启动?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Application.Restart();
                        }
                    }

                }
            }
            else
            {
                if (MessageBox.Show("播放列表为空，是否现在添加？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    this.add();
                }
            }
        }

        #region 音乐插件

        /// <summary>
        /// Sizes the progress bar's tick rate to the song. The step is the duration in whole
        /// seconds divided by the track width in pixels, so one pixel is added per step. Example:
        /// 240 seconds over a 120-pixel track gives a step of 2 and a 2000 ms interval. When the
        /// song is shorter than the track is wide, the step is 0 and the interval falls back to
        /// 1000 ms.
        /// </summary>
        private void musicTimeLine()
        {
            int k;
            k = (int)_axMusic.currentMedia.duration;
            string L = _axMusic.currentMedia.durationString;
            if (timeLine == null)
            {
                timeLine = new System.Windows.Forms.PictureBox();
                // A newly created bar starts 5 pixels wide; MNext_Click, Mprove_Click and
                // MPlay_Click set the width back to 0 when a new song starts.
                timeLine.Width = 5;
            }
            timeLine.Left = 1; timeLine.Top = 2; timeLine.Height = 1;
            timeLine.Image = aIE_II.Properties.Resources.TimeLine;
            int MusicLength = MusicTimeLine.Width;
            float step = (float)k / MusicLength;
            this.musicStep = (int)step; //播放进度条
            if (musicStep != 0)  //时间加载到路径中变成0
            {
                MusicTime.Interval = 1000 * musicStep;   //改变MusicTime的时间间隔
            }
            else
            {
                MusicTime.Interval = 1000;
            }
            timeLine.Width += 1;
            MusicTimeLine.Controls.Add(timeLine);
        }

        /// <summary>
        /// Runs every second. While timers is set, it shows the player's current position;
        /// otherwise it shows the song's total length.
        /// </summary>
        private void musicTimer_Tick(object sender, System.EventArgs e)
        {
            lbl_now_position.Text = "00:00";
            musicTimer.Interval = 1000;

            if (timers)
            {
                this.lbl_now_position.Text = _axMusic.Ctlcontrols.currentPositionString;
                // The moment the position reads "00:01" is taken as the start of a song. That
                // starts the progress bar and the title/author rotation and refreshes the stored
                // tags.
                if (_axMusic.Ctlcontrols.currentPositionString == "00:01")
                {
                    // 进度开始
                    MusicTime.Start();//进度条的进度控件
                    this.MusicStar.Start();

                    updateMusicInfo();
                }
            }
            else
            {
                lbl_now_position.Text = _axMusic.currentMedia.durationString;
            }
            string title;
            title = " " + _axMusic.currentMedia.getItemInfo("Title");
            if (title.Length > 10)
            {
                title = title.Substring(0, 10) + "...      ";
            }

        }

        /// <summary>
        /// Rewrites the focused row's stored record with the author, title and duration the player
        /// now reports for the current media, keeping the stored file path. The list view cells
        /// change only when the database update succeeds.
        /// </summary>
        private void updateMusicInfo()
        {
            string qu = mID[listView1.FocusedItem.Index].ToString();
            string m_playList = "select  info from musiclist where  id=" + qu;
            DataSet ddd = dbpv.GetDS(m_playList, "url");
            int listItem = ddd.Tables[0].Rows.Count;
            string mm = "";
            if (listItem > 0)
            {
                string url = ddd.Tables[0].Rows[0][0].ToString();

                // The first "|" field of the stored info is the file path, which is kept
                // unchanged.
                mm = url.Split('|')[0].ToString();

                string time = _axMusic.currentMedia.durationString;
                string author = _axMusic.currentMedia.getItemInfo("Author");
                string title = _axMusic.currentMedia.getItemInfo("Title");
                string musicInfo = mm + "|" + author + "|" + title + "|" + time;
                string mp_playList = "update  musiclist set info='" + musicInfo.Replace("'", "''") + "' where id=" + qu;
                if (dbpv.SetExecuteNonQuery(mp_playList))
                {
                    // Sub-items 1, 2 and 3 are the title, author and time columns that getMusic
                    // created.
                    listView1.Items[listView1.FocusedItem.Index].SubItems[2].Text = author;
                    listView1.Items[listView1.FocusedItem.Index].SubItems[1].Text = title;
                    listView1.Items[listView1.FocusedItem.Index].SubItems[3].Text = time;
                }
            }

        }

        /// <summary>
        /// Moves the list focus one row up and tells the player to go to its previous item. An
        /// index of 0 or less selects the first row; for example, with row 0 focused, songIndex -1
        /// selects row 0 again. The progress bar is reset first.
        /// </summary>
        private void Mprove_Click(object sender, System.EventArgs e)
        {
            this.Mprove.Image = _skin.MouseClick("music", "mprove");

            if (timeLine != null)
            {
                this.timeLine.Width = 0;
            }


            if (listView1.Items.Count > 0)
            {
                this.songIndex = this.listView1.FocusedItem.Index - 1;
                if ((this.songIndex > 0) && (this.songIndex < this.listView1.Items.Count))
                {
                    this.listView1.Items[this.songIndex].Focused = true;
                    this.listView1.Items[this.songIndex].Selected = true;
                }
                else
                {
                    this.listView1.Items[0].Focused = true;
                    this.listView1.Items[0].Selected = true;
                }


                this._axMusic.Ctlcontrols.previous();
            }
        }

        /// <summary>
        /// Starts the playlist load only while loadPlaylist is set and clears the flag right after,
        /// so later calls from search, settings or play do nothing.
        /// </summary>
        public void Thread_MusicData()
        {
            if (loadPlaylist)
            {
                this.thread_MusicData = new Thread(Thread_musicdata);
                this.thread_MusicData.Start();
                loadPlaylist = false;
            }
        }

        private void Thread_musicdata()
        {
            // get_Music is queued onto the UI thread with BeginInvoke, because controls may only
            // be changed on the thread that created them.
            MethodInvoker method1 = new MethodInvoker(get_Music);
            this.BeginInvoke(method1);

            // After queueing the call, the worker thread waits 20 ms and then ends by aborting
            // itself.
            Thread.Sleep(20);
            this.thread_MusicData.Abort();
        }
        #endregion
    }
}
