/*
 * Sets the status-bar counter to the number of rows with a non-empty status cell, which includes
 * rows still marked as starting, over the total row count.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace assistant
{
    public partial class fmAssistant
    {
        private void count()
        {
            int runCount = 0;
            foreach(ListViewItem lvi in lvAccount.Items)
            {
                if(lvi.SubItems[1].Text != "")
                {
                    runCount++;
                }
            }
            lbCount.Text = string.Format("运行中/总数： {0}/{1}", runCount, lvAccount.Items.Count);
        }
    }
}
