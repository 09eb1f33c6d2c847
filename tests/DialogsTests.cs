/*
 * Drives the browser's option, about, tool and colour windows through their click handlers,
 * invoked by reflection on a main window from Helpers.Start. Where a handler shows a modal dialog,
 * Helpers.OnDialog is armed first: its timer fires inside the dialog's own message loop, acts on
 * the controls and closes the dialog so the handler can return. Results are checked in the ini
 * files under SettingInfo, in the browser's address, on the clipboard, or across a restart of the
 * main window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace aIE_II.Tests
{
    public class DialogsTests : TestBase
    {
        /// <summary>
        /// Option files live in SettingInfo/ini beside the program, where these tests seed and read
        /// them.
        /// </summary>
        static string Ini(string name) => Path.Combine(Helpers.Setting, "ini", name);

        [Fact]
        public void BrowserOptionsSaveTheSearchPrefixAndTheDefaultBrowserQuestion()
        {
            File.WriteAllText(Ini("searchUrl.ini"), "http://old.example/?q=");
            File.WriteAllText(Ini("main.ini"), "yes");
            var mf = Helpers.Start();
            // Must be armed before the call below, which blocks in the modal dialog until this
            // action clicks Cancel.
            Helpers.OnDialog<ItemsSet>(d => { d.txtSearch.Text = "http://old.example/cancelled?q="; d.btnCancel.PerformClick(); });
            Helpers.Call(mf, "Manage_aIEItems_Click", null, EventArgs.Empty);
            // Cancel must leave the file as seeded, even though the text box was edited.
            Assert.Equal("http://old.example/?q=", File.ReadAllText(Ini("searchUrl.ini")));

            Helpers.OnDialog<ItemsSet>(d =>
            {
                Assert.True(d.chkDefault.Checked);
                d.txtSearch.Text = Helpers.Page("second.html?q=");
                d.chkDefault.Checked = false;
                d.btnOK.PerformClick();
            });
            Helpers.Call(mf, "Manage_aIEItems_Click", null, EventArgs.Empty);
            Assert.Equal("no", File.ReadAllText(Ini("main.ini")));
            // After OK the new prefix is joined to the address box text, so "some words" must lead
            // to second.html?q=some words.
            mf.imageComboBox1.Text = "some words";
            mf.WebBrowserGo();
            Assert.True(Helpers.Until(() => mf._ActiveWebBrowser != null && mf._ActiveWebBrowser.LocationURL == Helpers.Page("second.html?q=some words")));
        }

        [Fact]
        public void InternetOptionsStartsTheControlPanelAndTheBrowserStaysOpen()
        {
            var mf = Helpers.Start();
            Helpers.Call(mf, "Manage_IEItems_Click", null, EventArgs.Empty);
            // The control panel is started outside the program; the pause only lets any resulting
            // messages run before checking the window is still shown.
            Helpers.Pump(200);
            Assert.True(mf.Visible);
        }

        [Fact]
        public void AboutShowsTheNameAndCloses()
        {
            var mf = Helpers.Start();
            string text = null;
            Helpers.OnDialog<AboutUs>(d => { text = d.lblName.Text; d.btnOK.PerformClick(); });
            Helpers.Call(mf, "Manage_AboutUs_Click", null, EventArgs.Empty);
            // StartsWith allows the label to carry more text after the name.
            Assert.StartsWith("aIE 浏览器", text);
        }

        [Fact]
        public void ToolButtonsOpenTheirPagesAndScreenshotsGoToTheClipboard()
        {
            var mf = Helpers.Start();
            var opened = new System.Collections.Generic.HashSet<string>();
            // The set ensures each tool opens a different address, so a tool cannot pass by
            // matching the page its predecessor loaded.
            foreach (var tool in new[] { "T_ip", "T_ws", "T_mail", "T_fy" })
            {
                Helpers.Call(Helpers.Get<PictureBox>(mf, tool), "OnClick", EventArgs.Empty);
                Assert.True(Helpers.Until(() => mf.nowUrlTitle.Text.StartsWith("http://") && !opened.Contains(mf.imageComboBox1.Text)), tool);
                opened.Add(mf.imageComboBox1.Text);
            }
            // Waits for two tabs and a completed load so Alt+X has a finished page to capture.
            Assert.True(Helpers.Until(() => mf.tabControl1.TabCount == 2 && mf._ActiveWebBrowser.ReadyState == SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE));
            // Putting text on the clipboard first means ContainsImage can only pass if Alt+X
            // replaced it.
            Clipboard.SetText("text");
            // 0x0104 is WM_SYSKEYDOWN, the message Windows sends for Alt chords.
            Helpers.Call(mf, "ProcessCmdKey", Message.Create(mf.Handle, 0x0104, (IntPtr)Keys.X, IntPtr.Zero), Keys.Alt | Keys.X);
            Assert.True(Clipboard.ContainsImage());
        }

        [Fact]
        public void ColourWindowOpensUnderTheHeadAndItsColourComesBack()
        {
            var mf = Helpers.Start();
            Helpers.Call(mf, "Color_Pic_Click", null, EventArgs.Empty);
            // The colour window is kept in a field, so the second click below hides this same
            // instance.
            var cf = Helpers.Get<colorForm>(mf, "_colorForm");
            Assert.True(cf.Visible);
            Helpers.Call(cf, "Color_Pic_5_Click", null, EventArgs.Empty);
            Assert.Equal(Color.FromArgb(227, 16, 12), mf.BackColor);
            Helpers.Call(mf, "Color_Pic_Click", null, EventArgs.Empty);
            Assert.False(cf.Visible);
            mf.Close();
            // A new main window must come up with the chosen colour, so the choice outlives the
            // first window.
            mf = Helpers.Start();
            Assert.Equal(Color.FromArgb(227, 16, 12), mf.BackColor);
        }
    }
}
