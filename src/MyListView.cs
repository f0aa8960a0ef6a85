/*
 * A ListView that paints through a double buffer and, on a left-button double-click, flips the
 * check mark of the item under the cursor before normal message handling continues.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace assistant
{
    public class MyListView : ListView
    {
        private const int WM_LBUTTONDBLCLK = 0x0203;

        [DllImport("User32.dll")]
        public static extern int GetCursorPos(out Point point);

        public MyListView()
        {
            //设置双缓冲
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        protected override void WndProc(ref Message m)
        {
            //拦截双击
            if (m.Msg == WM_LBUTTONDBLCLK)
            {
                Point screenPoint;
                // The cursor is read in screen coordinates, so it is converted to client
                // coordinates before hit-testing.
                GetCursorPos(out screenPoint);
                Point clientPoint = this.PointToClient(screenPoint);
                ListViewItem itemAt = this.GetItemAt(clientPoint.X, clientPoint.Y);
                if (itemAt != null)
                {
                    itemAt.Checked = !itemAt.Checked;
                }
            }
            // Runs for every message, including the double-click, so default handling follows the
            // toggle.
            base.WndProc(ref m);
        }
    }
}
