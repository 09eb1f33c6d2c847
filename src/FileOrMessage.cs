using System;
using System.Drawing;
using System.Windows.Forms;

namespace aIE_II
{
    /// <summary>
    /// 给局域网用户发送消息或文件；也用来显示收到的消息、文件和历史记录
    /// </summary>
    public class FileOrMessage : Form
    {
        private mainForm _mf;
        private string _ip;
        public TextBox txtMessage = new TextBox();
        public Button btnSend = new Button();
        public Button btnFile = new Button();
        public Button btnAccept = new Button();
        public OpenFileDialog openFile = new OpenFileDialog();
        private Action _accept;

        /// <summary>
        /// 发送窗口
        /// </summary>
        public FileOrMessage(mainForm mf, string ip, string userName)
        {
            _mf = mf;
            _ip = ip;
            InitializeComponent("发送给 " + userName + "(" + ip + ")");
            btnSend.Text = "发送消息";
            btnSend.Click += new EventHandler(btnSend_Click);
            btnFile.Text = "发送文件";
            btnFile.Left = btnSend.Right + 10;
            btnFile.Click += new EventHandler(btnFile_Click);
            Controls.Add(btnSend);
            Controls.Add(btnFile);
        }

        /// <summary>
        /// 显示窗口；accept 不为空时可以接收文件
        /// </summary>
        public FileOrMessage(string title, string text, Action accept)
        {
            InitializeComponent(title);
            txtMessage.ReadOnly = true;
            txtMessage.Text = text;
            _accept = accept;
            if (accept != null)
            {
                btnAccept.Text = "接收";
                btnAccept.Click += new EventHandler(btnAccept_Click);
                Controls.Add(btnAccept);
            }
        }

        private void InitializeComponent(string title)
        {
            Text = title;
            ClientSize = new Size(360, 220);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            txtMessage.Multiline = true;
            txtMessage.ScrollBars = ScrollBars.Vertical;
            txtMessage.SetBounds(10, 10, 340, 160);
            btnSend.SetBounds(10, 180, 90, 28);
            btnFile.SetBounds(110, 180, 90, 28);
            btnAccept.SetBounds(10, 180, 90, 28);
            Controls.Add(txtMessage);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtMessage.Text.Trim() != "")
            {
                _mf.sendMessage(_ip, txtMessage.Text);
                Close();
            }
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                _mf.sendFile(_ip, openFile.FileName);
                Close();
            }
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            _accept();
            Close();
        }
    }
}
