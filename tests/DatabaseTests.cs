/*
 * Checks the form's database-backed lists: the typed-address history, closed pages, common-site
 * slots, tool links, the news ticker and the mac/ip record. Each test seeds or clears tables with
 * Helpers.Sql or the form's SetExecuteNonQuery, starts a form and calls its handlers or public
 * methods. It then reads the tables back with Helpers.Query or the form's GetDS. The last test
 * also counts established connections to the database port before and after its commands.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace aIE_II.Tests
{
    public class DatabaseTests : TestBase
    {
        [Fact]
        public void AddressHistoryIsReadWrittenAndCleared()
        {
            Helpers.Sql("delete from history");
            Helpers.Sql("insert into history (title,url,times) values ('','Old page$http://old.example/','')");
            var mf = Helpers.Start();
            {
                // The title part before '$' is listed after a full-width space and a normal space,
                // with no URL in that item.
                Assert.Contains("　 Old page", mf.imageComboBox1.Items.Cast<object>().Select(o => o.ToString()));
                mf.imageComboBox1.Text = "127.0.0.1/";
                Helpers.Set(mf, "_ActiveWebBrowser", new AxSHDocVw.AxWebBrowser());
                mf.WriteTxt();
                mf.WriteTxt();
                var rows = Helpers.Query("select url, num from history where url like '%127.0.0.1%'");
                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal("$http://127.0.0.1/", rows.Rows[0][0].ToString());
                Assert.Equal("1", rows.Rows[0][1].ToString());
                // The clear-list item must leave the history table empty.
                Helpers.Call(mf, "清空列表ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(0, Helpers.Query("select * from history").Rows.Count);
            }
        }
    
        [Fact]
        public void ClosedPagesAreStoredReopenedAndCleared()
        {
            Helpers.Sql("delete from urlHistory");
            var mf = Helpers.Start();
            {
                Helpers.Open(mf, Helpers.Page("index.html"));
                // Closing the tab stores its URL and page title in urlHistory; reopening must
                // restore the page and delete that row.
                Helpers.Call(mf, "CloseTabMenu_Click", null, EventArgs.Empty);
                var rows = Helpers.Query("select url, name from urlHistory");
                Assert.Equal(Helpers.Page("index.html"), rows.Rows[0][0].ToString());
                Assert.Equal("Local test page", rows.Rows[0][1].ToString());

                Helpers.Call(mf, "reDo_Pic_MouseUp", null, Helpers.Left(1, 1));
                Assert.True(Helpers.Until(() => mf.tabControl1.SelectedTab.Text == "Local test page"));
                Assert.Equal(0, Helpers.Query("select * from urlHistory").Rows.Count);

                Helpers.Sql("insert into urlHistory (url,name) values ('" + Helpers.Page("second.html") + "','Second page')");
                Helpers.Sql("insert into urlHistory (url,name) values ('" + Helpers.Page("index.html") + "','Local test page')");
                // The menu is cleared and sendValue rebuilds it from urlHistory, newest row first:
                // index.html, inserted last, is 1, second.html is 2, and the clear entry comes
                // last.
                var menu = Helpers.Get<ContextMenuStrip>(mf, "urlHistoryItmes");
                menu.Items.Clear();
                Helpers.Call(mf, "sendValue");
                Assert.Equal(new[] { "1,Local test page", "2,Second page", "清除撤销列表" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                // Opening entry 2 must navigate to its page and delete only its row, leaving one;
                // the last item, the clear entry, removes the rest.
                Helpers.Call(mf, "IE_Click", menu.Items[1], EventArgs.Empty);
                Assert.True(Helpers.Until(() => mf._ActiveWebBrowser.LocationURL == Helpers.Page("second.html")));
                Assert.Equal(1, Helpers.Query("select * from urlHistory").Rows.Count);
                Helpers.Call(mf, "IE_Click", menu.Items[menu.Items.Count - 1], EventArgs.Empty);
                Assert.Equal(0, Helpers.Query("select * from urlHistory").Rows.Count);
            }
        }

        [Fact]
        public void ClosedPagesKeepTheNewestTwenty()
        {
            Helpers.Sql("delete from urlHistory");
            for (int i = 0; i < 25; i++)
                Helpers.Sql("insert into urlHistory (url,name) values ('http://old.example/" + i + "','old')");
            var mf = Helpers.Start();
            {
                Helpers.Open(mf, Helpers.Page("index.html"));
                Helpers.Call(mf, "closeTabPage");
                var rows = Helpers.Query("select url from urlHistory order by id");
                Assert.Equal(20, rows.Rows.Count);
                Assert.Equal("http://old.example/6", rows.Rows[0][0].ToString());
            }
        }

        [Fact]
        public void CommonSitesFillFourSlotsAndTheEditorSavesOne()
        {
            // One saved site fills the first of four slots; the other three show the placeholder
            // text.
            Helpers.Sql("delete from bestfav");
            Helpers.Sql("insert into bestfav (name,url) values ('Local','" + Helpers.Page("index.html") + "')");
            var mf = Helpers.Start();
            {
                Helpers.Call(mf, "addTab_Pic_Click", null, EventArgs.Empty);
                var slots = Helpers.Get<Panel>(mf, "best_Url").Controls.Cast<Control>().OfType<Label>().ToList();
                Assert.Equal(new[] { "Local", "点击设置常用网址", "点击设置常用网址", "点击设置常用网址" }, slots.Select(l => l.Text));

                // The handler is registered before the click, so the add_Bestfav editor that a
                // click on an empty slot opens is filled and confirmed. The slot then takes the
                // new name and a second bestfav row is saved.
                Helpers.OnDialog<add_Bestfav>(d => { d.txtName.Text = "Second"; d.txtUrl.Text = Helpers.Page("second.html"); d.btnOK.PerformClick(); });
                Helpers.Call(mf, "lab_best_MouseClick", slots[1], Helpers.Left(5, 5));
                Assert.Equal("Second", slots[1].Text);
                Assert.Equal(2, Helpers.Query("select * from bestfav").Rows.Count);

                // A click on a filled slot opens its address instead of the editor.
                Helpers.Call(mf, "lab_best_MouseClick", slots[1], Helpers.Left(5, 5));
                Assert.True(Helpers.Until(() => mf._ActiveWebBrowser.LocationURL == Helpers.Page("second.html")));
            }
        }

        [Fact]
        public void ToolLinksComeFromAddTypeAndOpen()
        {
            Helpers.Sql("delete from addType");
            // Exactly one addType row is seeded, so Single finds one label on the tools panel, and
            // clicking it opens its URL.
            Helpers.Sql("insert into addType (name,url) values ('Tool','" + Helpers.Page("second.html") + "')");
            var mf = Helpers.Start();
            {
                Helpers.Call(mf, "addTab_Pic_Click", null, EventArgs.Empty);
                var tool = Helpers.Get<Panel>(mf, "lgPic").Controls.OfType<Label>().Single();
                Assert.Equal("Tool", tool.Text);
                Helpers.Call(mf, "lab_tools_MouseClick", tool, Helpers.Left(5, 5));
                Assert.True(Helpers.Until(() => mf._ActiveWebBrowser.LocationURL == Helpers.Page("second.html")));
            }
        }

        [Fact]
        public void NewsTickerShowsTodaysRowsAndHides()
        {
            var mf = Helpers.Start();
            {
                // GETDATE() dates the first row today, while the other is dated in 2001.
                mf.SetExecuteNonQuery("delete from news", null);
                mf.SetExecuteNonQuery("insert into news values ('Today', '" + Helpers.Page("second.html") + "', GETDATE())", null);
                mf.SetExecuteNonQuery("insert into news values ('Old', 'http://old.example/', '2001-01-01 10:00:00')", null);
                mf.readnews();
                // readnews loads the rows and a readTimer tick shows them: only today's row
                // appears, numbered "1,".
                Helpers.Call(mf, "readTimer_Tick", null, EventArgs.Empty);
                var ticker = Helpers.Get<Label>(mf, "Infolabel");
                Assert.Contains("1,Today", ticker.Text);
                Assert.DoesNotContain("Old", ticker.Text);
                // A click near the left opens the item's link. A click 2 px from the right edge
                // hides the ticker, and showNewsLab brings it back.
                Helpers.Call(mf, "Infolabel_MouseClick", ticker, Helpers.Left(5, 5));
                Assert.True(Helpers.Until(() => mf._ActiveWebBrowser != null && mf._ActiveWebBrowser.LocationURL == Helpers.Page("second.html")));
                Helpers.Call(mf, "Infolabel_MouseClick", ticker, Helpers.Left(ticker.Width - 2, 5));
                Assert.False(ticker.Visible);
                Helpers.Call(mf, "showNewsLab_Click", null, EventArgs.Empty);
                Assert.True(ticker.Visible);

                string shown = ticker.Text;
                // A newReadTimer tick must end with readTimer stopped, while the same label keeps
                // text of the same length.
                Helpers.Call(mf, "newReadTimer_Tick", null, EventArgs.Empty);
                Assert.True(Helpers.Until(() => !Helpers.Get<Timer>(mf, "readTimer").Enabled));
                Assert.Same(ticker, Helpers.Get<Label>(mf, "Infolabel"));
                Assert.Equal(shown.Length, ticker.Text.Length);
            }
        }

        /// <summary>Open connections to the SQL Server stand-in's port 14330, from /proc/net/tcp.</summary>
        static int OpenConnections() =>
            new[] { "/proc/net/tcp", "/proc/net/tcp6" }.SelectMany(System.IO.File.ReadAllLines)
                .Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Count(f => f.Length > 3 && f[2].EndsWith(":37FA") && f[3] == "01");

        [Fact]
        public void MacAndIpGoToTheNewsServer()
        {
            var mf = Helpers.Start();
            {
                // Finalizers are run before the baseline count, so connections held only by
                // unreachable objects are let go first and do not inflate the number.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // The count covers the whole machine: lines of /proc/net/tcp and tcp6 whose remote
                // port is 0x37FA (14330) and whose state is 01, established.
                int open = OpenConnections();
                mf.SetExecuteNonQuery("delete from aieIE", null);
                mf.insertIntoDatabase("AA:BB:CC:DD:EE:FF", "10.1.2.3");
                var row = mf.GetDS("select mac, ip, time from aieIE", "t").Tables[0].Rows[0];
                Assert.Equal("AA:BB:CC:DD:EE:FF", row[0].ToString());
                Assert.Equal("10.1.2.3", row[1].ToString());
                // The time column, read back as text, must equal today's short date string.
                Assert.Equal(DateTime.Now.ToShortDateString(), row[2].ToString());
                // Each command closes its connection when it is done.
                Assert.True(OpenConnections() <= open, OpenConnections() + " > " + open);
            }
        }
    }
}
