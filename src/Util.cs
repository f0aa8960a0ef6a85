/*
 * Small shared helpers: the exit flag that stops a running batch login, the MD5 of a file and a
 * delay that keeps the window responsive.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

namespace assistant
{
    public static class Util
    {
        /// <summary>
        /// Set when the main form closes.
        /// </summary>
        public static bool exited = false;

        /// <summary>
        /// Lower-case hex MD5 of the file, or "" when the file is missing.
        /// </summary>
        public static string md5_hash(string path)
        {
            if (!File.Exists(path))
                return "";
            using (MD5 md5 = MD5.Create())
            using (FileStream fs = File.OpenRead(path))
                return BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "").ToLower();
        }

        /// <summary>
        /// Waits the given number of milliseconds while pumping window messages.
        /// </summary>
        public static void delay(int milliseconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }
    }
}
