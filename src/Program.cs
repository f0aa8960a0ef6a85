/*
 * Entry point: runs the main form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace assistant
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new fmAssistant());
        }
    }
}
