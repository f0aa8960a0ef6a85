/*
 * On close, sets loginOK and Util.exited so that a running batch-login wait ends, releases the hot
 * keys, then saves the settings.
 */
using System.Windows.Forms;

namespace assistant
{
    public partial class fmAssistant
    {
        private void fmAssistant_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.loginOK = true;
            Util.exited = true;
            if (hotkey != null)
            {
                hotkey.UnregisterHotkeys();
            }
            save();
        }
    }
}
