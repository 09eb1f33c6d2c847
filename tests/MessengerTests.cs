using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace aIE_II.Tests
{
    /// <summary>A second messenger user on 127.0.0.2, where the program's announcements go.</summary>
    sealed class Peer : IDisposable
    {
        public readonly UdpClient Udp = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 2425));
        public readonly TcpListener Tcp = new TcpListener(IPAddress.Parse("127.0.0.2"), 2425);
        /// <summary>
        /// Where the program itself listens for both datagrams and file connections.
        /// </summary>
        static readonly IPEndPoint Program = new IPEndPoint(IPAddress.Loopback, 2425);

        public Peer()
        {
            // With this timeout, a Receive with nothing pending throws after five seconds instead
            // of hanging the test.
            Udp.Client.ReceiveTimeout = 5000;
            Tcp.Start();
        }

        public void Send(string text)
        {
            // Commands are encoded as UTF-8, so non-ASCII names survive.
            var data = Encoding.UTF8.GetBytes(text);
            Udp.Send(data, data.Length, Program);
        }

        /// <summary>The next datagram from the program, pumping the window meanwhile.</summary>
        public string Receive()
        {
            // Pumping instead of blocking lets the program's window run while waiting; after five
            // seconds the blocking Receive below is reached and its own timeout throws.
            var end = DateTime.Now.AddSeconds(5);
            while (Udp.Available == 0 && DateTime.Now < end)
                Helpers.Pump(20);
            // Receive fills in the sender, which is not needed.
            var from = new IPEndPoint(IPAddress.Any, 0);
            return Encoding.UTF8.GetString(Udp.Receive(ref from));
        }

        public void Dispose()
        {
            // Closing the sockets frees the address and port for the next test's Peer.
            Udp.Close();
            Tcp.Stop();
        }
    }

    public class MessengerTests : TestBase
    {
        /// <summary>
        /// xUnit makes a new test object per test, so each test binds a fresh Peer.
        /// </summary>
        readonly Peer peer = new Peer();

        public override void Dispose()
        {
            // Closing the windows first lets the program's EXIT go out while the peer is still
            // bound.
            base.Dispose();
            peer.Dispose();
        }

        static ListView Users(mainForm mf) => Helpers.Get<ListView>(mf, "lvwDisplayUser");
        static string Ini(string name) => Path.Combine(Helpers.Setting, "ini", name);

        mainForm StartAndMeet()
        {
            var mf = Helpers.Start();
            // The first datagram after start is the program announcing itself with its name.
            Assert.Equal("ENTRY|" + mf.name, peer.Receive());
            peer.Send("ANSENTRY|Peer");
            Assert.True(Helpers.Until(() => Users(mf).Items.Count == 1));
            // Opening the panel and selecting the only user is what later handlers act on.
            Helpers.Call(mf, "ipmsg_pic_Click", null, EventArgs.Empty);
            Users(mf).Items[0].Selected = true;
            return mf;
        }

        [Fact]
        public void UsersFindEachOtherRefreshAndLeave()
        {
            var mf = StartAndMeet();
            // The first two columns are the peer's name and its address.
            Assert.Equal(new[] { "Peer", "127.0.0.2" }, Users(mf).Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(2).Select(s => s.Text));
            Assert.Equal("在线用户：1", Helpers.Get<Label>(mf, "lblUserCount").Text);
            // An ENTRY from a known address replaces its name and is answered with ANSENTRY.
            peer.Send("ENTRY|Peer again");
            Assert.Equal("ANSENTRY|" + mf.name, peer.Receive());
            Assert.Equal("Peer again", Users(mf).Items[0].Text);

            // label6_Click empties the list and announces again, so the peer must answer to
            // reappear.
            Helpers.Call(mf, "label6_Click", null, EventArgs.Empty);
            Assert.Empty(Users(mf).Items);
            Assert.Equal("ENTRY|" + mf.name, peer.Receive());
            peer.Send("ANSENTRY|Peer");
            Assert.True(Helpers.Until(() => Users(mf).Items.Count == 1));
            peer.Send("EXIT|Peer");
            Assert.True(Helpers.Until(() => Users(mf).Items.Count == 0));
            mf.Close();
            // Closing the main window announces EXIT with the program's name.
            Assert.Equal("EXIT|" + mf.name, peer.Receive());
        }

        [Fact]
        public void MessagesReachTheOtherEndAndBothHistories()
        {
            File.Delete(Ini("ipmsgHistory.txt"));
            var mf = StartAndMeet();
            // Double-clicking the selected user opens the send window in mf.fom.
            Helpers.Call(mf, "lvwDisplayUser_DoubleClick", null, EventArgs.Empty);
            var send = mf.fom;
            send.txtMessage.Text = "hello peer";
            send.btnSend.PerformClick();
            Assert.Equal("MSG|" + mf.name + "|hello peer", peer.Receive());

            peer.Send("MSG|Peer|hello back");
            // An incoming message opens a new window, so the wait needs a different instance as
            // well as the text.
            Assert.True(Helpers.Until(() => mf.fom != send && mf.fom.txtMessage.Text == "hello back"));
            Assert.Contains("Peer", mf.fom.Text);
            string history = File.ReadAllText(Ini("ipmsgHistory.txt"));
            Assert.Contains("hello peer", history);
            // The history records the sender as name(address).
            Assert.Contains("Peer(127.0.0.2)", history);
            // label10_Click_1 loads the history into the message box.
            Helpers.Call(mf, "label10_Click_1", null, EventArgs.Empty);
            Assert.Contains("hello back", mf.fom.txtMessage.Text);
        }

        [Fact]
        public void FilesAreSentAndSavedAfterAccepting()
        {
            var mf = StartAndMeet();
            string file = Path.Combine(Path.GetTempPath(), "aIE-send.txt");
            File.WriteAllText(file, "file body");
            // Accepting is started before sendFile so its connection is taken; ReadToEnd returns
            // once the program closes the stream.
            var accept = peer.Tcp.AcceptTcpClientAsync();
            mf.sendFile("127.0.0.2", file);
            using (var reader = new StreamReader(accept.Result.GetStream()))
                Assert.Equal(mf.name + "|aIE-send.txt\nfile body", reader.ReadToEnd());

            // Received files are saved under SettingInfo/receive with the sent name; removing it
            // first proves the save below.
            string saved = Path.Combine(Helpers.Setting, "receive", "from-peer.txt");
            File.Delete(saved);
            using (var c = new TcpClient())
            {
                c.Client.Bind(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0));
                c.Connect(IPAddress.Loopback, 2425);
                var data = Encoding.UTF8.GetBytes("Peer|from-peer.txt\nreceived body");
                c.GetStream().Write(data, 0, data.Length);
            }
            // The accept button must be on the window before it can be clicked.
            Assert.True(Helpers.Until(() => mf.fom != null && mf.fom.Text.Contains("Peer") && mf.fom.btnAccept.Parent != null));
            // Nothing is written until the file is accepted.
            Assert.False(File.Exists(saved));
            mf.fom.btnAccept.PerformClick();
            Assert.Equal("received body", File.ReadAllText(saved));
        }

        [Fact]
        public void AFileForAUserWhoLeftIsReportedAndNotRecorded()
        {
            File.Delete(Ini("ipmsgHistory.txt"));
            var mf = Helpers.Start();
            string file = Path.Combine(Path.GetTempPath(), "aIE-send.txt");
            File.WriteAllText(file, "file body");
            var told = Helpers.OnMessageBox();
            mf.sendFile("127.0.0.3", file);
            Assert.Equal("OK提示", told());
            Assert.False(File.Exists(Ini("ipmsgHistory.txt")));
        }

        [Fact]
        public void NoteAndNicknameSurviveARestart()
        {
            File.Delete(Ini("ipmsgNote.ini"));
            var mf = StartAndMeet();
            Helpers.OnDialog<ipmsgNoteName>(d => { d.txtNote.Text = "colleague"; d.btnOK.PerformClick(); });
            Helpers.Call(mf, "changeNoteName_menu_Click", null, EventArgs.Empty);
            // The note is shown in the third column.
            Assert.Equal("colleague", Users(mf).Items[0].SubItems[2].Text);

            Helpers.Call(mf, "localName_DoubleClick", null, EventArgs.Empty);
            var box = Helpers.Get<TextBox>(mf, "ChangeName_txt");
            Assert.True(box.Visible);
            box.Text = "Tester";
            // Enter, as '\r', confirms the new name, which is announced at once.
            Helpers.Call(mf, "ChangeName_txt_KeyPress", box, new KeyPressEventArgs('\r'));
            Assert.Equal("ENTRY|Tester", peer.Receive());
            mf.Close();
            // Discards the EXIT sent on close so the next Receive sees the new start's ENTRY.
            peer.Receive();

            mf = StartAndMeet();
            Assert.Equal("Tester", Helpers.Get<Label>(mf, "localName").Text);
            Assert.Equal("colleague", Users(mf).Items[0].SubItems[2].Text);
            // Removing the saved name lets later tests start with the default name.
            File.Delete(Ini("ipmsgName.ini"));
        }

        [Fact]
        public void PanelOpensClosesAndMoves()
        {
            var mf = Helpers.Start();
            var panel = Helpers.Get<Panel>(mf, "ipmsg_panel");
            Helpers.Call(mf, "ipmsg_pic_Click", null, EventArgs.Empty);
            Assert.True(panel.Visible);
            var at = panel.Location;
            Helpers.Call(mf, "ipmsg_panel_MouseDown", panel, Helpers.Left(10, 10));
            Helpers.Call(mf, "ipmsg_panel_MouseMove", panel, Helpers.Left(4, 30));
            // Pressing at (10,10) and moving to (4,30) must shift the panel by -6 and +20.
            Assert.Equal(new System.Drawing.Point(at.X - 6, at.Y + 20), panel.Location);
            Helpers.Call(mf, "label8_Click", null, EventArgs.Empty);
            Assert.False(panel.Visible);
            // Alt+W, sent as WM_SYSKEYDOWN, shows the closed panel again.
            Helpers.Call(mf, "ProcessCmdKey", Message.Create(mf.Handle, 0x0104, (IntPtr)Keys.W, IntPtr.Zero), Keys.Alt | Keys.W);
            Assert.True(panel.Visible);
        }
    }
}
