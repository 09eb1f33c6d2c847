using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace aIE_II.Tests
{
    public class DatabaseTests : TestBase
    {
        [Fact]
        public void AddressHistoryIsReadWrittenAndCleared()
        {
            Helpers.Sql("delete from history");
            Helpers.Sql("insert into history (title,url,times) values ('','Old page$http://old.example/','')");
            using (var mf = Helpers.Start())
            {
                Assert.Contains("　 Old page", mf.imageComboBox1.Items.Cast<object>().Select(o => o.ToString()));
                mf.imageComboBox1.Text = "127.0.0.1/";
                Helpers.Set(mf, "_ActiveWebBrowser", new AxSHDocVw.AxWebBrowser());
                mf.WriteTxt();
                mf.WriteTxt();
                var rows = Helpers.Query("select url, num from history where url like '%127.0.0.1%'");
                Assert.Equal(1, rows.Rows.Count);
                Assert.Equal("$http://127.0.0.1/", rows.Rows[0][0].ToString());
                Assert.Equal("1", rows.Rows[0][1].ToString());
                Helpers.Call(mf, "清空列表ToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(0, Helpers.Query("select * from history").Rows.Count);
                mf.Close();
            }
        }
    }
}
