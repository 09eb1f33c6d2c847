using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace aIE_II
{
    /// <summary>
    /// 添加收藏：保存为收藏夹中的 .url 文件
    /// </summary>
    public class Add2Fav : Form
    {
        private mainForm _mf;
        public TextBox txtName = new TextBox();
        public TextBox txtUrl = new TextBox();
        public Button btnOK = new Button();
        public Button btnCancel = new Button();

        public Add2Fav(mainForm mf)
        {
            _mf = mf;
            Text = "添加收藏";
            ClientSize = new Size(360, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Label lblName = new Label();
            lblName.SetBounds(10, 14, 50, 20);
            lblName.Text = "名称：";
            txtName.SetBounds(60, 12, 290, 22);
            txtName.Text = mf.webName;
            Label lblUrl = new Label();
            lblUrl.SetBounds(10, 44, 50, 20);
            lblUrl.Text = "网址：";
            txtUrl.SetBounds(60, 42, 290, 22);
            txtUrl.Text = mf.imageComboBox1.Text.Trim();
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
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c.ToString(), "");
            }
            if (name == "" || txtUrl.Text.Trim() == "")
            {
                return;
            }
            string folder = favorite.favoritesFolder();
            File.WriteAllText(Path.Combine(folder, name + ".url"), "[InternetShortcut]\r\nURL=" + txtUrl.Text.Trim() + "\r\n");
            new favorite().newFav += favorite.linkHtml(name, txtUrl.Text.Trim(), folder);
            _mf.favoritesChanged();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
