/*
 * Lists the top-level desktop windows through user32 EnumWindows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace assistant
{
    public class FindWindows
    {
        public struct WindowInfo
        {
            public IntPtr hWnd;
        }

        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

        public static List<WindowInfo> GetAllDesktopWindows()
        {
            List<WindowInfo> windows = new List<WindowInfo>();
            EnumWindows(delegate (IntPtr hWnd, IntPtr lParam)
            {
                windows.Add(new WindowInfo() { hWnd = hWnd });
                return true;
            }, IntPtr.Zero);
            return windows;
        }
    }
}
