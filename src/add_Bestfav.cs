using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace aIE_II
{
    /// <summary>
    /// 设置常用网址：名称和网址保存到 bestfav，并更新标签
    /// </summary>
    public class add_Bestfav : Form
    {
        private Label _lab;
        private DBProvider dbpv = new DBProvider();
        public TextBox txtName = new TextBox();
        public TextBox txtUrl = new TextBox();
        public Button btnOK = new Button();
        public Button btnCancel = new Button();

        public add_Bestfav(Label lab)
        {
            _lab = lab;
            Text = "设置常用网址";
            ClientSize = new Size(360, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Label lblName = new Label();
            lblName.SetBounds(10, 14, 50, 20);
            lblName.Text = "名称：";
            txtName.SetBounds(60, 12, 290, 22);
            Label lblUrl = new Label();
            lblUrl.SetBounds(10, 44, 50, 20);
            lblUrl.Text = "网址：";
            txtUrl.SetBounds(60, 42, 290, 22);
            if (lab.Tag.ToString() != "")
            {
                txtName.Text = lab.Text;
                txtUrl.Text = lab.Tag.ToString();
            }
            btnOK.SetBounds(180, 76, 80, 26);
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.SetBounds(270, 76, 80, 26);
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblName, txtName, lblUrl, txtUrl, btnOK, btnCancel });
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            string url = txtUrl.Text.Trim();
            if (name == "" || url == "")
            {
                return;
            }
            if (_lab.Tag.ToString() == "")
            {
                dbpv.SetExecuteNonQuery("insert into bestfav (name,url) values (@name,@url)",
                    new SqlParameter[] { new SqlParameter("@name", name), new SqlParameter("@url", url) });
            }
            else
            {
                dbpv.SetExecuteNonQuery("update bestfav set name=@name, url=@url where name=@oldName and url=@oldUrl",
                    new SqlParameter[] { new SqlParameter("@name", name), new SqlParameter("@url", url),
                        new SqlParameter("@oldName", _lab.Text), new SqlParameter("@oldUrl", _lab.Tag.ToString()) });
            }
            _lab.Text = name;
            _lab.Tag = url;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
