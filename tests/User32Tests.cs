/*
 * Drives the main form through its user32-backed jobs: refreshing the account list from files,
 * sliding the window off the top edge and back, a hotkey that hides and restores window and tray
 * icon, and closing the older window when a second one reports for the same account. Each test
 * builds state through Host helpers, calls private handlers by name, then pumps messages until the
 * effect shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace assistant.Tests
{
    /// <summary>
    /// The jobs that go through user32 (here its stand-in): the refresh, the edge hide, the boss
    /// key and the exit sent to a second handle of one account.
    /// </summary>
    public class User32Tests : Host
    {
        /// <summary>
        /// Records every message id it receives, in order, before default handling, so a test can
        /// see what was sent to its handle.
        /// </summary>
        private class Recorder : Form
        {
            public List<int> Messages = new List<int>();

            protected override void WndProc(ref Message m)
            {
                Messages.Add(m.Msg);
                base.WndProc(ref m);
            }
        }

        [Fact]
        public void RefreshListsAccountFilesAndKeepsOrderAndChecks()
        {
            Account("a_1.stc", "A1", "S1");
            Account("b_2.stc", "B2", "S2");
            // A file name with no underscore, or with nothing before it, is left out, so only A1
            // and B2 are listed.
            Account("nounderscore.stc", "N", "S3");
            Account("_9.stc", "U", "S4");
            Start();
            Assert.Equal(new[] { "A1", "B2" }, Names());

            Row("B2").Checked = true;
            Select("B2");
            // Moving the checked B2 above A1 sets an order the refresh must keep; the new C0 goes
            // after it and the deleted A1 drops out.
            Call("menuItemUp_Click");
            Account("c_0.stc", "C0", "S0");
            File.Delete(Path.Combine(AccountDir, "a_1.stc"));
            Call("MenuItem_Refresh_Click");

            Assert.Equal(new[] { "B2", "C0" }, Names());
            Assert.True(Row("B2").Checked);
            Assert.False(Row("C0").Checked);
            // No account is running, so the label shows 0 of the 2 listed.
            Assert.Equal("运行中/总数： 0/2", Field<ToolStripStatusLabel>("lbCount").Text);
        }

        [Fact]
        public void WindowAtTheTopEdgeSlidesAwayAndBack()
        {
            Start();
            form.Bounds = new Rectangle(200, 0, 300, 400);
            SetField("pause", false);
            Cursor.Position = new Point(900, 800);
            Pump(200);

            Call("JudgeWinMouPosition_Tick");
            // With the cursor away and the window touching y 0, it slides up until 3 of its 400
            // pixels stay visible: 3 minus 400 gives -397.
            Assert.Equal(-397, form.Top);

            Pump(200);
            Cursor.Position = new Point(350, 1);
            Pump(200);
            Call("JudgeWinMouPosition_Tick");
            // The cursor at x 350, inside 200 to 500, on that visible strip brings the window
            // fully back.
            Assert.Equal(0, form.Top);
        }

        [Fact]
        public void BossKeyTogglesTrayIconAndWindow()
        {
            Start();
            OnDialog(dialog =>
            {
                Control<ComboBox>(dialog, "cbKey1").SelectedIndex = 0;
                Control<ComboBox>(dialog, "cbKey2").SelectedItem = Keys.F9;
                Control<Button>(dialog, "btnBossKeyOK").PerformClick();
            });
            Call("MenuItem_BossKey_Click");
            Assert.NotNull(form.hotkey);
            NotifyIcon tray = Field<NotifyIcon>("notifyIcon");

            // 0x0312 is WM_HOTKEY; posting it with the registered id acts as a key press, and each
            // press flips both window and tray icon.
            Assert.True(PostMessage(form.Handle, 0x0312, (uint)form.BossKey, 0));
            Assert.True(Pump(() => !tray.Visible, 5000));
            Assert.False(form.Visible);

            PostMessage(form.Handle, 0x0312, (uint)form.BossKey, 0);
            Assert.True(Pump(() => tray.Visible, 5000));
            Assert.True(form.Visible);

            // The choice is saved on close, and the next start registers it again.
            Call("MenuItem_Exit_Click");
            // Clears the static exit flag so the second Start in this process runs.
            Util.exited = false;
            Start();
            PostMessage(form.Handle, 0x0312, (uint)form.BossKey, 0);
            Assert.True(Pump(() => !Field<NotifyIcon>("notifyIcon").Visible, 5000));
        }

        [Fact]
        public void SecondHandleOfAnAccountClosesTheFirst()
        {
            Account("a_1.stc", "A1", "S1");
            Start();
            using (Recorder first = new Recorder())
            using (Recorder second = new Recorder())
            {
                first.Show();
                second.Show();
                Report(ReportText("a_1.stc", "run", first.Handle.ToInt64(), "0|1|2|3|4|5|6|7|8|9|10|11|12|13|14"));
                Report(ReportText("a_1.stc", "run", second.Handle.ToInt64(), "0|1|2|3|4|5|6|7|8|9|10|11|12|13|14"));

                // Only the older handle gets message 16479, and the account keeps the newer
                // handle.
                Assert.True(Pump(() => first.Messages.Contains(16479), 5000));
                Assert.DoesNotContain(16479, second.Messages);
                Assert.Equal(second.Handle.ToInt64(), ((fmAssistant.account)Row("A1").Tag).handle);
                Assert.Equal("运行中/总数： 1/1", Field<ToolStripStatusLabel>("lbCount").Text);
                // The closed copy's exit report drops the account's one entry.
                Report(ReportText("a_1.stc", "exit", first.Handle.ToInt64(), "0|1|2|3|4|5|6|7|8|9|10|11|12|13|14"));
                Assert.Equal("运行中/总数： 0/1", Field<ToolStripStatusLabel>("lbCount").Text);
            }
        }
    }
}
