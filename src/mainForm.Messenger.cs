using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace aIE_II
{
    /// <summary>
    /// 局域网文件传送（ipmsg）：UDP 广播发现用户、收发消息，TCP 传送文件
    /// </summary>
    public partial class mainForm : Form
    {
        /// <summary>
        /// Mouse position inside ipmsg_panel at the moment of the press. MouseMove adds the change
        /// from this point to the panel's position, so the grabbed spot stays under the cursor.
        /// </summary>
        private Point ipmsgXY;

        #region 网络
        /// <summary>
        /// 开启接收端口、监听线程，并广播上线
        /// </summary>
        public void StartLink()
        {
            // UDP messages and TCP file transfers share this one port. Peers are always addressed
            // at ipSent.Port, so every instance must be configured with the same value.
            int port = Convert.ToInt32(ConfigurationManager.AppSettings["ipmsgPort"]);
            ipReceive = new IPEndPoint(IPAddress.Parse(ConfigurationManager.AppSettings["ipmsgAddress"]), port);
            // Broadcast target for ENTRY and EXIT. Its port is also reused whenever a single peer
            // is addressed directly.
            ipSent = new IPEndPoint(IPAddress.Parse(ConfigurationManager.AppSettings["ipmsgBroadcast"]), port);
            try
            {
                socketReceive = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                socketReceive.Bind(ipReceive);
                chat = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // The TCP listener binds the same address and port as the UDP socket. This works
                // because the two use different protocols.
                chat.Bind(ipReceive);
                chat.Listen(5);
            }
            catch (SocketException)
            {
                // 端口已被另一个窗口使用：本窗口不提供局域网传送
                socketReceive.Close();
                socketReceive = null;
                return;
            }
            // Outgoing datagrams come from an ephemeral port on the same local address. Replies
            // are therefore always sent to the configured port, never to the sender's source port.
            socketSent = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Without EnableBroadcast, sending to the broadcast address throws SocketException.
            socketSent.EnableBroadcast = true;
            socketSent.Bind(new IPEndPoint(ipReceive.Address, 0));
            // Accepts are chained: each fileAccept call posts the next BeginAccept.
            chat.BeginAccept(new AsyncCallback(fileAccept), null);
            // A background thread, so a blocked ReceiveFrom does not keep the process alive after
            // the form closes.
            tBroadCast = new Thread(listen);
            tBroadCast.IsBackground = true;
            tBroadCast.Start();
            // Announces this user. Each peer answers with ANSENTRY sent straight to this address,
            // which fills the user list.
            sendTo(ipSent, "ENTRY|" + name);
        }

        /// <summary>
        /// Messages are UTF-8 text with fields separated by '|'. The first field is the command.
        /// </summary>
        private void sendTo(IPEndPoint to, string msg)
        {
            byte[] data = Encoding.UTF8.GetBytes(msg);
            socketSent.SendTo(data, to);
        }

        private void listen()
        {
            // 65536 bytes covers the largest possible UDP payload, so a datagram is never cut
            // short.
            byte[] buffer = new byte[65536];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n;
                try
                {
                    n = socketReceive.ReceiveFrom(buffer, ref from);
                }
                catch (ObjectDisposedException)
                {
                    // stopLink closes socketReceive, which ends this thread through
                    // ObjectDisposedException.
                    return;
                }
                catch (SocketException)
                {
                    // A failed receive is skipped and the loop keeps listening.
                    continue;
                }
                string msg = Encoding.UTF8.GetString(buffer, 0, n);
                string fromIp = ((IPEndPoint)from).Address.ToString();
                // Drops our own broadcasts echoed back to us, which is why ip must hold the real
                // local address. BeginInvoke needs a window handle, so nothing is posted before
                // the handle exists.
                if (fromIp != ip && IsHandleCreated)
                {
                    // The ListView and the message windows belong to the UI thread, so the
                    // handling is posted there.
                    BeginInvoke(new Action<string, string>(received), fromIp, msg);
                }
            }
        }

        private void received(string fromIp, string msg)
        {
            // Splits into at most 3 parts, so a message text containing '|' stays whole. For
            // example, "MSG|Tom|a|b" gives "MSG", "Tom", "a|b".
            string[] parts = msg.Split(new char[] { '|' }, 3);
            // who is empty when there is no second field. Unknown commands match no case and are
            // ignored.
            string who = parts.Length > 1 ? parts[1] : "";
            switch (parts[0])
            {
                case "ENTRY":
                    addUser(fromIp, who);
                    // The reply goes only to the newcomer, at the shared port, so it learns who is
                    // already online without another broadcast.
                    sendTo(new IPEndPoint(IPAddress.Parse(fromIp), ipSent.Port), "ANSENTRY|" + name);
                    break;
                case "ANSENTRY":
                    addUser(fromIp, who);
                    break;
                case "EXIT":
                    // Rows are keyed by the IP in column 1. The loop breaks right after Remove,
                    // because continuing a foreach over a changed collection throws.
                    foreach (ListViewItem item in lvwDisplayUser.Items)
                    {
                        if (item.SubItems[1].Text == fromIp)
                        {
                            lvwDisplayUser.Items.Remove(item);
                            break;
                        }
                    }
                    userCount();
                    break;
                case "MSG":
                    string text = parts.Length > 2 ? parts[2] : "";
                    addHistory(who + "(" + fromIp + ") " + DateTime.Now + "：" + text);
                    // Each message opens its own window. fom holds only the latest one.
                    fom = new FileOrMessage("来自 " + who + "(" + fromIp + ") 的消息", text, null);
                    fom.Show();
                    break;
            }
        }

        /// <summary>
        /// Keyed on IP. An existing row is updated in place, so a peer that re-announces under a
        /// new name still has only one row.
        /// </summary>
        private void addUser(string userIp, string userName)
        {
            ListViewItem found = null;
            foreach (ListViewItem item in lvwDisplayUser.Items)
            {
                if (item.SubItems[1].Text == userIp)
                {
                    found = item;
                }
            }
            if (found == null)
            {
                // Columns: nickname, IP, note.
                found = new ListViewItem(new string[] { "", userIp, "" });
                lvwDisplayUser.Items.Add(found);
            }
            found.SubItems[0].Text = userName;
            found.SubItems[2].Text = readNote(userIp);
            userCount();
        }

        private void userCount()
        {
            lblUserCount.Text = "在线用户：" + lvwDisplayUser.Items.Count;
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        public void sendMessage(string toIp, string text)
        {
            // The text is the third field, so it may contain '|'. The whole UTF-8 message must fit
            // in one UDP datagram, or SendTo throws SocketException.
            sendTo(new IPEndPoint(IPAddress.Parse(toIp), ipSent.Port), "MSG|" + name + "|" + text);
            addHistory(name + " → " + toIp + " " + DateTime.Now + "：" + text);
        }

        /// <summary>
        /// 发送文件：TCP 连接对方，先发“昵称|文件名”一行，再发文件内容
        /// </summary>
        public void sendFile(string toIp, string file)
        {
            // Wire format: one UTF-8 line "name|file name\n", then the raw bytes. There is no
            // length field; the receiver knows the file has ended when the connection closes.
            using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                // Binding to the configured local address makes the peer see our listed IP as the
                // source.
                s.Bind(new IPEndPoint(ipReceive.Address, 0));
                try
                {
                    s.Connect(new IPEndPoint(IPAddress.Parse(toIp), ipSent.Port));
                }
                catch (SocketException)
                {
                    MessageBox.Show("文件发送失败，对方可能已经下线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                s.Send(Encoding.UTF8.GetBytes(name + "|" + Path.GetFileName(file) + "\n"));
                // The whole file is read into memory before it is sent.
                s.Send(File.ReadAllBytes(file));
                // Shutting down the send side ends the stream. The receiver's Receive then returns
                // 0 and the file is complete.
                s.Shutdown(SocketShutdown.Send);
            }
            addHistory(name + " → " + toIp + " " + DateTime.Now + "：发送文件 " + Path.GetFileName(file));
        }

        /// <summary>
        /// Runs on a thread-pool thread. It blocks while reading the whole stream, then hands the
        /// result to the UI thread.
        /// </summary>
        private void fileAccept(IAsyncResult ar)
        {
            Socket s;
            try
            {
                s = chat.EndAccept(ar);
                // Re-armed before this connection is handled, so other senders can be accepted
                // meanwhile.
                chat.BeginAccept(new AsyncCallback(fileAccept), null);
            }
            catch (ObjectDisposedException)
            {
                // stopLink closes chat, which ends the accept chain here.
                return;
            }
            string fromIp = ((IPEndPoint)s.RemoteEndPoint).Address.ToString();
            MemoryStream ms = new MemoryStream();
            byte[] buffer = new byte[65536];
            int n;
            // Reads until the sender shuts down its side, when Receive returns 0.
            while ((n = s.Receive(buffer)) > 0)
            {
                ms.Write(buffer, 0, n);
            }
            s.Close();
            byte[] all = ms.ToArray();
            // The first '\n' ends the header; any later '\n' bytes belong to the file. For
            // example, "Tom|a.txt\nhi\n" gives the header "Tom", "a.txt" and 3 data bytes "hi\n".
            int nl = Array.IndexOf(all, (byte)'\n');
            string[] head = Encoding.UTF8.GetString(all, 0, nl).Split('|');
            byte[] data = new byte[all.Length - nl - 1];
            Array.Copy(all, nl + 1, data, 0, data.Length);
            BeginInvoke(new MethodInvoker(delegate
            {
                // GetFileName drops any directory part of the name sent by the peer, so the write
                // stays inside the receive folder.
                string file = Path.GetFileName(head[1]);
                addHistory(head[0] + "(" + fromIp + ") " + DateTime.Now + "：发送文件 " + file);
                fom = new FileOrMessage("来自 " + head[0] + "(" + fromIp + ") 的文件", file + "（" + data.Length + " 字节），是否接收？", delegate
                {
                    // This is the accept action handed to FileOrMessage. The folder is created
                    // first because WriteAllBytes does not create it. An existing file with the
                    // same name is overwritten.
                    Directory.CreateDirectory(path + "receive");
                    File.WriteAllBytes(path + "receive\\" + file, data);
                });
                fom.Show();
            }));
        }

        private void stopLink(object sender, FormClosingEventArgs e)
        {
            // socketReceive is null when StartLink could not bind, so there is nothing to announce
            // or close.
            if (socketReceive == null)
            {
                return;
            }
            // EXIT is sent before the sockets close, so peers remove this user's row.
            sendTo(ipSent, "EXIT|" + name);
            // Closing makes the listen thread and the pending accept end through
            // ObjectDisposedException.
            socketReceive.Close();
            chat.Close();
        }
        #endregion

        #region 昵称、备注、历史
        /// <summary>
        /// 显示昵称和 IP，连接设计器没有的事件
        /// </summary>
        private void ipmsg_button()
        {
            // A saved nickname takes precedence over the Windows user name.
            name = File.Exists(path + "ini\\ipmsgName.ini") ? File.ReadAllText(path + "ini\\ipmsgName.ini") : Environment.UserName;
            ip = ConfigurationManager.AppSettings["ipmsgAddress"];
            // With a wildcard bind address the real IP, the second '|' field of getMacAndIp, is
            // needed to filter out our own broadcasts.
            if (ip == "0.0.0.0")
            {
                ip = getMacAndIp().Split('|')[1];
            }
            localName.Text = name;
            ipName.Text = ip;
            ChangeName_txt.KeyPress += new KeyPressEventHandler(ChangeName_txt_KeyPress);
            ipmsg_panel.MouseMove += new MouseEventHandler(ipmsg_panel_MouseMove);
            // The EXIT broadcast is sent when the form closes.
            FormClosing += new FormClosingEventHandler(stopLink);
        }

        private void localName_DoubleClick(object sender, EventArgs e)
        {
            ChangeName_txt.Text = localName.Text;
            ChangeName_txt.Location = localName.Location;
            ChangeName_txt.Visible = true;
            ChangeName_txt.BringToFront();
            ChangeName_txt.Focus();
        }

        private void label7_Click(object sender, EventArgs e)
        {
            localName_DoubleClick(sender, e);
        }

        private void ChangeName_txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter with a non-blank name commits the change; other keys only edit the text.
            if (e.KeyChar == '\r' && ChangeName_txt.Text.Trim() != "")
            {
                // '|' is the field separator, so it is stripped from the name.
                name = ChangeName_txt.Text.Trim().Replace("|", "");
                File.WriteAllText(path + "ini\\ipmsgName.ini", name);
                localName.Text = name;
                ChangeName_txt.Visible = false;
                // Re-announcing makes peers update the name in this IP's row.
                sendTo(ipSent, "ENTRY|" + name);
            }
        }

        private string readNote(string userIp)
        {
            if (File.Exists(path + "ini\\ipmsgNote.ini"))
            {
                foreach (string line in File.ReadAllLines(path + "ini\\ipmsgNote.ini"))
                {
                    if (line.StartsWith(userIp + "|"))
                    {
                        // The note is everything after the first '|', so it may itself contain
                        // '|'.
                        return line.Substring(userIp.Length + 1);
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 保存用户备注（按 IP）
        /// </summary>
        public void setNote(string userIp, string note)
        {
            List<string> lines = new List<string>();
            if (File.Exists(path + "ini\\ipmsgNote.ini"))
            {
                lines.AddRange(File.ReadAllLines(path + "ini\\ipmsgNote.ini"));
            }
            // Removing before adding keeps at most one line per IP.
            lines.RemoveAll(l => l.StartsWith(userIp + "|"));
            lines.Add(userIp + "|" + note);
            File.WriteAllLines(path + "ini\\ipmsgNote.ini", lines.ToArray());
            foreach (ListViewItem item in lvwDisplayUser.Items)
            {
                if (item.SubItems[1].Text == userIp)
                {
                    item.SubItems[2].Text = note;
                }
            }
        }

        private void addHistory(string line)
        {
            File.AppendAllText(path + "ini\\ipmsgHistory.txt", line + Environment.NewLine);
        }

        private void changeNoteName_menu_Click(object sender, EventArgs e)
        {
            if (lvwDisplayUser.SelectedItems.Count > 0)
            {
                ListViewItem item = lvwDisplayUser.SelectedItems[0];
                ipnote = new ipmsgNoteName(this, item.SubItems[1].Text, item.SubItems[2].Text);
                ipnote.ShowDialog();
            }
        }

        private void lvwDisplayUser_DoubleClick(object sender, EventArgs e)
        {
            if (lvwDisplayUser.SelectedItems.Count > 0)
            {
                ListViewItem item = lvwDisplayUser.SelectedItems[0];
                fom = new FileOrMessage(this, item.SubItems[1].Text, item.SubItems[0].Text);
                fom.Show();
            }
        }

        private void label10_Click_1(object sender, EventArgs e)
        {
            string text = File.Exists(path + "ini\\ipmsgHistory.txt") ? File.ReadAllText(path + "ini\\ipmsgHistory.txt") : "";
            fom = new FileOrMessage("历史记录", text, null);
            fom.Show();
        }
        #endregion

        #region 面板
        private void label6_Click(object sender, EventArgs e)
        {
            // Refresh: the list is cleared and ENTRY broadcast again, then refilled from the
            // ANSENTRY replies.
            lvwDisplayUser.Items.Clear();
            userCount();
            sendTo(ipSent, "ENTRY|" + name);
        }

        private void label8_Click(object sender, EventArgs e)
        {
            ipmsg_panel.Visible = false;
        }

        private void ipmsg_pic_Click(object sender, EventArgs e)
        {
            if (ipmsg_panel.Visible)
            {
                ipmsg_panel.Visible = false;
            }
            else
            {
                // Places the panel 25 px in from the bottom-right corner of webPanel.
                ipmsg_panel.Left = webPanel.Width - ipmsg_panel.Width - 25;
                ipmsg_panel.Top = webPanel.Height - ipmsg_panel.Height - 25;
                ipmsg_panel.Visible = true;
                ipmsg_panel.BringToFront();
            }
        }

        private void ipmsg_panel_MouseDown(object sender, MouseEventArgs e)
        {
            ipmsgXY = e.Location;
        }

        private void ipmsg_panel_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // e is in panel coordinates, which move with the panel, so ipmsgXY stays valid
                // throughout the drag.
                ipmsg_panel.Left += e.X - ipmsgXY.X;
                ipmsg_panel.Top += e.Y - ipmsgXY.Y;
            }
        }

        private void lvwDisplayUser_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void lvwDisplayUser_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void lvwDisplayUser_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.Graphics.DrawImage(aIE_II.Properties.Resources.M_L_Head, e.Bounds);
            e.DrawText();
        }
        #endregion
    }
}
