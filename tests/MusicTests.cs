/*
 * Exercises the music player panel by calling the main form's private event handlers directly and
 * then checking three places that must agree: the on-screen song list, the musiclist table and the
 * media player's playlist. Songs go in through simulated file drops, an .mp3 navigation or
 * dgvMusic_Add. Several tests first empty musiclist so that the form starts with no saved songs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace aIE_II.Tests
{
    public class MusicTests : TestBase
    {
        /// <summary>
        /// Fetches the form's private controls by field name, so a renamed field breaks these
        /// tests.
        /// </summary>
        static ListView List(mainForm mf) => Helpers.Get<ListView>(mf, "listView1");
        static AxWMPLib.AxWindowsMediaPlayer Player(mainForm mf) => Helpers.Get<AxWMPLib.AxWindowsMediaPlayer>(mf, "_axMusic");

        /// <summary>
        /// Empties the table before starting the form, so the dropped files are the whole list. The
        /// drop handler is called directly with a FileDrop payload, skipping the drag-enter step.
        /// </summary>
        static mainForm StartWithSongs(params string[] files)
        {
            Helpers.Sql("delete from musiclist");
            var mf = Helpers.Start();
            var drop = new DataObject(DataFormats.FileDrop, files);
            Helpers.Call(mf, "listView1_DragDrop", List(mf), new DragEventArgs(drop, 0, 0, 0, DragDropEffects.All, DragDropEffects.None));
            return mf;
        }

        [Fact]
        public void PanelOpensAndSwitchesBetweenItsLists()
        {
            var mf = Helpers.Start();
            Helpers.Call(mf, "M_Setting_Click", null, EventArgs.Empty);
            // The settings handler toggles the panel: this first call opens it, and the call
            // further down closes it again.
            Assert.True(mf.MListPanel.Visible);
            Helpers.Call(mf, "MusicList_Click", null, EventArgs.Empty);
            Assert.False(List(mf).Visible);
            Assert.NotNull(Helpers.Get<WebBrowser>(mf, "mWeb"));
            Helpers.Call(mf, "AudioBook_Click", null, EventArgs.Empty);
            Assert.True(Helpers.Get<bool>(mf, "audioBookShown"));
            // Both panels share one web control, whose new-window handler is wired once.
            var newWindow = typeof(WebBrowser).GetField("NewWindow", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            Assert.Single(((Delegate)newWindow.GetValue(Helpers.Get<WebBrowser>(mf, "mWeb"))).GetInvocationList());
            Helpers.Call(mf, "PlayList_Click", null, EventArgs.Empty);
            Assert.True(List(mf).Visible);
            Assert.False(Helpers.Get<WebBrowser>(mf, "mWeb").Visible);
            Helpers.Call(mf, "M_Setting_Click", null, EventArgs.Empty);
            Assert.False(mf.MListPanel.Visible);
        }

        [Fact]
        public void DroppedFilesAndMp3LinksJoinListTableAndPlaylist()
        {
            Helpers.Sql("delete from musiclist");
            var mf = Helpers.Start();
            // Files dragged in, out and in again are offered a copy, and join the list on the
            // drop alone; a folder among them is passed over.
            var drop = new DataObject(DataFormats.FileDrop, new[] { Helpers.Mp3("one", 3), System.IO.Path.GetTempPath(), Helpers.Mp3("two", 2) });
            // Drag-enter runs twice on the same payload, and each pass must offer Copy without
            // writing anything to the table.
            for (int i = 0; i < 2; i++)
            {
                var over = new DragEventArgs(drop, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                Helpers.Call(mf, "listView1_DragEnter", List(mf), over);
                Assert.Equal(DragDropEffects.Copy, over.Effect);
            }
            Assert.Equal(0, Helpers.Query("select * from musiclist").Rows.Count);
            Helpers.Call(mf, "listView1_DragDrop", List(mf), new DragEventArgs(drop, 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
            Assert.Equal(2, Helpers.Query("select * from musiclist").Rows.Count);
            // Column 0 is a 1-based position, column 1 the title and column 3 the length as mm:ss,
            // so a 3-second file shows as 00:03.
            Assert.Equal(new[] { "1|one|00:03", "2|two|00:02" },
                List(mf).Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "|" + i.SubItems[1].Text + "|" + i.SubItems[3].Text));
            Assert.Equal(2, Player(mf).currentPlaylist.count);

            Helpers.Open(mf, Helpers.Page("index.html"));
            // Navigating the browser to an .mp3 address adds it as a third song, titled from its
            // file name without the extension.
            mf._ActiveWebBrowser.Navigate(Helpers.Page("song.mp3"));
            Assert.Equal(3, Player(mf).currentPlaylist.count);
            Assert.Equal("song", Player(mf).currentPlaylist[2].getItemInfo("Title"));
            Assert.Equal(3, List(mf).Items.Count);
        }

        [Fact]
        public void PlayPauseNextPreviousAndTheClock()
        {
            var mf = StartWithSongs(Helpers.Mp3("one", 3), Helpers.Mp3("two", 2));
            var player = Player(mf);
            Helpers.Call(mf, "MPlay_Click", null, EventArgs.Empty);
            Assert.True(mf.MListPanel.Visible);
            // Lets queued window messages run before play is requested.
            Helpers.Pump(100);
            Helpers.Call(mf, "PlayItem_Click", null, EventArgs.Empty);
            Assert.Equal("one", player.currentMedia.getItemInfo("Title"));
            var clock = Helpers.Get<Label>(mf, "lbl_now_position");
            // Either second is accepted because playback starts after a variable delay; the clock
            // must still reach one of them within 4 seconds.
            Assert.True(Helpers.Until(() => clock.Text == "00:01" || clock.Text == "00:02", 4000));
            Helpers.Call(mf, "Mpause_Click", null, EventArgs.Empty);
            string paused = player.Ctlcontrols.currentPositionString;
            // After 1.2 seconds of pumping, a paused player must still report the same position.
            Helpers.Pump(1200);
            Assert.Equal(paused, player.Ctlcontrols.currentPositionString);

            Helpers.Call(mf, "MNext_Click", null, EventArgs.Empty);
            Assert.Equal("two", player.currentMedia.getItemInfo("Title"));
            Assert.Equal(1, List(mf).FocusedItem.Index);
            // From the last song, NextItem wraps round to the first, and the focused row follows.
            Helpers.Call(mf, "NextItem_Click", null, EventArgs.Empty);
            Assert.Equal("one", player.currentMedia.getItemInfo("Title"));
            Assert.Equal(0, List(mf).FocusedItem.Index);
            // From the first song, ProveItem wraps back to the last one.
            Helpers.Call(mf, "ProveItem_Click", null, EventArgs.Empty);
            Assert.Equal("two", player.currentMedia.getItemInfo("Title"));
        }

        [Fact]
        public void SavedSongsAreLoadedIntoThePlayerAfterARestart()
        {
            // The first form saves two songs and is then closed, so the second form has to read
            // them back from the table.
            StartWithSongs(Helpers.Mp3("one", 3), Helpers.Mp3("two", 2)).Close();
            var mf = Helpers.Start();
            var player = Player(mf);
            Helpers.Call(mf, "MPlay_Click", null, EventArgs.Empty);
            // The first play request is what fills both the list and the playlist from the table,
            // so the test waits until both hold 2 songs.
            Assert.True(Helpers.Until(() => player.currentPlaylist.count == 2 && List(mf).Items.Count == 2));
            // With a row focused, play starts that row rather than the first one.
            List(mf).Items[1].Focused = true;
            Helpers.Call(mf, "MPlay_Click", null, EventArgs.Empty);
            Assert.Equal("two", player.currentMedia.getItemInfo("Title"));
            Helpers.Call(mf, "MNext_Click", null, EventArgs.Empty);
            Assert.Equal("one", player.currentMedia.getItemInfo("Title"));

            // A song added after loading lands at index 2 in both the list and the playlist.
            mf.dgvMusic_Add(new[] { Helpers.Mp3("three", 1) });
            Assert.Equal("three", List(mf).Items[2].SubItems[1].Text);
            Assert.Equal("three", player.currentPlaylist[2].getItemInfo("Title"));
        }

        [Fact]
        public void VolumeDragClickMuteAndUnmute()
        {
            var mf = Helpers.Start();
            var thumb = Helpers.Get<PictureBox>(mf, "SoundMove");
            int left = thumb.Left;
            // Dragging 5 pixels (x 2 to 7) moves the thumb 5 pixels, and the volume is set to the
            // thumb's new Left value.
            Helpers.Call(mf, "SoundMove_MouseDown", thumb, Helpers.Left(2, 2));
            Helpers.Call(mf, "SoundMove_MouseMove", thumb, Helpers.Left(7, 2));
            Assert.Equal(left + 5, thumb.Left);
            Assert.Equal(left + 5, Player(mf).settings.volume);
            Helpers.Call(mf, "MSound_Click", null, EventArgs.Empty);
            Assert.Equal(0, Player(mf).settings.volume);
            Helpers.Call(mf, "MNoSound_Click", null, EventArgs.Empty);
            // Unmuting computes the volume from the thumb's centre (Left + Width/2), not from Left
            // as dragging does.
            Assert.Equal(thumb.Left + thumb.Width / 2, Player(mf).settings.volume);
            // A press on the volume track moves the thumb straight to that x position.
            Helpers.Call(mf, "Sound_MouseDown", null, Helpers.Left(20, 2));
            Assert.Equal(20, thumb.Left);
        }

        [Fact]
        public void SearchSelectsMatchesAndAnEmptyListOffersToAdd()
        {
            Helpers.Sql("delete from musiclist");
            var mf = Helpers.Start();
            Helpers.Call(mf, "M_Setting_Click", null, EventArgs.Empty);
            // Captures the next message box; with an empty table, play offers to add songs instead
            // of playing.
            var offer = Helpers.OnMessageBox();
            Helpers.Call(mf, "MPlay_Click", null, EventArgs.Empty);
            Assert.NotNull(offer());

            mf.dgvMusic_Add(new[] { Helpers.Mp3("alpha", 1), Helpers.Mp3("beta", 1), Helpers.Mp3("alphabet", 1) });
            var search = Helpers.Get<TextBox>(mf, "MusicSearch");
            search.Text = "alpha";
            // A carriage return runs the search. "alpha" matches by substring, so it selects rows
            // 0 and 2 ("alphabet") but not "beta".
            Helpers.Call(mf, "MusicSearch_KeyPress", search, new KeyPressEventArgs('\r'));
            Assert.Equal(new[] { 0, 2 }, List(mf).SelectedIndices.Cast<int>());
        }

        [Fact]
        public void DeleteTheSelectedSongAndClearTheList()
        {
            var mf = StartWithSongs(Helpers.Mp3("one", 1), Helpers.Mp3("two", 1));
            List(mf).Items[0].Focused = true;
            // Deletes the focused row from the list, the table and the playlist together.
            Helpers.Call(mf, "DelSelectItem_Click", null, EventArgs.Empty);
            Assert.Equal("two", List(mf).Items.Cast<ListViewItem>().Single().SubItems[1].Text);
            Assert.Equal(1, Helpers.Query("select * from musiclist").Rows.Count);
            Assert.Equal("two", Player(mf).currentPlaylist[0].getItemInfo("Title"));
            Helpers.Call(mf, "ClearItem_Click", null, EventArgs.Empty);
            Assert.Empty(List(mf).Items);
            Assert.Equal(0, Helpers.Query("select * from musiclist").Rows.Count);
            Assert.Equal(0, Player(mf).currentPlaylist.count);
        }
    }
}
