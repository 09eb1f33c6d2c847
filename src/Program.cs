using System;
using System.Threading;
using System.Windows.Forms;

namespace aIE_II
{
    static class Program
    {
        /// <summary>
        /// 程序已启动的信号：再次启动时通知已运行的窗口
        /// </summary>
        public static EventWaitHandle ProgramStarted;

        [STAThread]
        static void Main()
        {
            bool createNew;
            ProgramStarted = new EventWaitHandle(false, EventResetMode.AutoReset, "aIE_II_ProgramStarted", out createNew);
            if (!createNew)
            {
                ProgramStarted.Set();
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new mainForm());
        }
    }
}
