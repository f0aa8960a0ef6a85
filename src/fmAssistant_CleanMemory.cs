/*
 * Makes sure empty.exe exists in the system directory, writing the embedded resource there
 * whenever the file's MD5 differs from a fixed value. It then starts that program with no window,
 * passing the helper executable's base name as the argument. It does not wait for the child.
 * Failures, such as lacking rights to write that directory, propagate to the callers, and they
 * catch them.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace assistant
{
    public partial class fmAssistant
    {
        private void cleanMemory()
        {
            #region 提取empty.exe
            string emptyFile = Environment.SystemDirectory + "\\empty.exe";
            if (Util.md5_hash(emptyFile).ToLower() != "523d5c39f9d8d2375c3df68251fa2249")
            {
                //提取资源中的 empty.exe
                byte[] data = Properties.Resources.empty;
                FileStream fs = new FileStream(emptyFile, FileMode.Create, FileAccess.Write);
                fs.Write(data, 0, data.Length);
                fs.Close();
            }
            #endregion

            using (Process p = new Process())
            {
                // With UseShellExecute off, a bare name is found through the Windows search path,
                // and that path includes the system directory.
                p.StartInfo.FileName = "empty";
                p.StartInfo.Arguments = "wt36game";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.Start();
            }
        }
    }
}
