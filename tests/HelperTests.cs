/*
 * Runs real helper processes, wt36game.exe built from the Helper class, which the form launches
 * itself. The helper reads its account file's [report] section and reports back through
 * WM_COPYDATA. Each test writes account files with report values, starts the form, triggers a
 * handler, then pumps messages until the row status reaches the expected text, since reports
 * arrive later. A launched helper first reports login and, after its one-second timer, the state
 * from its file, run when none is given. Host kills any helper left running before and after each
 * test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace assistant.Tests
{
    /// <summary>
    /// The jobs that talk to helpers: the program starts the helper stand-in itself and its
    /// reports come back through the user32 stand-in.
    /// </summary>
    public class HelperTests : Host
    {
        /// <summary>
        /// Differs from the form tests at values[6], 50000, which the row shows as 50000 / 10000 =
        /// 5.00万 in subitem 8.
        /// </summary>
        private const string Values = "1200|35|魏|侯|123456|0|50000|8000|9000|70|3|每日已完成|5/10|2/3|880000";

        /// <summary>
        /// Selects the row, logs it in and waits up to 20 seconds for the helper's second report,
        /// run, to show as 挂机中.
        /// </summary>
        private void Launch(string name)
        {
            Select(name);
            Call("menuItemLogin_Click");
            Assert.True(Pump(() => Status(name) == "挂机中"));
        }

        [Fact]
        public void DoubleClickLaunchesTheAccountWithItsBind()
        {
            // A [bind] section is appended after the [report] values, giving the account its own
            // bind.
            Account("a_1.stc", "A1", "S1", Values);
            File.AppendAllText(Path.Combine(AccountDir, "a_1.stc"), "[bind]\r\nbind=多开绑定\r\n");
            Start();
            Call("MenuItem_HideWin_Click");
            Select("A1");
            Call("lvAccount_MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
            // 启动中 is set before the helper has reported anything.
            Assert.Equal("启动中", Status("A1"));

            Assert.True(Pump(() => Status("A1") == "挂机中"));
            Assert.Equal("35", Row("A1").SubItems[3].Text);
            Assert.Equal("5.00万", Row("A1").SubItems[8].Text);
            // "savefn hide bind": hiding is off, and the account's own bind overrides the
            // toolbar's 单开绑定 (index 1).
            Assert.EndsWith("wt36game.exe a_1.stc 0 0", Helpers().Values.Single());

            // A refresh asks the running helpers to report again.
            Call("tbRefresh_Click");
            // Right after the refresh the status is blank; it returns only once the still-running
            // helper reports again.
            Assert.Equal("", Status("A1"));
            Assert.True(Pump(() => Status("A1") == "挂机中"));
        }

        [Fact]
        public void NewHelperStartsWithoutAnAccount()
        {
            Start();
            Call("MenuItem_New_Click");
            // Without an account the helper gets no arguments and never reports, so only its
            // window title wt36game shows that it started.
            Assert.True(Pump(() => FindWindow(null, "wt36game") != IntPtr.Zero));
        }

        [Fact]
        public void BatchLoginAtStartLaunchesCheckedAccountsInTurn()
        {
            Account("a_1.stc", "A1", "S1", Values);
            Account("b_2.stc", "B2", "S2", Values, "zanting");
            Account("c_3.stc", "C3", "S3", Values);
            // MenuItem_Pi=True starts batch login at Start; a_1.stc and b_2.stc are checked,
            // c_3.stc is not.
            File.WriteAllText(OptionFile, "[AssSet]\r\nMenuItem_Pi=True\r\naccCount=3\r\n[AssAccount]\r\n0=a_1.stc|True\r\n1=b_2.stc|True\r\n2=c_3.stc|False\r\n");
            Start();

            // b_2.stc's file state zanting makes B2 end at 暂停中; 40 seconds leave time for
            // launching the checked accounts one after another.
            Assert.True(Pump(() => Status("A1") == "挂机中" && Status("B2") == "暂停中", 40000));
            // C3 was unchecked, so it was never launched.
            Assert.Equal("", Status("C3"));
        }

        [Fact]
        public void BatchCloseEndsCheckedHelpers()
        {
            Account("a_1.stc", "A1", "S1", Values);
            Account("b_2.stc", "B2", "S2", Values);
            Start();
            bool warned = false;
            // With nothing checked, batch close warns first; the box is answered OK.
            OnDialog(dialog => { warned = true; dialog.DialogResult = DialogResult.OK; });
            Call("tbBatchClose_Click");
            Assert.True(warned);

            Call("tbSelectAll_Click");
            Call("MenuItem_BatchLogin_Click");
            Assert.True(Pump(() => Status("A1") == "挂机中" && Status("B2") == "挂机中"));

            // Both rows must end with empty status and level, and the tray count must be back at
            // zero.
            Call("MenuItem_BatchClose_Click");
            Assert.True(Pump(() => Status("A1") == "" && Status("B2") == ""));
            Assert.Equal("", Row("A1").SubItems[3].Text);
            Assert.Equal("多开助理 0 个顽童辅助运行中", Field<NotifyIcon>("notifyIcon").Text);
        }

        [Fact]
        public void PlayAndStopCheckedAndSelectedHelpers()
        {
            Account("a_1.stc", "A1", "S1", Values);
            Start();
            Launch("A1");
            // Launch left A1 selected and this check marks it too, so both the batch buttons and
            // the row menu reach the same helper.
            Row("A1").Checked = true;

            Call("tbBatchStop_Click");
            Assert.True(Pump(() => Status("A1") == "暂停中"));
            Call("tbBatchPlay_Click");
            Assert.True(Pump(() => Status("A1") == "挂机中"));
            Call("menuItemStop_Click");
            Assert.True(Pump(() => Status("A1") == "暂停中"));
            Call("menuItemPlay_Click");
            Assert.True(Pump(() => Status("A1") == "挂机中"));
        }

        [Fact]
        public void RowMenuReloadsAndClosesTheHelper()
        {
            Account("a_1.stc", "A1", "S1", Values);
            Start();
            Launch("A1");

            // A reload must pass through 登录中 before 挂机中, so the two waits run in that order.
            Call("menuItemZaiRu_Click");
            Assert.True(Pump(() => Status("A1") == "登录中"));
            Assert.True(Pump(() => Status("A1") == "挂机中"));

            Call("menuItemClose_Click");
            Assert.True(Pump(() => Status("A1") == ""));
        }

        [Fact]
        public void MemoryTimerWritesTheUtilityAndRunsIt()
        {
            // A shell script named empty, put first on PATH, records its arguments in ran, showing
            // what the timer ran.
            string bin = Path.Combine(Path.GetTempPath(), "assistant-empty");
            string ran = Path.Combine(bin, "ran");
            Directory.CreateDirectory(bin);
            // Old ran and utility files are removed, so the checks below see only this run.
            File.Delete(ran);
            File.WriteAllText(Path.Combine(bin, "empty"), "#!/bin/sh\necho \"$@\" > " + ran + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "empty")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            string utility = Environment.SystemDirectory + "\\empty.exe";
            File.Delete(utility);
            Start();
            try
            {
                // PATH entries are joined with ':' here, and the old PATH is put back in finally.
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                Call("timerMemory_Tick");
                // The script must have received the single argument wt36game, and the timer must
                // have written empty.exe in the system directory.
                Assert.True(Pump(() => File.Exists(ran) && File.ReadAllText(ran) == "wt36game\n", 5000));
                Assert.True(File.Exists(utility));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(bin, true);
                File.Delete(utility);
            }
        }

        [Fact]
        public void BatchSettingsMakeChosenHelpersReload()
        {
            Account("a_1.stc", "A1", "S1", Values);
            Account("b_2.stc", "B2", "S2", Values);
            Start();
            Launch("A1");
            Launch("B2");
            // The account files are rewritten with values[1] as 36 while both helpers still show
            // 35.
            Account("a_1.stc", "A1", "S1", Values.Replace("|35|", "|36|"));
            Account("b_2.stc", "B2", "S2", Values.Replace("|35|", "|36|"));

            // In the config dialog only a_1.stc is checked before OK.
            OnDialog(dialog =>
            {
                CheckedListBox list = Control<CheckedListBox>(dialog, "lstAccount");
                list.SetItemChecked(list.Items.IndexOf("a_1.stc"), true);
                Control<Button>(dialog, "btnOK").PerformClick();
            });
            Call("MenuItem_Config_Click");
            Assert.Equal(new[] { "a_1.stc" }, fmAssistant.PaiZhiList.ToArray());
            // Only A1 picks up the new file: B2 still shows 35 after a further second.
            Assert.True(Pump(() => Row("A1").SubItems[3].Text == "36"));
            Pump(1000);
            Assert.Equal("35", Row("B2").SubItems[3].Text);
        }
    }
}
