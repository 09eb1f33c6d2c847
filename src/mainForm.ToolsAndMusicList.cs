/*
 * Part of the main browser form: it brings the running window forward when a second instance
 * starts, empties the favorites menu after a change, wires tool buttons to fixed addresses or a
 * screenshot, and keeps the music list, the musiclist table and the player's playlist in step.
 * Loading in bh order makes list row i, playlist item i and mID[i] the same song, which the delete
 * handler relies on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace aIE_II
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Ends with a backslash, so a file name can be appended directly.
        /// </summary>
        public string path = Application.StartupPath + "\\SettingInfo\\";
        public bool mainIE = false;                 // 是否需要设为默认浏览器
        private bool tabMouseEnterOrLeave = false;  // 鼠标是否在标签栏上

        /// <summary>
        /// 第二个实例启动时，把已运行的窗口显示到前面
        /// </summary>
        private void OnProgramStarted(object state, bool timedOut)
        {
            // The (state, timedOut) signature fits a wait callback, which can run off the UI
            // thread, so the work is queued onto the form's thread with BeginInvoke.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                // Only a minimized window is set back to Normal; a maximized one keeps its state.
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                this.Show();
                this.Activate();
            }));
        }

        /// <summary>
        /// 收藏变化后，收藏菜单下次打开时重新读取
        /// </summary>
        public void favoritesChanged()
        {
            favoriteRight.Items.Clear();
        }

        #region 工具按钮
        private void _toolsClick()
        {
            // Anonymous handlers cannot be detached, so calling _toolsClick twice would open each
            // tool twice per click.
            T_ip.Click += delegate { openTool("http://www.ip-lookup.example/"); };
            T_ws.Click += delegate { openTool("http://www.speed-test.example/"); };
            T_mail.Click += delegate { openTool("http://mail.mail-portal.example/"); };
            T_fy.Click += delegate { openTool("http://www.translate-site.example/"); };
            T_cut.Click += new EventHandler(T_cut_Click);
        }

        private void openTool(string url)
        {
            // Neither control is hidden unless both exist.
            if (lgPic != null && best_Url != null)
            {
                lgPic.Visible = false;
                best_Url.Visible = false;
            }
            this.imageComboBox1.Text = url;
            viewPage();
            // Written again after viewPage so the box ends up showing this url, whatever viewPage
            // put there.
            this.imageComboBox1.Text = url;
            // Needs a selected tab; with none, SelectedTab is null and this line throws.
            tabControl1.SelectedTab.ImageIndex = 0;
            nowUrlTitle.Text = url + firsttext;
        }

        /// <summary>
        /// 截屏，图片放到剪贴板
        /// </summary>
        private void T_cut_Click(object sender, EventArgs e)
        {
            // Only the primary screen is captured; other monitors are left out.
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Bitmap bmp = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            Clipboard.SetImage(bmp);
        }
        #endregion

        /// <summary>
        /// 第一次打开列表时，把保存的歌曲按编号装入播放器，再刷新列表，使列表第 i 行就是播放列表第 i 首
        /// </summary>
        private void get_Music()
        {
            _axMusic.currentPlaylist.clear();
            // Each info value is split on '|' and only the first part is used as the media
            // address, so a value like a.mp3|x plays a.mp3; inserting at count appends, keeping bh
            // order.
            foreach (DataRow row in dbpv.GetDS("select info from musiclist order by bh", "musicinfo").Tables[0].Rows)
            {
                _axMusic.currentPlaylist.insertItem(_axMusic.currentPlaylist.count, _axMusic.newMedia(row[0].ToString().Split('|')[0]));
            }
            getMusic();
        }

        #region 音乐列表右键菜单
        /// <summary>
        /// 浏览器将要打开的 mp3、wma 链接加入播放列表
        /// </summary>
        private void checkUrl(string url)
        {
            dgvMusic_Add(new string[] { url });
        }

        private void PlayItem_Click(object sender, EventArgs e)
        {
            MPlay_Click(sender, e);
        }

        private void ProveItem_Click(object sender, EventArgs e)
        {
            Mprove_Click(sender, e);
        }

        private void NextItem_Click(object sender, EventArgs e)
        {
            MNext_Click(sender, e);
        }

        private void AddItem_Click(object sender, EventArgs e)
        {
            add();
        }

        private void DelSelectItem_Click(object sender, EventArgs e)
        {
            // Uses the focused row, not the selection, so one song is removed even when several
            // rows are selected.
            if (listView1.FocusedItem == null)
            {
                return;
            }
            int index = listView1.FocusedItem.Index;
            dbpv.SetExecuteNonQuery("delete from musiclist where id=@id", new SqlParameter[] { new SqlParameter("@id", mID[index]) });
            // The playlist may hold fewer items than the list has rows; then only the database row
            // is removed.
            if (index < _axMusic.currentPlaylist.count)
            {
                _axMusic.currentPlaylist.removeItem(_axMusic.currentPlaylist[index]);
            }
            getMusic();
        }

        private void ClearItem_Click(object sender, EventArgs e)
        {
            dbpv.SetExecuteNonQuery("delete from musiclist");
            _axMusic.currentPlaylist.clear();
            getMusic();
        }
        #endregion
    }
}
