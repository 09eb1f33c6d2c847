/*
 * Points the current user's Favorites shell folder at a fresh temporary folder holding Index.url
 * and Local/Second.url, then checks the favourites menu, Ctrl+D, the start page and the script
 * methods against it. The constructor records the previous registry value and deletes the cached
 * favHtml and icons so everything is rebuilt from the new folder; Dispose closes the windows,
 * restores the value and deletes the folder. Script methods take an entry as name→address【folder】,
 * and the start page is reread from main.html after a restart to see their effect.
 */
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
        /// <summary>
        /// Windows records per-user shell folders under this key, and the favourites built by the
        /// program in these tests come from its Favorites value.
        /// </summary>
        const string ShellFolders = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";
        /// <summary>
        /// Null when the value was absent; Dispose then writes an empty string.
        /// </summary>
        readonly string saved;
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes, so each test instance gets its own
        /// folder.
        /// </summary>
        readonly string fav = Path.Combine(Path.GetTempPath(), "aIE-fav-" + Guid.NewGuid().ToString("N"));

        public FavoritesTests()
        {
            Directory.CreateDirectory(Path.Combine(fav, "Local"));
            // A .url file is an ini-style InternetShortcut section whose URL line holds the
            // address.
            File.WriteAllText(Path.Combine(fav, "Index.url"), "[InternetShortcut]\r\nURL=" + Helpers.Page("index.html") + "\r\n");
            File.WriteAllText(Path.Combine(fav, "Local", "Second.url"), "[InternetShortcut]\r\nURL=" + Helpers.Page("second.html") + "\r\n");
            using (var k = Registry.CurrentUser.CreateSubKey(ShellFolders))
            {
                saved = k.GetValue("Favorites") as string;
                k.SetValue("Favorites", fav);
            }
            // Removing the cached favHtml and icons forces the program to build them again from
            // the temporary folder.
            File.Delete(Path.Combine(Helpers.Setting, "favHtml"));
            foreach (var icon in Directory.GetFiles(Path.Combine(Helpers.Setting, "icon"), "*.ico"))
                File.Delete(icon);
        }

        public override void Dispose()
        {
            // Windows are closed before the registry is restored and the folder deleted, so the
            // program is done with them first.
            base.Dispose();
            using (var k = Registry.CurrentUser.CreateSubKey(ShellFolders))
                k.SetValue("Favorites", saved ?? "");
            Directory.Delete(fav, true);
        }

        /// <summary>
        /// Single throws when no item or more than one has the text, so a missing or duplicated
        /// entry fails the test.
        /// </summary>
        static ToolStripMenuItem Item(ToolStripItemCollection items, string text) =>
            items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);

        [Fact]
        public void FavouritesMenuListsLinksAndFoldersAndOpensThem()
        {
            var mf = Helpers.Start();
            var menu = Helpers.Get<ContextMenuStrip>(mf, "favoriteRight");
            var local = Item(menu.Items, "本地收藏夹");
            // A link's menu entry shows the file name without .url and keeps the address in Name.
            Assert.Equal(Helpers.Page("index.html"), Item(local.DropDownItems, "Index").Name);
            // Each subfolder gets its own menu entry, named after the folder, holding its links.
            var second = Item(Item(menu.Items, "Local").DropDownItems, "Second");
            second.PerformClick();
            Assert.True(Helpers.Until(() => mf._ActiveWebBrowser != null && mf._ActiveWebBrowser.LocationURL == Helpers.Page("second.html")));
        }

        [Fact]
        public void CtrlDSavesTheFavouriteForTheMenuAndTheStartPage()
        {
            var mf = Helpers.Start();
            Helpers.Open(mf, Helpers.Page("second.html"));
            var names = new System.Collections.Generic.List<string>();
            // A polling timer is used instead of OnDialog so every Add2Fav that appears is
            // answered and recorded; the list then proves exactly one appeared.
            var answer = new Timer { Interval = 50 };
            answer.Tick += delegate
            {
                var d = Application.OpenForms.OfType<Add2Fav>().FirstOrDefault(f => f.Visible);
                if (d != null) { names.Add(d.txtName.Text); d.btnOK.PerformClick(); }
            };
            answer.Start();
            // 0x0100 is WM_KEYDOWN; the call blocks until the modal dialog has been answered.
            var key = Message.Create(mf.Handle, 0x0100, (IntPtr)Keys.D, IntPtr.Zero);
            Helpers.Call(mf, "ProcessCmdKey", key, Keys.Control | Keys.D);
            answer.Dispose();
            // The name offered is the page's title.
            Assert.Equal(new[] { "Second page" }, names);
            Assert.Contains("URL=" + Helpers.Page("second.html"), File.ReadAllText(Path.Combine(fav, "Second page.url")));
            // newFav is read through a fresh favorite object, so it is not held per instance; it
            // is cleared so later tests start without it.
            Assert.Contains("Second page", new favorite().newFav);
            new favorite().newFav = "";
            var menu = Helpers.Get<ContextMenuStrip>(mf, "favoriteRight");
            // The menu starts empty and is only filled by the click on the favourites picture
            // below.
            Assert.Empty(menu.Items);
            Helpers.Call(mf, "Fav_Pic_MouseClick", null, Helpers.Left(5, 5));
            Assert.Contains("Second page", Item(menu.Items, "本地收藏夹").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
        }

        [Fact]
        public void OrganiseFavouritesAsksForIEsDialog()
        {
            var mf = Helpers.Start();
            // Clearing LastShown means the assertion can only pass from this click.
            SHDocVw.ShellUIHelperClass.LastShown = null;
            Item(Helpers.Get<ContextMenuStrip>(mf, "favoriteRight").Items, "书签管理").PerformClick();
            Assert.Equal("OrganizeFavorites", SHDocVw.ShellUIHelperClass.LastShown);
        }

        [Fact]
        public void StartPageHoldsTheFavouritesAndTheLastExitList()
        {
            // Each openList.ini entry is a title and an address separated by a pipe.
            File.WriteAllText(Path.Combine(Helpers.Setting, "ini", "openList.ini"), "Left open|" + Helpers.Page("second.html"));
            // A shortcut created only so DelteFile below has something to remove.
            File.WriteAllText(Path.Combine(fav, "Gone.url"), "[InternetShortcut]\r\nURL=http://gone.example/\r\n");
            new favorite().closedUrl();
            var mf = Helpers.Start();
            string page = File.ReadAllText(Path.Combine(Helpers.Setting, "main.html"));
            Assert.Contains("openJsWindow('" + Helpers.Page("index.html") + "')", page);
            Assert.Contains("<b>Local</b>", page);
            Assert.Contains("id=\"newFav1\"", page);
            // The entry from openList.ini appears as a link titled with its text; historyOpen
            // yields an empty string here.
            string closed = new favorite().historyClose().ToString();
            Assert.Contains(">Left open</a>", closed);
            Assert.Equal("", new favorite().historyOpen().ToString());

            // The 移动 link hands its answer on as a folder inside the Favorites folder.
            Assert.Contains("','" + fav + "\\\\'+d);return false;\">移动</a>", page);
            new favorite().saveFolderFile();
            // The tests pass x as the address: the later checks show the name and the folder
            // inside 【】 are what find the file.
            mf.UpdateFileName("Second→x【" + Path.Combine(fav, "Local") + "】", "Second", "Two");
            mf.movefileto("Index→x【" + fav + "】", fav + "\\" + "Local");
            // eF takes the folder path with '/' turned into '|'; the folder is renamed, so Index,
            // moved into Local above, ends up in Work.
            mf.eF(Path.Combine(fav, "Local").Replace("/", "|"), "Work");
            mf.DelteFile("Gone→x【" + fav + "】");
            mf.Close();
            // Restarting writes main.html again from the changed folder.
            Helpers.Start();
            page = File.ReadAllText(Path.Combine(Helpers.Setting, "main.html"));
            Assert.DoesNotContain("<b>Local</b>", page);
            // The moved entry is written HTML-encoded, with its real address and the folder it now
            // sits in.
            Assert.Contains(System.Net.WebUtility.HtmlEncode("Index→" + Helpers.Page("index.html") + "【" + Path.Combine(fav, "Work") + "】"), page);
            Assert.Contains(">Two</a>", page);
            Assert.DoesNotContain(">Second</a>", page);
            Assert.DoesNotContain("Gone", page);
        }

        [Fact]
        public void ScriptMethodsDoTheirFileAndTabWork()
        {
            var mf = Helpers.Start();
            // Without a page engine the start page has no document: saving the page throws once
            // the folder work is done.
            Assert.Throws<NullReferenceException>(() => mf.creatFolder(Path.Combine(fav, "New")));
            // The folder and the favHtml entry exist even though the call threw.
            Assert.True(Directory.Exists(Path.Combine(fav, "New")));
            Assert.Contains("<b>New</b>", File.ReadAllText(Path.Combine(Helpers.Setting, "favHtml")));

            mf.eF(Path.Combine(fav, "New").Replace("/", "|"), "Renamed");
            Assert.True(Directory.Exists(Path.Combine(fav, "Renamed")));
            // Only the folder itself is renamed, though its name stands in the path above it too.
            Directory.CreateDirectory(Path.Combine(fav, "Local", "Loc"));
            mf.eF(Path.Combine(fav, "Local", "Loc").Replace("/", "|"), "Place");
            Assert.True(Directory.Exists(Path.Combine(fav, "Local", "Place")));
            mf.movefileto("Index→x【" + fav + "】", Path.Combine(fav, "Renamed"));
            Assert.True(File.Exists(Path.Combine(fav, "Renamed", "Index.url")));
            mf.UpdateFileName("Index→x【" + Path.Combine(fav, "Renamed") + "】", "Index", "Home");
            Assert.True(File.Exists(Path.Combine(fav, "Renamed", "Home.url")));
            mf.DelteFile("Home→x【" + Path.Combine(fav, "Renamed") + "】");
            Assert.False(File.Exists(Path.Combine(fav, "Renamed", "Home.url")));
            // Deleting the folder removes it with its contents.
            mf.deletFolder(Path.Combine(fav, "Renamed"), "f1");
            Assert.False(Directory.Exists(Path.Combine(fav, "Renamed")));

            // openJsWindow opens the address in the browser, as the start page's links do.
            mf.openJsWindow(Helpers.Page("second.html"));
            Assert.True(Helpers.Until(() => mf._ActiveWebBrowser != null && mf._ActiveWebBrowser.LocationURL == Helpers.Page("second.html")));
        }
    }
}
