/*
 * At load, arms the edge-hide timer from its menu setting, records the restore position, builds
 * the account list and starts the ten-minute memory timer. A minimized form hides, and since
 * ShowInTaskbar is false the tray icon is then the only way back. A restored window with both Left
 * and Top negative returns to 0,0.
 */
using System;
using System.Windows.Forms;

namespace assistant
{
    public partial class fmAssistant
    {
        private void fmAssistant_Load(object sender, EventArgs e)
        {
            this.JudgeWinMouPosition.Enabled = this.MenuItem_Hide.Checked;
            this.location = this.Location;
            this.tbRefresh_Click(this, null);
            this.timerMemory.Enabled = true;
        }
        private void fmAssistant_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                if(this.Left < 0 && this.Top < 0)
                {
                    this.Left = 0;
                    this.Top = 0;
                }
            }
        }
    }
}
