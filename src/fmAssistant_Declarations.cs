/*
 * Declares the Win32 calls, message constants, copy-data layout and account record shared by the
 * form's partial files, together with SendCmd, which turns a command name into a message posted to
 * one helper window.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace assistant
{
    public partial class fmAssistant
    {
        /// <summary>
        /// Queues the message and returns without waiting, so a command's effect shows up only when
        /// the helper reports back later.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hwnd, int msg, uint wParam, uint lParam);

        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int GetSystemMetrics(int mVal);

        [DllImport("user32.dll")]
        public static extern int WindowFromPoint(int xPoint, int yPoint);

        #region 消息结构体及自定义消息
        /// <summary>
        /// Compared against WParam in WndProc to catch a minimize request.
        /// </summary>
        private const int SC_MINIMIZE = 0xF020;//发送最小化的命令

        private const int WM_COPYDATA = 0x4A;//复制数据消息
        private const int WM_USER = 0x400 + 10;
        /// <summary>
        /// Layout read from WM_COPYDATA's lParam in DefWndProc. lpData is marshalled as an ANSI
        /// string that holds the helper's '|'-separated report.
        /// </summary>
        public struct COPYDATASTRUCT//用于复制传递的数据结构 
        {
            public IntPtr dwData; //any value //这个是我们定义的一个值，在接收时用来确认数据是否我们需要的 
            public int cbData;  //指定lpData内存区域的字节数 
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData; //发送给目标窗口所在进程的数据 
        }

        #endregion

        #region 顽童标记结构体
        /// <summary>
        /// A struct, so every read from a ListViewItem.Tag or from a list yields a copy. Changes
        /// must be stored back into the Tag, and List.Remove matches an entry only when all its
        /// fields compare equal.
        /// </summary>
        public struct account
        {
            public string savefn;    //挂机状态顽童主存档文件名
            public string playerName;   //账户角色名
            public string server;   //服务器
            public string serverCN;
            /// <summary>
            /// Set from the latest report; commands are sent only while it is non-zero.
            /// </summary>
            public Int64 handle;    //顽童句柄
            /// <summary>
            /// Distinct handles reported for this account since the last duplicate check in
            /// DefWndProc.
            /// </summary>
            public List<long> handlelist; //历史句柄记录
            /// <summary>
            /// Last state text from reports, shown in the tray menu entries.
            /// </summary>
            public string status;   //挂机状态 "" = 未挂机
            public bool check;      //记录是否选中
            public string memo; //备注
            public string bind; //绑定模式
        }
        #endregion

        #region 发送命令给顽童
        /// <summary>
        /// Each name maps to one message number; an unknown name posts nothing.
        /// </summary>
        private void SendCmd(string cmd, Int64 handle)
        {
            switch (cmd)
            {
                case "hide":
                    PostMessage((IntPtr)handle, 16475, 0, 0);
                    break;
                case "show":
                    PostMessage((IntPtr)handle, 16476, 0, 0);
                    break;
                case "switchView":
                    PostMessage((IntPtr)handle, 16477, 0, 0);
                    break;
                case "report":
                    PostMessage((IntPtr)handle, 16478, 0, 0);
                    break;
                case "exit":
                    PostMessage((IntPtr)handle, 16479, 0, 0);
                    break;
            }
        }
        #endregion
    }
}
