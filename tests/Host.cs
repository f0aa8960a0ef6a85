using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using assistant;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace assistant.Tests
{
    /// <summary>
    /// Runs the program's own form as Main creates it, in the folder the program runs from
    /// (Application.StartupPath, the test host's folder): the helper stand-in and its user32
    /// stand-in are copied there first, because the constructor warns when the helper is missing.
    /// Each test gets fresh account files and settings, and everything is removed afterwards.
    /// </summary>
    public abstract class Host : IDisposable
    {
        [DllImport("user32.dll")]
        protected static extern bool PostMessage(IntPtr hwnd, int msg, uint wParam, uint lParam);

        [DllImport("user32.dll")]
        protected static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        protected static readonly string Dir = Application.StartupPath;
        protected static readonly string AccountDir = Path.Combine(Dir, "account");
        protected static readonly string OptionFile = Path.Combine(Dir, "option.ini");
        private static readonly string[] helperFiles = { "wt36game.exe", "wt36game.exe.config", "libuser32.so", "libUser32.so" };
        private static readonly List<string> copied = new List<string>();

        protected fmAssistant form;

        static Host()
        {
            string built = Path.GetDirectoryName(typeof(Host).Assembly.Location);
            foreach (string name in helperFiles)
            {
                string target = Path.Combine(Dir, name);
                if (!File.Exists(target) && File.Exists(Path.Combine(built, name)))
                {
                    File.Copy(Path.Combine(built, name), target);
                    copied.Add(target);
                }
            }
            // The program starts the helper through a path with a backslash, which hides the
            // helper's own folder from Mono's library search, so the helper finds its user32
            // stand-in through LD_LIBRARY_PATH, as in the README's start command.
            Environment.SetEnvironmentVariable("LD_LIBRARY_PATH", Dir);
            AppDomain.CurrentDomain.DomainUnload += delegate
            {
                foreach (string file in copied)
                    File.Delete(file);
            };
        }

        protected Host()
        {
            KillHelpers();
            if (Directory.Exists(AccountDir))
                Directory.Delete(AccountDir, true);
            Directory.CreateDirectory(AccountDir);
            File.Delete(OptionFile);
            Util.exited = false;
            fmAssistant.PaiZhiList.Clear();
        }

        public void Dispose()
        {
            if (form != null)
                form.Dispose();
            KillHelpers();
            Directory.Delete(AccountDir, true);
            File.Delete(OptionFile);
        }

        /// <summary>
        /// Writes account\&lt;savefn&gt; with a [login] section and, when values are given, the
        /// [report] section the helper stand-in reads.
        /// </summary>
        protected static void Account(string savefn, string name, string server, string values = null, string state = null)
        {
            string text = "[login]\r\nname=" + name + "\r\nsname=" + server + "\r\noname=A\r\n";
            if (values != null || state != null)
                text += "[report]\r\n" + (state != null ? "state=" + state + "\r\n" : "") + (values != null ? "values=" + values + "\r\n" : "");
            File.WriteAllText(Path.Combine(AccountDir, savefn), text, System.Text.Encoding.Default);
        }

        /// <summary>
        /// Creates and shows the main form the way Main does, which runs Load and the refresh.
        /// </summary>
        protected void Start()
        {
            form = new fmAssistant();
            form.Show();
            Pump(300);
        }

        protected T Field<T>(string name)
        {
            return (T)typeof(fmAssistant).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
        }

        protected void SetField(string name, object value)
        {
            typeof(fmAssistant).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        /// <summary>
        /// Invokes one of the form's private handlers with the form as sender.
        /// </summary>
        protected void Call(string handler, object args = null)
        {
            MethodInfo method = typeof(fmAssistant).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            object[] parameters = method.GetParameters().Length == 2 ? new object[] { form, args ?? EventArgs.Empty } : new object[0];
            method.Invoke(form, parameters);
        }

        protected ListView List
        {
            get { return Field<ListView>("lvAccount"); }
        }

        protected ListViewItem Row(string name)
        {
            return List.Items.Cast<ListViewItem>().First(i => i.Text == name);
        }

        protected string Status(string name)
        {
            return Row(name).SubItems[1].Text;
        }

        protected string[] Names()
        {
            return List.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        protected void Select(params string[] names)
        {
            foreach (ListViewItem item in List.Items)
                item.Selected = names.Contains(item.Text);
        }

        /// <summary>
        /// Delivers a report as a real WM_COPYDATA message whose COPYDATASTRUCT lies in unmanaged
        /// memory, through the form's WndProc.
        /// </summary>
        protected void Report(string text)
        {
            byte[] bytes = System.Text.Encoding.Default.GetBytes(text);
            fmAssistant.COPYDATASTRUCT cds = new fmAssistant.COPYDATASTRUCT() { cbData = bytes.Length + 1, lpData = text };
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
            try
            {
                Marshal.StructureToPtr(cds, lParam, false);
                Message m = Message.Create(form.Handle, 0x4A, IntPtr.Zero, lParam);
                object[] args = { m };
                typeof(fmAssistant).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
                Marshal.DestroyStructure(lParam, typeof(fmAssistant.COPYDATASTRUCT));
            }
            finally
            {
                Marshal.FreeHGlobal(lParam);
            }
        }

        /// <summary>
        /// A report with the given fields 0 to 2 and fifteen values.
        /// </summary>
        protected static string ReportText(string savefn, string state, long handle, string values)
        {
            return savefn + "|" + state + "|" + handle + "|" + values;
        }

        protected static void Pump(int milliseconds)
        {
            Pump(() => false, milliseconds);
        }

        /// <summary>
        /// Processes window messages until the condition holds or the time is up.
        /// </summary>
        protected static bool Pump(Func<bool> until, int milliseconds = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until())
                    return true;
                Thread.Sleep(20);
            }
            return until();
        }

        /// <summary>
        /// Answers the next modal dialog that opens (a message box, fmMemo, fmHotKey or config).
        /// </summary>
        protected static void OnDialog(Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        protected static T Control<T>(Form dialog, string name)
        {
            return (T)dialog.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(dialog);
        }

        /// <summary>
        /// The command lines of the helper stand-ins running now, by process id.
        /// </summary>
        protected static Dictionary<int, string> Helpers()
        {
            Dictionary<int, string> helpers = new Dictionary<int, string>();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                try
                {
                    string cmdline = File.ReadAllText(Path.Combine(dir, "cmdline")).Replace('\0', ' ').Trim();
                    if (int.TryParse(Path.GetFileName(dir), out pid) && cmdline.Contains("wt36game.exe"))
                        helpers[pid] = cmdline;
                }
                catch (IOException) { }
            }
            return helpers;
        }

        protected static void KillHelpers()
        {
            foreach (int pid in Helpers().Keys)
            {
                try
                {
                    System.Diagnostics.Process.GetProcessById(pid).Kill();
                }
                catch (ArgumentException) { }
            }
        }
    }
}
