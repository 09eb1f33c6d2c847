using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace aIE_II.Tests
{
    public class FavoritesTests : TestBase
    {
        const string ShellFolders = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";
        readonly string saved;
        readonly string fav = Path.Combine(Path.GetTempPath(), "aIE-fav-" + Guid.NewGuid().ToString("N"));

        public FavoritesTests()
        {
            Directory.CreateDirectory(Path.Combine(fav, "Local"));
            File.WriteAllText(Path.Combine(fav, "Index.url"), "[InternetShortcut]\r\nURL=" + Helpers.Page("index.html") + "\r\n");
            File.WriteAllText(Path.Combine(fav, "Local", "Second.url"), "[InternetShortcut]\r\nURL=" + Helpers.Page("second.html") + "\r\n");
            using (var k = Registry.CurrentUser.CreateSubKey(ShellFolders))
            {
                saved = k.GetValue("Favorites") as string;
                k.SetValue("Favorites", fav);
            }
            File.Delete(Path.Combine(Helpers.Setting, "favHtml"));
            foreach (var icon in Directory.GetFiles(Path.Combine(Helpers.Setting, "icon"), "*.ico"))
                File.Delete(icon);
        }

        public override void Dispose()
        {
            base.Dispose();
            using (var k = Registry.CurrentUser.CreateSubKey(ShellFolders))
                k.SetValue("Favorites", saved ?? "");
            Directory.Delete(fav, true);
        }

        static ToolStripMenuItem Item(ToolStripItemCollection items, string text) =>
            items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);

        [Fact]
        public void FavouritesMenuListsLinksAndFoldersAndOpensThem()
        {
            var mf = Helpers.Start();
            var menu = Helpers.Get<ContextMenuStrip>(mf, "favoriteRight");
            var local = Item(menu.Items, "本地收藏夹");
            Assert.Equal(Helpers.Page("index.html"), Item(local.DropDownItems, "Index").Name);
            var second = Item(Item(menu.Items, "Local").DropDownItems, "Second");
            second.PerformClick();
            Assert.True(Helpers.Until(() => mf._ActiveWebBrowser != null && mf._ActiveWebBrowser.LocationURL == Helpers.Page("second.html")));
        }

        [Fact]
        public void CtrlDSavesTheFavouriteForTheMenuAndTheStartPage()
        {
            var mf = Helpers.Start();
            Helpers.Open(mf, Helpers.Page("second.html"));
            string name = null;
            // The switch in ProcessCmdKey and the menu's own Ctrl+D shortcut each open the dialog.
            Helpers.OnDialog<Add2Fav>(d =>
            {
                name = d.txtName.Text;
                Helpers.OnDialog<Add2Fav>(again => again.btnCancel.PerformClick());
                d.btnOK.PerformClick();
            });
            var key = Message.Create(mf.Handle, 0x0100, (IntPtr)Keys.D, IntPtr.Zero);
            Helpers.Call(mf, "ProcessCmdKey", key, Keys.Control | Keys.D);
            Assert.Equal("Second page", name);
            Assert.Contains("URL=" + Helpers.Page("second.html"), File.ReadAllText(Path.Combine(fav, "Second page.url")));
            Assert.Contains("Second page", new favorite().newFav);
            new favorite().newFav = "";
            var menu = Helpers.Get<ContextMenuStrip>(mf, "favoriteRight");
            Assert.Empty(menu.Items);
            Helpers.Call(mf, "Fav_Pic_MouseClick", null, Helpers.Left(5, 5));
            Assert.Contains("Second page", Item(menu.Items, "本地收藏夹").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
        }

        [Fact]
        public void OrganiseFavouritesAsksForIEsDialog()
        {
            var mf = Helpers.Start();
            SHDocVw.ShellUIHelperClass.LastShown = null;
            Item(Helpers.Get<ContextMenuStrip>(mf, "favoriteRight").Items, "书签管理").PerformClick();
            Assert.Equal("OrganizeFavorites", SHDocVw.ShellUIHelperClass.LastShown);
        }

        [Fact]
        public void StartPageHoldsTheFavouritesAndTheLastExitList()
        {
            File.WriteAllText(Path.Combine(Helpers.Setting, "ini", "openList.ini"), "Left open|" + Helpers.Page("second.html"));
            new favorite().closedUrl();
            var mf = Helpers.Start();
            string page = File.ReadAllText(Path.Combine(Helpers.Setting, "main.html"));
            Assert.Contains("openJsWindow('" + Helpers.Page("index.html") + "')", page);
            Assert.Contains("<b>Local</b>", page);
            Assert.Contains("id=\"newFav1\"", page);
            string closed = new favorite().historyClose().ToString();
            Assert.Contains(">Left open</a>", closed);
            Assert.Equal("", new favorite().historyOpen().ToString());
        }

        [Fact]
        public void ScriptMethodsDoTheirFileAndTabWork()
        {
            var mf = Helpers.Start();
            // Without a page engine the start page has no document: saving the page throws once
            // the folder work is done.
            Assert.Throws<NullReferenceException>(() => mf.creatFolder(Path.Combine(fav, "New")));
            Assert.True(Directory.Exists(Path.Combine(fav, "New")));
            Assert.Contains("<b>New</b>", File.ReadAllText(Path.Combine(Helpers.Setting, "favHtml")));

            mf.eF(Path.Combine(fav, "New").Replace("/", "|"), "Renamed");
            Assert.True(Directory.Exists(Path.Combine(fav, "Renamed")));
            mf.movefileto("Index→x【" + fav + "】", Path.Combine(fav, "Renamed"));
            Assert.True(File.Exists(Path.Combine(fav, "Renamed", "Index.url")));
            mf.UpdateFileName("Index→x【" + Path.Combine(fav, "Renamed") + "】", "Index", "Home");
            Assert.True(File.Exists(Path.Combine(fav, "Renamed", "Home.url")));
            mf.DelteFile("Home→x【" + Path.Combine(fav, "Renamed") + "】");
            Assert.False(File.Exists(Path.Combine(fav, "Renamed", "Home.url")));
            mf.deletFolder(Path.Combine(fav, "Renamed"), "f1");
            Assert.False(Directory.Exists(Path.Combine(fav, "Renamed")));

            mf.openJsWindow(Helpers.Page("second.html"));
            Assert.True(Helpers.Until(() => mf._ActiveWebBrowser != null && mf._ActiveWebBrowser.LocationURL == Helpers.Page("second.html")));
        }
    }
}
