/*
 * Drives the browser's main form through its private handlers, called by name, and checks what
 * results: the address box, the tabs, the window title, the history tables, the back/forward
 * menus, the zoom and the site icon file. Each test starts a form with Helpers.Start, often after
 * emptying a table with Helpers.Sql so that the rows it asserts on are its own. Pages come from
 * Helpers.Page, and Shows waits for the active browser to reach a given URL. Many checks depend on
 * order, since a tab or history entry made early in a test is what a later assertion counts or
 * opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SHDocVw;
using Xunit;

namespace aIE_II.Tests
{
    public class BrowserTests : TestBase
    {
        /// <summary>
        /// Stands in for typing into the address box and pressing Enter. The text is set first,
        /// then the private KeyPress handler is called with a carriage-return key, so the handler
        /// reads whatever the box holds at that moment.
        /// </summary>
        static void Enter(mainForm mf, string text)
        {
            mf.imageComboBox1.Text = text;
            Helpers.Call(mf, "imageComboBox1_KeyPress", mf.imageComboBox1, new KeyPressEventArgs('\r'));
        }

        /// <summary>
        /// True once the form has an active browser whose LocationURL equals url exactly. The
        /// result comes from Helpers.Until, so each caller asserts it rather than assuming the page
        /// loaded.
        /// </summary>
        static bool Shows(mainForm mf, string url) =>
            Helpers.Until(() => mf._ActiveWebBrowser != null && mf._ActiveWebBrowser.LocationURL == url);

        [Fact]
        public void EnterOpensAnAddressOrSearchesWords()
        {
            // The search address is a local page ending in "q=", so typed words are expected to
            // load that page with the words appended, as the check for "local words" below
            // asserts.
            File.WriteAllText(Path.Combine(Helpers.Setting, "ini", "searchUrl.ini"), Helpers.Page("index.html?q="));
            // History is emptied so the single row read back below can only be the visit made
            // here.
            Helpers.Sql("delete from history");
            var mf = Helpers.Start();
            // An address typed without a scheme is expected to load the full test URL. Afterwards
            // the box shows that full URL, while its drop-down keeps the text as typed.
            Enter(mf, "127.0.0.1/second.html");
            Assert.True(Shows(mf, Helpers.Page("second.html")), "L1");
            Assert.Equal("Second page", mf.tabControl1.SelectedTab.Text);
            // The window title is the page title followed by "-aIE浏览器".
            Assert.Equal("Second page-aIE浏览器", mf.Text);
            Assert.Equal(Helpers.Page("second.html"), mf.imageComboBox1.Text);
            Assert.Contains("127.0.0.1/second.html", mf.imageComboBox1.Items.Cast<object>().Select(o => o.ToString()));
            // A history row stores the title and the URL joined by '$', e.g. "Second page$"
            // followed by the second page's address.
            Assert.Equal("Second page$" + Helpers.Page("second.html"), Helpers.Query("select url from history").Rows[0][0].ToString());

            Enter(mf, "local words");
            Assert.True(Shows(mf, Helpers.Page("index.html?q=local words")), "L2");
            int tabs = mf.tabControl1.TabCount;
            // Entering an empty address must not open a tab; the pump gives any tab the handler
            // might add time to appear before the count is compared.
            Enter(mf, "");
            Helpers.Pump(200);
            Assert.Equal(tabs, mf.tabControl1.TabCount);

            // A status text with no dot in it when the next navigation starts.
            mf.statelabe.Text = "Opening page";
            // The handler is called directly, with the active browser as sender and the index page
            // as the target, so no real navigation has to start for the status text to be checked.
            Helpers.Call(mf, "axWebBrowser1_BeforeNavigate2", mf._ActiveWebBrowser,
                new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event(mf._ActiveWebBrowser, Helpers.Page("index.html"), 0, "", null, "", false));
            Assert.Equal("Loading...", mf.statelabe.Text);
        }

        [Fact]
        public void TabsOpenCloseAndSwitch()
        {
            // Closed-tab history is emptied so the row read after the close belongs to the tab
            // closed here.
            Helpers.Sql("delete from urlHistory");
            var mf = Helpers.Start();
            // After Open there are two tabs, which is why closing one below leaves exactly one.
            Helpers.Open(mf, Helpers.Page("index.html"));
            var box = mf.tabControl1.GetTabRect(1);
            Helpers.Set(mf, "index", 1);
            // The private index field is set to the tab under the click. A left press then lands
            // 12 px inside the right edge and 10 px down in tab 1's rectangle, the spot this test
            // treats as that tab's close button. The closed page must be stored in urlHistory.
            Helpers.Call(mf, "tabControl1_MouseDown", mf.tabControl1, Helpers.Left(box.Right - 12, 10));
            Assert.Equal(1, mf.tabControl1.TabCount);
            Assert.Equal(Helpers.Page("index.html"), Helpers.Query("select url from urlHistory").Rows[0][0].ToString());

            Helpers.Open(mf, Helpers.Page("index.html"));
            Helpers.Call(mf, "addTab_Pic_Click", null, EventArgs.Empty);
            // A blank tab is titled "空白页 " with a trailing space and shows the best_Url panel.
            Assert.Equal("空白页 ", mf.tabControl1.SelectedTab.Text);
            Assert.True(Helpers.Get<Panel>(mf, "best_Url").Visible);
            Helpers.Call(mf, "TabPanel_MouseDoubleClick", null, Helpers.Left(5, 5));
            Helpers.Call(mf, "File_None_Click", null, EventArgs.Empty);
            // Count so far: one tab left by the close, plus Open, the add button, the double click
            // on the tab panel and File_None, giving 5.
            Assert.Equal(5, mf.tabControl1.TabCount);

            // Switching tabs must bring that tab's address and page title back into the box and
            // the window title.
            mf.tabControl1.SelectedIndex = 1;
            Assert.Equal(Helpers.Page("index.html"), mf.imageComboBox1.Text);
            Assert.Equal("Local test page-aIE浏览器", mf.Text);

            // A double click on the tab strip closes a tab (5 to 4) and adds a second urlHistory
            // row; the close menu item then closes one more.
            Helpers.Call(mf, "tabControl1_MouseDoubleClick", mf.tabControl1, Helpers.Left(5, 5));
            Assert.Equal(4, mf.tabControl1.TabCount);
            Assert.Equal(2, Helpers.Query("select url from urlHistory").Rows.Count);
            Helpers.Call(mf, "CloseTabMenu_Click", null, EventArgs.Empty);
            Assert.Equal(3, mf.tabControl1.TabCount);
        }

        [Fact]
        public void ClosingAMiddleTabShowsTheTabThatTakesItsPlace()
        {
            var mf = Helpers.Start();
            // Each pass adds a tab and opens a page in it. With the form's first tab at index 0,
            // the pages land at 1, 2 and 3, so index 2 holds second.html.
            foreach (var page in new[] { "index.html", "second.html", "index.html?third" })
            {
                Helpers.Call(mf, "addTab_Pic_Click", null, EventArgs.Empty);
                Helpers.Open(mf, Helpers.Page(page));
            }
            mf.tabControl1.SelectedIndex = 2;
            Assert.Equal(Helpers.Page("second.html"), mf.imageComboBox1.Text);
            // Closing the middle tab must select the tab that slides into index 2, the third page,
            // and show its address and the index page's title.
            Helpers.Call(mf, "CloseTabMenu_Click", null, EventArgs.Empty);
            Assert.Equal(Helpers.Page("index.html?third"), mf.imageComboBox1.Text);
            Assert.Equal("Local test page-aIE浏览器", mf.Text);
            // A following Enter must navigate that same selected tab, so its text becomes the
            // second page's title.
            Enter(mf, Helpers.Page("second.html?again"));
            Assert.True(Shows(mf, Helpers.Page("second.html?again")));
            Assert.Equal("Second page", mf.tabControl1.SelectedTab.Text);
        }

        [Fact]
        public void AReopenedPageOpensInANewTabAndTheNextAddressInTheSameTab()
        {
            Helpers.Sql("delete from urlHistory");
            // One closed page is seeded before the form starts, so the reopen button has something
            // to restore.
            Helpers.Sql("insert into urlHistory (url,name) values ('" + Helpers.Page("second.html") + "','Second page')");
            var mf = Helpers.Start();
            // A left mouse-up on the reopen button opens the stored page in a new tab. The address
            // typed next must load in that tab, so the count stays at 2.
            Helpers.Call(mf, "reDo_Pic_MouseUp", null, Helpers.Left(1, 1));
            Assert.True(Shows(mf, Helpers.Page("second.html")));
            Enter(mf, Helpers.Page("index.html"));
            Assert.True(Shows(mf, Helpers.Page("index.html")));
            Assert.Equal(2, mf.tabControl1.TabCount);

            // Second round: the reopened page takes a third tab and tab 1 keeps its earlier page.
            // The next address again loads in the reopened tab rather than a fourth.
            Helpers.Sql("insert into urlHistory (url,name) values ('" + Helpers.Page("second.html?again") + "','Second page')");
            Helpers.Call(mf, "reDo_Pic_MouseUp", null, Helpers.Left(1, 1));
            Assert.True(Shows(mf, Helpers.Page("second.html?again")));
            Assert.Equal(3, mf.tabControl1.TabCount);
            Assert.Equal("Local test page", mf.tabControl1.TabPages[1].Text);
            Enter(mf, Helpers.Page("index.html?next"));
            Assert.True(Shows(mf, Helpers.Page("index.html?next")));
            Assert.Equal(3, mf.tabControl1.TabCount);
        }

        [Fact]
        public void TheAddressListOpensTheWholeAddressItShowsAfterClearing()
        {
            Helpers.Sql("delete from history");
            // An old row is seeded so the clear-list item has something to remove before the long
            // address is opened.
            Helpers.Sql("insert into history (title,url,times) values ('','Old page$http://old.example/','')");
            var mf = Helpers.Start();
            Helpers.Call(mf, "清空列表ToolStripMenuItem_Click", null, EventArgs.Empty);
            string url = Helpers.Page("second.html?a-long-address-for-the-list");
            Helpers.Open(mf, url);
            // Addresses longer than 35 characters are listed as their first 35 characters plus
            // "...", and the new address is expected at the top of the list.
            Assert.Equal(url.Substring(0, 35) + "...", mf.imageComboBox1.Items[0]);
            int tabs = mf.tabControl1.TabCount;
            // Picking the shortened entry must open the full address in one new tab, not the
            // 38-character text the list shows.
            mf.imageComboBox1.SelectedIndex = 0;
            Helpers.Call(mf, "imageComboBox1_SelectionChangeCommitted", null, EventArgs.Empty);
            Assert.True(Helpers.Until(() => mf.tabControl1.TabCount == tabs + 1));
            Assert.True(Shows(mf, url));
        }

        [Fact]
        public void BackForwardStopRefreshAndTheBackList()
        {
            var mf = Helpers.Start();
            Helpers.Open(mf, Helpers.Page("index.html"));
            Enter(mf, Helpers.Page("second.html"));
            Assert.True(Shows(mf, Helpers.Page("second.html")), "second");
            // After two pages in one tab, Back is enabled. Back and Forward must move between the
            // two, and Forward is waited for because it becomes enabled only after Back has run.
            Assert.True(mf.Back_Pic.Enabled, "back enabled");
            Helpers.Call(mf, "Back_Pic_Click", null, EventArgs.Empty);
            Assert.True(Shows(mf, Helpers.Page("index.html")), "back");
            Assert.True(Helpers.Until(() => mf.Forward_Pic.Enabled), "fwd enabled");
            Helpers.Call(mf, "Forward_Pic_Click", null, EventArgs.Empty);
            Assert.True(Shows(mf, Helpers.Page("second.html")), "L3");
            Helpers.Call(mf, "Refresh_Pic_Click", null, EventArgs.Empty);
            Helpers.Call(mf, "Stop_Pic_Click", null, EventArgs.Empty);
            Assert.Equal(tagREADYSTATE.READYSTATE_COMPLETE, mf._ActiveWebBrowser.ReadyState);

            // backforwardMenu and backhistorylist are per-tab ArrayLists indexed by tab position.
            // The first holds each tab's drop-down menu; the second holds each tab's list of
            // entries, whose text before '|' is a URL.
            var list = (ContextMenuStrip)Helpers.Get<System.Collections.ArrayList>(mf, "backforwardMenu")[mf.tabControl1.SelectedIndex];
            Assert.Equal("清除历史纪录", list.Items[0].Text);
            Assert.True(list.Items.Count > 1);
            // Item 0 of the menu is the clear entry, so menu item 1 pairs with history entry 0,
            // and opening it must go to that entry's URL.
            var first = ((System.Collections.ArrayList)Helpers.Get<System.Collections.ArrayList>(mf, "backhistorylist")[mf.tabControl1.SelectedIndex])[0].ToString().Split('|')[0];
            Helpers.Call(mf, "openUrlList", list.Items[1], EventArgs.Empty);
            Assert.True(Shows(mf, first), "L4");
            Assert.True(Helpers.Until(() => mf._ActiveWebBrowser.ReadyState == tagREADYSTATE.READYSTATE_COMPLETE));
            // Opening the clear entry must empty this tab's menu entirely, the clear entry
            // included.
            Helpers.Call(mf, "openUrlList", list.Items[0], EventArgs.Empty);
            Assert.Equal(0, list.Items.Count);

            // After clearing, the first visit brings back the clear entry and each later one
            // records the page it left. The root page has a saved icon that cannot be loaded: it
            // is listed with the tab icon, and the entries after it still open their own pages.
            File.WriteAllText(Path.Combine(Helpers.Setting, "icon", "127001.ico"), "not an icon");
            // The three visits leave the menu as the clear entry, then the root page as 1, then
            // index.html?after as 2, titled by the index page.
            foreach (var page in new[] { "", "index.html?after", "second.html?after" })
            {
                Enter(mf, Helpers.Page(page));
                Assert.True(Shows(mf, Helpers.Page(page)), page);
            }
            Assert.Equal("2,Local test page", list.Items[list.Items.Count - 1].Text);
            // Opening that last entry must reach index.html?after even though the root entry
            // before it had no loadable icon; the failure message gives the URL actually reached.
            Helpers.Call(mf, "openUrlList", list.Items[list.Items.Count - 1], EventArgs.Empty);
            Assert.True(Shows(mf, Helpers.Page("index.html?after")), mf._ActiveWebBrowser.LocationURL);
        }

        [Fact]
        public void HomeOpensIEsStartPageAndTheLogoTheStartPage()
        {
            var mf = Helpers.Start();
            Helpers.Call(mf, "Home_Pic_Click", null, EventArgs.Empty);
            Assert.True(Shows(mf, Helpers.Page("index.html")), "L5");
            // Starting from one tab, Home and File_Home each open the start page in a new tab,
            // hence the wait for 3.
            Helpers.Call(mf, "File_Home_Click", null, EventArgs.Empty);
            Assert.True(Helpers.Until(() => mf.tabControl1.TabCount == 3 && mf._ActiveWebBrowser.LocationURL == Helpers.Page("index.html")), "L6");
            // The logo opens the program's own start page, titled "aIE 起始页" with "my:home" in the
            // address box.
            Helpers.Call(mf, "Logo_Pic_Click", null, EventArgs.Empty);
            Assert.Equal("aIE 起始页", mf.tabControl1.SelectedTab.Text);
            Assert.Equal("my:home", mf.imageComboBox1.Text);
        }

        [Fact]
        public void FileMenuReachesTheControlsCommands()
        {
            var mf = Helpers.Start();
            // OnMessageBox is set up before the call and its returned function is read after it,
            // giving what the handler showed. With no page open, File_This must give "OK提示" and
            // open no tab.
            var refused = Helpers.OnMessageBox();
            Helpers.Call(mf, "File_This_Click", null, EventArgs.Empty);
            Assert.Equal("OK提示", refused());
            Assert.Equal(1, mf.tabControl1.TabCount);

            Helpers.Open(mf, Helpers.Page("index.html"));
            Helpers.Call(mf, "File_Save_Click", null, EventArgs.Empty);
            Helpers.Call(mf, "File_Print_Click", null, EventArgs.Empty);
            Helpers.Call(mf, "File_WebProperty_Click", null, EventArgs.Empty);
            // Each of the three handlers must leave its command's OLECMDID key in the active
            // browser's Commands.
            Assert.True(new[] { OLECMDID.OLECMDID_SAVEAS, OLECMDID.OLECMDID_PRINT, OLECMDID.OLECMDID_PROPERTIES }.All(mf._ActiveWebBrowser.Commands.ContainsKey));

            // With a page now open, File_This opens it again in a new tab: the start tab, the
            // opened page and this copy make 3.
            Helpers.Call(mf, "File_This_Click", null, EventArgs.Empty);
            Assert.True(Helpers.Until(() => mf.tabControl1.TabCount == 3 && mf._ActiveWebBrowser.LocationURL == Helpers.Page("index.html")), "L7");

            // The clipboard holds an address inside other words, and the handler must find it and
            // navigate there. Text with no address must show a message box instead.
            Clipboard.SetText("go to " + Helpers.Page("second.html"));
            Helpers.Call(mf, "File_ClibardUrl_Click", null, EventArgs.Empty);
            Assert.True(Shows(mf, Helpers.Page("second.html")), "L8");
            Clipboard.SetText("nothing here");
            var none = Helpers.OnMessageBox();
            Helpers.Call(mf, "File_ClibardUrl_Click", null, EventArgs.Empty);
            Assert.NotNull(none());
        }

        [Fact]
        public void ViewSourceAndAlwaysOnTop()
        {
            var mf = Helpers.Start();
            Helpers.Open(mf, Helpers.Page("index.html"));
            Helpers.Call(mf, "Manage_ViewSource_Click", null, EventArgs.Empty);
            // The source window is reached by reflection through the static LastSourceWindow field
            // of mshtml.DocumentProxy; its first control must hold the page's HTML.
            var source = (Form)typeof(mshtml.HTMLDocumentClass).Assembly.GetType("mshtml.DocumentProxy").GetField("LastSourceWindow").GetValue(null);
            Assert.Contains("<title>Local test page</title>", source.Controls[0].Text);
            // The same menu item toggles TopMost, so two calls turn it on and back off.
            Helpers.Call(mf, "toolStripMenuItem25_Click", null, EventArgs.Empty);
            Assert.True(mf.TopMost);
            Helpers.Call(mf, "toolStripMenuItem25_Click", null, EventArgs.Empty);
            Assert.False(mf.TopMost);
        }

        [Fact]
        public void AddressBoxMenuPastesCopiesCutsAndDeletes()
        {
            var mf = Helpers.Start();
            Clipboard.SetText(Helpers.Page("second.html"));
            // After this call the box must hold exactly the clipboard text.
            Helpers.Call(mf, "toolStripMenuItem19_Click", null, EventArgs.Empty);
            Assert.Equal(Helpers.Page("second.html"), mf.imageComboBox1.Text);
            mf.imageComboBox1.SelectAll();
            Clipboard.SetText("x");
            // With the whole text selected, item 23 must copy it, replacing the "x" on the
            // clipboard. Item 22 then cuts it, leaving the box empty.
            Helpers.Call(mf, "toolStripMenuItem23_Click", null, EventArgs.Empty);
            Assert.Equal(Helpers.Page("second.html"), Clipboard.GetText());
            Helpers.Call(mf, "toolStripMenuItem22_Click", null, EventArgs.Empty);
            Assert.Equal("", mf.imageComboBox1.Text);
            mf.imageComboBox1.Text = "gone";
            mf.imageComboBox1.SelectAll();
            // Item 24 must empty the selected box. Item 18 is then expected to open the second
            // page, the address last copied and cut to the clipboard, even though the box is
            // empty.
            Helpers.Call(mf, "toolStripMenuItem24_Click", null, EventArgs.Empty);
            Assert.Equal("", mf.imageComboBox1.Text);
            Helpers.Call(mf, "toolStripMenuItem18_Click", null, EventArgs.Empty);
            Assert.True(Shows(mf, Helpers.Page("second.html")), "L9");
        }

        [Fact]
        public void ZoomPresetsAndStepsStayInBounds()
        {
            var mf = Helpers.Start();
            Helpers.Open(mf, Helpers.Page("index.html"));
            var label = Helpers.Get<Label>(mf, "WebSize_lab");
            Helpers.Call(mf, "zoom150_Click", null, EventArgs.Empty);
            Assert.Equal(150, mf._ActiveWebBrowser.Commands[OLECMDID.OLECMDID_ZOOM]);
            Assert.Equal("150%", label.Text);
            // Each step adds or takes 20 from the current zoom, so 150 becomes 170, and the label
            // is expected to follow.
            Helpers.Call(mf, "zoom_20_Click", null, EventArgs.Empty);
            Assert.Equal(170, mf._ActiveWebBrowser.Commands[OLECMDID.OLECMDID_ZOOM]);
            // From the 50 preset, one step down gives 30 and a second would give 10, but the zoom
            // is expected to stop at 20 in both the label and the browser's zoom command.
            Helpers.Call(mf, "zoom50_Click", null, EventArgs.Empty);
            Helpers.Call(mf, "zoom_20__Click", null, EventArgs.Empty);
            Helpers.Call(mf, "zoom_20__Click", null, EventArgs.Empty);
            Assert.Equal("20%", label.Text);
            Assert.Equal(20, mf._ActiveWebBrowser.Commands[OLECMDID.OLECMDID_ZOOM]);
        }

        [Fact]
        public void SiteIconIsFetchedIntoTheIconFolder()
        {
            string icon = Path.Combine(Helpers.Setting, "icon", "127001.ico");
            File.Delete(icon);
            var mf = Helpers.Start();
            Helpers.Open(mf, Helpers.Page("index.html"));
            mf.ReadWebIcon();
            // The wait ends only when the file has its full 1150 bytes, so a file still being
            // written does not pass.
            Assert.True(Helpers.Until(() => File.Exists(icon) && new FileInfo(icon).Length == 1150));
            // Mono's GDI+ cannot open the program's backslash paths, so the tab keeps its icon.
            Assert.Equal(0, mf.tabControl1.SelectedTab.ImageIndex);

            // Two completions on a new tab each start a 90-second icon read, and each fires once.
            Helpers.Set(mf, "breakOut", true);
            var done = new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent(mf._ActiveWebBrowser, Helpers.Page("index.html"));
            Helpers.Call(mf, "axWebBrowser1_DocumentComplete", mf._ActiveWebBrowser, done);
            // readIconTimer is read after each completion, and the checks below need the two reads
            // to be different timers.
            var first = Helpers.Get<Timer>(mf, "readIconTimer");
            Helpers.Call(mf, "axWebBrowser1_DocumentComplete", mf._ActiveWebBrowser, done);
            var second = Helpers.Get<Timer>(mf, "readIconTimer");
            // Ticking the first timer must stop only it: the handler is expected to act on its
            // sender, leaving the newer timer running.
            Helpers.Call(mf, "readIconTimer_Tick", first, EventArgs.Empty);
            Assert.False(first.Enabled);
            Assert.True(second.Enabled);
        }
    }
}
