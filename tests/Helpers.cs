using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace aIE_II.Tests
{
    /// <summary>
    /// Under the test host, Application.StartupPath is the host's own folder: the program's
    /// SettingInfo is linked there once, so the program finds its data as it does beside its exe.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        /// <summary>Closes the windows a test opened, as exit does.</summary>
        public virtual void Dispose()
        {
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                f.Close();
            Helpers.Pump(50);
        }

        static TestBase()
        {
            string target = Path.Combine(Application.StartupPath, "SettingInfo");
            System.Diagnostics.Process.Start("ln", "-sfn \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SettingInfo") + "\" \"" + target + "\"").WaitForExit();
        }
    }

    /// <summary>Reaches the forms' handlers and fields the way the designer wires them.</summary>
    static class Helpers
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            var m = target.GetType().GetMethod(method, All);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static T Get<T>(object target, string field)
        {
            var f = target.GetType().GetField(field, All);
            return f != null ? (T)f.GetValue(target) : (T)target.GetType().GetProperty(field, All).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, All).SetValue(target, value);
        }

        /// <summary>Starts the main window as Program.Main does, and lets its start-up run.</summary>
        public static mainForm Start()
        {
            if (Program.ProgramStarted == null)
                Program.ProgramStarted = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);
            var mf = new mainForm();
            mf.Show();
            Pump(300);
            return mf;
        }

        public static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static System.Data.DataTable Query(string sql) => new DBProvider().GetDS(sql, "t").Tables[0];

        public static void Sql(string sql) => new DBProvider().SetExecuteNonQuery(sql);

        public static string Page(string name) => "http://127.0.0.1/" + name;

        /// <summary>Opens an address the way Enter in the address box does, and waits for it.</summary>
        public static void Open(mainForm mf, string url)
        {
            mf.imageComboBox1.Text = url;
            mf.WebBrowserGo();
            Until(() => mf._ActiveWebBrowser != null && mf._ActiveWebBrowser.LocationURL == url);
            Pump(100);
        }

        /// <summary>Acts on a modal dialog of type T (named typeName, if given) once it is open.</summary>
        public static void OnDialog<T>(Action<T> act, string typeName = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T t && f.Visible && !(f is mainForm) && (typeName == null || f.GetType().Name == typeName))
                    {
                        timer.Dispose();
                        act(t);
                        return;
                    }
            };
            timer.Start();
        }

        /// <summary>Answers the next message box, and gives back its text.</summary>
        public static Func<string> OnMessageBox()
        {
            string text = null;
            OnDialog<Form>(f => { text = string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)) + f.Text; f.Close(); }, "MessageBoxForm");
            return () => text;
        }

        /// <summary>Writes an MPEG-1 layer III file of silent 128 kbit/s frames lasting the given seconds.</summary>
        public static string Mp3(string name, int seconds)
        {
            string file = Path.Combine(Path.GetTempPath(), name + ".mp3");
            var frame = new byte[417];
            frame[0] = 0xFF; frame[1] = 0xFB; frame[2] = 0x90;
            using (var f = File.Create(file))
                for (int i = 0; i < seconds * 44100 / 1152 + 1; i++)
                    f.Write(frame, 0, frame.Length);
            return file;
        }

        public static MouseEventArgs Left(int x, int y) => new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);

        public static string Setting => Path.Combine(Application.StartupPath, "SettingInfo");

        /// <summary>Pumps the message loop until the condition holds or the time runs out.</summary>
        public static bool Until(Func<bool> condition, int ms = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }
    }
}
