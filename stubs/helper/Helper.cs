/*
 * Stand-in for the helper program that the assistant launches for each account (exeFile). It is
 * not the game helper: it only plays its part in the message protocol. Started as
 * "savefn hide bind", it reports login and then the state of its own save file, account\<savefn>
 * beside it, whose [report] section holds state (run when absent) and values, the 15 '|'-separated
 * fields 3 to 17 of a report. Reports go to the assistant's main window, found by its title, as one
 * WM_COPYDATA string "savefn|state|handle|field3|...|field17". Started with no arguments it only
 * shows its window and never reports.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace helper
{
    public class Helper : Form
    {
        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        private const int WM_COPYDATA = 0x4A;
        private const string mainTitle = "三十六计多开助理";

        private string savefn;
        private string hide;
        private string bind;
        private string state = "login";
        private string fileState;
        /// <summary>
        /// The state that the timer reports after login.
        /// </summary>
        private string nextState;
        private string values;
        private Timer timer = new Timer() { Interval = 1000 };

        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new Helper(args));
        }

        public Helper(string[] args)
        {
            Width = 300;
            Height = 80;
            Text = "wt36game";
            if (args.Length < 3)
                return;
            savefn = args[0];
            hide = args[1];
            bind = args[2];
            readFile();
            nextState = fileState;
            timer.Tick += delegate { timer.Stop(); setState(nextState); };
            Shown += delegate { setState("login"); timer.Start(); };
        }

        private void readFile()
        {
            assistant.IniFile ini = new assistant.IniFile(Path.Combine(Path.Combine(Application.StartupPath, "account"), savefn));
            fileState = ini.Read("report", "state", "run");
            values = ini.Read("report", "values", "");
        }

        private void setState(string newState)
        {
            state = newState;
            Text = string.Format("{0} {1} {2}", savefn, bind, state);
            report();
            if (state == "run" && hide == "1")
                Hide();
        }

        private void report()
        {
            IntPtr main = FindWindow(null, mainTitle);
            if (main == IntPtr.Zero)
                return;
            string[] fields = new string[15];
            string[] given = values.Split('|');
            for (int i = 0; i < fields.Length; i++)
                fields[i] = i < given.Length ? given[i] : "";
            string text = string.Join("|", savefn, state, Handle.ToInt64(), string.Join("|", fields));
            COPYDATASTRUCT cds = new COPYDATASTRUCT()
            {
                cbData = Encoding.Default.GetByteCount(text) + 1,
                lpData = text
            };
            SendMessage(main, WM_COPYDATA, Handle, ref cds);
        }

        protected override void WndProc(ref Message m)
        {
            if (savefn != null)
            {
                switch (m.Msg)
                {
                    case 16471:
                        readFile();
                        setState(fileState);
                        break;
                    case 16472:
                        setState("run");
                        break;
                    case 16473:
                        setState("zanting");
                        break;
                    case 16475:
                        Hide();
                        break;
                    case 16476:
                        Show();
                        break;
                    case 16477:
                        Visible = !Visible;
                        break;
                    case 16478:
                        report();
                        break;
                    case 16479:
                        setState("exiting");
                        setState("exit");
                        Application.Exit();
                        break;
                    case 16480:
                        nextState = state;
                        setState("login");
                        timer.Start();
                        break;
                }
            }
            base.WndProc(ref m);
        }
    }
}
