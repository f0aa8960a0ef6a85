/*
 * Holds a multicast delegate for string arrays, a synchronized method that adds handlers to it,
 * and a method that re-posts a call to the UI thread through BeginInvoke when it is made from
 * another thread.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace assistant
{
    public partial class fmAssistant
    {
        internal delegate void StringArrayHandler(string[] str);

        private StringArrayHandler stringArrayHandler;

        [MethodImpl(MethodImplOptions.Synchronized)]
        private void addStringArrayHandler(StringArrayHandler handler)
        {
            stringArrayHandler += handler;
        }

        private void invokeStringArray(string[] strArray)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new StringArrayHandler(invokeStringArray), new object[] { strArray });
            }
        }
    }
}
