/*
 * Drives the main form's startup and shutdown through settings files, the registry's http open
 * command, the clipboard and raw window messages, restarting the form to check what it keeps. Each
 * test prepares files or keys before Helpers.Start and asserts on the form it gets back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace aIE_II.Tests
{
    public class StartupTests : TestBase
    {
        /// <summary>
        /// Settings files live in an ini folder under the test settings directory.
        /// </summary>
        static string Ini(string name) => Path.Combine(Helpers.Setting, "ini", name);

        /// <summary>
        /// Writes the default value of the http open command, which is what decides the default
        /// browser.
        /// </summary>
        static void HttpCommand(string value)
        {
            using (var k = Registry.ClassesRoot.CreateSubKey(@"http\shell\open\command"))
                k.SetValue("", value);
        }

        /// <summary>
        /// The default-browser bar is null until the form has built it, which is why tests wait for
        /// it.
        /// </summary>
        static Panel Bar(mainForm mf) => Helpers.Get<Panel>(mf, "_pane");

        [Fact]
        public void StartShowsStartPageColourHistoryAndDefaultBrowserBar()
        {
            // The colour file holds "r,g,b", so this should give a back colour of 10,20,30.
            File.WriteAllText(Path.Combine(Helpers.Setting, "color", "color.ini"), "10,20,30");
            File.WriteAllText(Ini("main.ini"), "yes");
            // With no http command registered, no browser is the default.
            Registry.ClassesRoot.DeleteSubKeyTree(@"http\shell\open\command", false);
            Helpers.Sql("delete from history");
            // History urls are stored as name$address; the address box should list the name,
            // prefixed with padding.
            Helpers.Sql("insert into history (title,url,times) values ('','Kept$http://kept.example/','')");
            var mf = Helpers.Start();
            Assert.True(Helpers.Until(() => Bar(mf) != null));
            Assert.True(mf.Visible);
            Assert.Equal("aIE 起始页", mf.tabControl1.SelectedTab.Text);
            Assert.Equal(Color.FromArgb(10, 20, 30), mf.BackColor);
            Assert.Contains("　 Kept", mf.imageComboBox1.Items.Cast<object>().Select(o => o.ToString()));
            Assert.True(Bar(mf).Visible);
        }

        [Fact]
        public void DefaultBrowserButtonAndDontAskAgainKeepTheBarAway()
        {
            File.WriteAllText(Ini("main.ini"), "yes");
            // Points http at another program so that the bar is offered.
            HttpCommand("\"/usr/bin/x-www-browser\" \"%1\"");
            var mf = Helpers.Start();
            Assert.True(Helpers.Until(() => Bar(mf) != null));
            Helpers.Get<Button>(mf, "btn").PerformClick();
            Assert.False(Bar(mf).Visible);
            // The button registers this executable as the http handler, quoted and followed by
            // "%1".
            using (var k = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command"))
                Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", k.GetValue(""));
            mf.Close();
            mf = Helpers.Start();
            Helpers.Pump(300);
            Assert.Null(Bar(mf));
            mf.Close();

            // Makes another program the default again, so only the saved answer can keep the bar
            // away.
            HttpCommand("\"/usr/bin/x-www-browser\" \"%1\"");
            mf = Helpers.Start();
            Assert.True(Helpers.Until(() => Bar(mf) != null));
            var ask = Helpers.Get<CheckBox>(mf, "_btn");
            ask.Checked = true;
            Helpers.Call(mf, "_btn_Click", ask, EventArgs.Empty);
            // Don't-ask-again writes "no" to main.ini, and the next start shows no bar.
            Assert.Equal("no", File.ReadAllText(Ini("main.ini")));
            mf.Close();
            mf = Helpers.Start();
            Helpers.Pump(300);
            Assert.Null(Bar(mf));
            Assert.True(mf.mainIE);
        }

        [Fact]
        public void SavedBoundsComeBackAtTheNextStart()
        {
            var mf = Helpers.Start();
            mf.Bounds = new Rectangle(40, 30, 700, 500);
            // A hit-test message at screen point 300,300 goes through the window procedure before
            // the form closes; the bounds set above must then come back on the next start.
            var hit = Message.Create(mf.Handle, 0x0084, IntPtr.Zero, (IntPtr)((300 << 16) | 300));
            Helpers.Call(mf, "WndProc", hit);
            mf.Close();
            mf = Helpers.Start();
            Assert.Equal(new Rectangle(40, 30, 700, 500), mf.Bounds);
        }

        [Fact]
        public void MacAndIpAreStoredOnFirstStartOnly()
        {
            // With mac.ini gone, the next start counts as a first start.
            File.Delete(Ini("mac.ini"));
            var mf = Helpers.Start();
            // Empties the table so that only the rows written by the next first start are counted.
            mf.SetExecuteNonQuery("delete from aieIE", null);
            mf.Close();
            File.Delete(Ini("mac.ini"));
            mf = Helpers.Start();
            string macs = mf.getMacAndIp();
            Assert.Equal(macs, File.ReadAllText(Ini("mac.ini")));
            int rows = mf.GetDS("select * from aieIE", "t").Tables[0].Rows.Count;
            // Entries end with '$', so splitting gives one extra empty piece: for example "a$b$"
            // gives 3 pieces and 2 rows.
            Assert.Equal(macs.Split('$').Length - 1, rows);
            Assert.True(rows > 0);
            mf.Close();
            mf = Helpers.Start();
            // mac.ini now exists, so a third start adds no rows.
            Assert.Equal(rows, mf.GetDS("select * from aieIE", "t").Tables[0].Rows.Count);
        }

        const string Copied = "http://127.0.0.1/copied.html";

        static Label CopiedLink(mainForm mf) => mf.Head.Controls.OfType<Label>().SingleOrDefault(l => l.Tag as string == Copied);

        [Fact]
        public void ClipboardAddressBecomesALinkThatOpensOrGoes()
        {
            // The address is surrounded by other text, and the form must still pick it out and
            // show it as a label.
            Clipboard.SetText("copied: " + Copied);
            var mf = Helpers.Start();
            var link = CopiedLink(mf);
            // A click near the label's left edge opens the address in a new tab and removes the
            // label.
            Helpers.Call(mf, "_label_MouseClick", link, Helpers.Left(5, 5));
            Assert.True(Helpers.Until(() => mf.tabControl1.TabCount == 2 && mf.imageComboBox1.Text == Copied));
            Assert.True(link.IsDisposed);
            mf.Close();

            Clipboard.SetText(Copied);
            mf = Helpers.Start();
            link = CopiedLink(mf);
            // A click near the right edge only removes the label; no tab opens.
            Helpers.Call(mf, "_label_MouseClick", link, Helpers.Left(link.Width - 5, 5));
            Assert.True(link.IsDisposed);
            Assert.Equal(1, mf.tabControl1.TabCount);
            Assert.Null(CopiedLink(mf));
        }

        [Fact]
        public void TitleDoubleClickMaximisesAndCloseRunsExit()
        {
            var mf = Helpers.Start();
            Helpers.Call(mf, "nowUrlTitle_MouseDoubleClick", mf.nowUrlTitle, Helpers.Left(5, 5));
            // Mono keeps reporting Normal for this window, so the size tells the state.
            Assert.True(Helpers.Until(() => mf.Size == Screen.PrimaryScreen.WorkingArea.Size, 3000));
            // On exit, the contents of openList.ini are expected to appear in closeList.ini.
            File.WriteAllText(Ini("openList.ini"), "Open page|" + Helpers.Page("index.html"));
            Helpers.Call(mf, "Close_Pic_Click", null, EventArgs.Empty);
            Assert.True(Helpers.Until(() => !mf.Visible, 3000));
            Assert.Equal("Open page|" + Helpers.Page("index.html"), File.ReadAllText(Ini("closeList.ini")).Trim());
        }

        [Fact]
        public void EdgesOfAWindowOnAMonitorLeftOfTheMainOneResize()
        {
            var mf = Helpers.Start();
            mf.Left = -300;
            mf.Top = 100;
            Helpers.Pump(100);
            // WM_NCHITTEST with the cursor 2 pixels inside the left edge: X is negative.
            var hit = new object[] { Message.Create(mf.Handle, 0x84, IntPtr.Zero, (IntPtr)((mf.Top + 50) << 16 | (mf.Left + 2) & 0xFFFF)) };
            Helpers.Call(mf, "WndProc", hit);
            // 10 is HTLEFT in Win32, the left resize edge.
            Assert.Equal((IntPtr)10, ((Message)hit[0]).Result);
        }

        [Fact]
        public void SecondStartBringsTheWindowBack()
        {
            var mf = Helpers.Start();
            mf.WindowState = FormWindowState.Minimized;
            mf.Hide();
            // Calls the handler that runs when the program is started a second time; it must show
            // the hidden, minimised window and restore it to Normal.
            Helpers.Call(mf, "OnProgramStarted", null, false);
            Assert.True(Helpers.Until(() => mf.Visible && mf.WindowState == FormWindowState.Normal));
        }
    }
}
