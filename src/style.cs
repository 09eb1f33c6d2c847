/*
 * Keeps the main window's bounds as one text line top|left|width|height in
 * SettingInfo\ini\style.ini under the program folder; readStyle gives 0|0|889|556 when no file
 * exists.
 */
using System.IO;
using System.Windows.Forms;

namespace aIE_II
{
    /// <summary>
    /// 窗口位置和大小的保存与读取
    /// </summary>
    public class style
    {
        private static string file = Application.StartupPath + "\\SettingInfo\\ini\\style.ini";

        /// <summary>
        /// 返回 top|left|width|height，没有保存时为设计时的位置和大小
        /// </summary>
        public string readStyle()
        {
            if (File.Exists(file))
            {
                return File.ReadAllText(file);
            }
            return "0|0|889|556";
        }

        /// <summary>
        /// 记录窗口位置和大小
        /// </summary>
        public static void recordLocation(int top, int left, int width, int height)
        {
            // Throws if the ini folder does not exist.
            File.WriteAllText(file, top + "|" + left + "|" + width + "|" + height);
        }
    }
}
