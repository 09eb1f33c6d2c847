using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace aIE_II
{
    /// <summary>
    /// 收藏夹、起始页和打开过的网页列表
    /// </summary>
    public class favorite
    {
        private static string path = Application.StartupPath + "\\SettingInfo\\";
        private static string openFile = path + "ini\\openList.ini";
        private static string closeFile = path + "ini\\closeList.ini";
        private static string pending = "";

        /// <summary>
        /// 刚添加的收藏（HTML），起始页下次加载完成时加入
        /// </summary>
        public string newFav
        {
            get { return pending; }
            set { pending = value; }
        }

        /// <summary>
        /// 收藏夹路径（注册表）
        /// </summary>
        public static string favoritesFolder()
        {
            RegistryKey sk = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");
            return sk.GetValue("Favorites").ToString();
        }

        /// <summary>
        /// 读取收藏夹：链接为“标题|地址;”，文件夹为“名称;”，其后是它的链接
        /// </summary>
        public StringBuilder ReadFaverite(string folder, string type)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string file in Directory.GetFiles(folder, "*" + type))
            {
                sb.Append(Path.GetFileNameWithoutExtension(file) + "|" + readUrl(file) + ";");
            }
            foreach (string dir in Directory.GetDirectories(folder))
            {
                sb.Append(Path.GetFileName(dir) + ";");
                sb.Append(ReadFaverite(dir, type).ToString());
            }
            return sb;
        }

        private static string readUrl(string file)
        {
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.StartsWith("URL="))
                {
                    return line.Substring(4);
                }
            }
            return "";
        }

        /// <summary>
        /// 一条收藏的 HTML
        /// </summary>
        public static string linkHtml(string name, string url, string folder)
        {
            string file = js(name + "→" + url + "【" + folder + "】");
            return "<li><a href=\"#\" onclick=\"window.external.openJsWindow('" + js(url) + "');return false;\">" + WebUtility.HtmlEncode(name) + "</a>"
                + " <a href=\"#\" onclick=\"var n=prompt('新名称','');if(n)window.external.UpdateFileName('" + file + "','" + js(name) + "',n);return false;\">改名</a>"
                + " <a href=\"#\" onclick=\"var d=prompt('移到文件夹','');if(d)window.external.movefileto('" + file + "','" + js(favoritesFolder()) + "\\\\'+d);return false;\">移动</a>"
                + " <a href=\"#\" onclick=\"window.external.DelteFile('" + file + "');this.parentNode.style.display='none';return false;\">删除</a></li>";
        }

        private static string js(string text)
        {
            return WebUtility.HtmlEncode(text.Replace("\\", "\\\\").Replace("'", "\\'"));
        }

        /// <summary>
        /// 由收藏夹生成起始页的收藏部分
        /// </summary>
        private string favoritesHtml()
        {
            string root = favoritesFolder();
            StringBuilder sb = new StringBuilder();
            sb.Append("<a href=\"#\" onclick=\"var n=prompt('文件夹名称','');if(n)window.external.creatFolder('" + js(root) + "\\\\'+n);return false;\">新建文件夹</a><ul>");
            foreach (string file in Directory.GetFiles(root, "*.url"))
            {
                sb.Append(linkHtml(Path.GetFileNameWithoutExtension(file), readUrl(file), root));
            }
            sb.Append("</ul>");
            int id = 0;
            foreach (string dir in Directory.GetDirectories(root))
            {
                id++;
                string name = Path.GetFileName(dir);
                sb.Append("<div id=\"f" + id + "\"><b>" + WebUtility.HtmlEncode(name) + "</b>"
                    + " <a href=\"#\" onclick=\"var n=prompt('新名称','');if(n)window.external.eF('" + js(dir.Replace("\\", "|").Replace("/", "|")) + "',n);return false;\">改名</a>"
                    + " <a href=\"#\" onclick=\"window.external.deletFolder('" + js(dir) + "','f" + id + "');return false;\">删除</a><ul>");
                foreach (string file in Directory.GetFiles(dir, "*.url"))
                {
                    sb.Append(linkHtml(Path.GetFileNameWithoutExtension(file), readUrl(file), dir));
                }
                sb.Append("</ul></div>");
            }
            sb.Append("<div id=\"newFav1\"></div>");
            return sb.ToString();
        }

        /// <summary>
        /// 生成起始页 main.html
        /// </summary>
        public void addFavrit()
        {
            string content = Properties.url.head + Properties.url.String1 + favoritesHtml() + Properties.url.String2 + Properties.url.String3 + Properties.url.String4;
            File.WriteAllText(path + "main.html", content, Encoding.UTF8);
        }

        /// <summary>
        /// 新建、删除文件夹后重新保存收藏部分
        /// </summary>
        public void saveFolderFile()
        {
            File.WriteAllText(path + "favHtml", favoritesHtml(), Encoding.UTF8);
        }

        /// <summary>
        /// 打开的网页列表：add 加入“标题|地址”，del 按序号删除
        /// </summary>
        public void closeList(string entry, string action)
        {
            var list = new System.Collections.Generic.List<string>();
            if (File.Exists(openFile))
            {
                list.AddRange(File.ReadAllLines(openFile));
            }
            if (action == "add")
            {
                list.Add(entry);
            }
            else if (action == "del")
            {
                list.RemoveAt(int.Parse(entry));
            }
            File.WriteAllLines(openFile, list.ToArray());
        }

        /// <summary>
        /// 退出时：打开的网页成为上次关闭的网页
        /// </summary>
        public void closedUrl()
        {
            string[] list = File.Exists(openFile) ? File.ReadAllLines(openFile) : new string[0];
            File.WriteAllLines(closeFile, list);
            File.WriteAllText(openFile, "");
        }

        public StringBuilder historyOpen()
        {
            return listHtml(openFile);
        }

        public StringBuilder historyClose()
        {
            return listHtml(closeFile);
        }

        private static StringBuilder listHtml(string file)
        {
            StringBuilder sb = new StringBuilder();
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int i = line.LastIndexOf('|');
                    if (i < 0) continue;
                    sb.Append("<a href=\"#\" onclick=\"window.external.openJsWindow('" + js(line.Substring(i + 1)) + "');return false;\">"
                        + WebUtility.HtmlEncode(line.Substring(0, i)) + "</a><br/>");
                }
            }
            return sb;
        }

        /// <summary>
        /// 整理收藏夹
        /// </summary>
        public void organizeFavorites()
        {
            SHDocVw.ShellUIHelper helper = new SHDocVw.ShellUIHelperClass();
            object o = null;
            helper.ShowBrowserUI("OrganizeFavorites", ref o);
        }
    }
}
