using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace aIE_II
{
    /// <summary>
    /// 注册表操作：默认浏览器和 IE 的输入历史
    /// </summary>
    public class RegEdit
    {
        /// <summary>
        /// 本程序的路径
        /// </summary>
        public string progectUrl = Application.ExecutablePath;

        /// <summary>
        /// 设为默认浏览器：http 的打开命令指向本程序
        /// </summary>
        public void defaultOpen()
        {
            RegistryKey key = Registry.ClassesRoot.CreateSubKey("http\\shell\\open\\command");
            key.SetValue("", "\"" + progectUrl + "\" \"%1\"");
            key.Close();
        }

        /// <summary>
        /// 读取 IE 地址栏输入过的网址
        /// </summary>
        public StringBuilder readHistory()
        {
            StringBuilder sb = new StringBuilder();
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Internet Explorer\\TypedURLs");
            if (key != null)
            {
                foreach (string name in key.GetValueNames())
                {
                    sb.Append(key.GetValue(name).ToString() + "|");
                }
                key.Close();
            }
            return sb;
        }
    }
}
