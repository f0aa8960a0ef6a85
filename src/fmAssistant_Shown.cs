/*
 * If auto batch login is enabled, pumps messages for about three seconds so the window stays
 * responsive, then runs the batch login of the checked rows. time() rounds to whole seconds, so
 * the real wait can be somewhat shorter than three seconds.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace assistant
{
    public partial class fmAssistant
    {
        private void fmAssistant_Shown(object sender, EventArgs e)
        {
            if (this.MenuItem_Pi.Checked)
            {
                long start = time();
                while (true)
                {
                    if (time() - start >= 3)
                        break;
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                tbBatchLogin_Click(this, null);
            }
        }
    }
}
