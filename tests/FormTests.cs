/*
 * Drives the main form fmAssistant through Host without running any helper. Each test writes
 * account files and often option.ini, calls Start, then invokes private handlers by name and reads
 * private controls through reflection. Helper reports go straight into the form's WndProc as
 * WM_COPYDATA through Report, so status, colours, values and counters change at once. A dialog
 * that a handler will open must be answered by OnDialog registered before the Call, because the
 * handler blocks in its modal loop. Some tests start the form a second time to check what the
 * first one saved.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace assistant.Tests
{
    /// <summary>
    /// The jobs that need no helper: start and settings, reports, checks, order, memo, columns,
    /// deletes, the tray menu, search and the row tooltip.
    /// </summary>
    public class FormTests : Host
    {
        /// <summary>
        /// Fifteen '|'-separated values, report fields 3 to 17; the run report below traces where
        /// each lands in the row.
        /// </summary>
        private const string Values = "1200|35|魏|侯|123456|0|123456|10000|9000|70|3|每日已完成|5/10|2/3|880000";

        [Fact]
        public void StartRestoresSettingsAndAccountOrder()
        {
            Account("a_1.stc", "A1", "S1");
            Account("b_2.stc", "B2", "A-S2");
            Account("c_3.stc", "C3", "S0");
            // Two accounts are saved, b_2.stc checked first and a_1.stc unchecked second; c_3.stc
            // has no entry, so its row must follow them. showLv, showServer and bind drive the
            // column widths and toolbar index checked below.
            File.WriteAllText(OptionFile, "[AssWin]\r\nleft=100\r\ntop=40\r\nwidth=400\r\nheight=300\r\n[AssSet]\r\nhideWin=False\r\nhide=False\r\n" +
                "showLv=False\r\nshowServer=True\r\nbind=0\r\naccCount=2\r\n[AssAccount]\r\n0=b_2.stc|True\r\n1=a_1.stc|False\r\n");
            // Start shows the form and pumps messages for 300 ms, so Load and the refresh have run
            // before anything is asserted.
            Start();

            Assert.Equal(new Rectangle(100, 40, 400, 300), form.Bounds);
            Assert.False(Field<ToolStripMenuItem>("MenuItem_HideWin").Checked);
            // hideWin=False leaves the menu item unchecked and the JudgeWinMouPosition timer
            // stopped.
            Assert.False(Field<System.Windows.Forms.Timer>("JudgeWinMouPosition").Enabled);
            Assert.Equal(0, Field<ColumnHeader>("colLv").Width);
            Assert.Equal(140, Field<ColumnHeader>("colSever").Width);
            // The memo column is expected hidden although option.ini has no key for it.
            Assert.Equal(0, Field<ColumnHeader>("colMemo").Width);
            Assert.Equal(0, Field<ToolStripComboBox>("tbBind").SelectedIndex);
            // Saved order and checks first, then the new file; the owner prefixes a server name
            // that lacks it.
            Assert.Equal(new[] { "B2", "A1", "C3" }, Names());
            // Checks follow the saved flags, True then False, and the new c_3.stc row starts
            // unchecked.
            Assert.Equal(new[] { true, false, false }, List.Items.Cast<ListViewItem>().Select(i => i.Checked).ToArray());
            Assert.Equal("A-S2", Row("B2").SubItems[16].Text);
            Assert.Equal("A-S1", Row("A1").SubItems[16].Text);
            // 0/3: three rows and no report yet, so nothing counts as running.
            Assert.Equal("运行中/总数： 0/3", Field<ToolStripStatusLabel>("lbCount").Text);
        }

        [Fact]
        public void ReportsSetStatusColoursValuesAndCounters()
        {
            Account("a_1.stc", "A1", "S1");
            Account("b_2.stc", "B2", "S2");
            Start();
            NotifyIcon tray = Field<NotifyIcon>("notifyIcon");
            ListViewItem row = Row("A1");

            // A login report already counts as running: the tray text and the counter both move to
            // one, and row A1 turns yellow.
            Report(ReportText("a_1.stc", "login", 7, Values));
            Assert.Equal("登录中", Status("A1"));
            Assert.Equal(Color.Yellow, row.BackColor);
            Assert.Equal("多开助理 1 个顽童辅助运行中", tray.Text);
            Assert.Equal("运行中/总数： 1/2", Field<ToolStripStatusLabel>("lbCount").Text);
            // The third report field, 7, is stored as the handle of the account object in the
            // row's Tag.
            Assert.Equal(7, ((fmAssistant.account)row.Tag).handle);

            Report(ReportText("a_1.stc", "run", 7, Values));
            Assert.Equal("挂机中", Status("A1"));
            // With 0-based values: subitems 3 to 7 take values[1] to values[5]; subitem 8 shows
            // values[6] as 123456 / 10000 = 12.3456, rounded to 12.35万; 9 to 11 take values[7] to
            // values[9]; 12 takes values[11], 13 values[13], 14 values[14] and 15 values[10],
            // while values[0] and values[12] appear as no text.
            Assert.Equal(new[] { "35", "魏", "侯", "123456", "0", "12.35万", "10000", "9000", "70", "每日已完成", "2/3", "880000", "3" },
                Enumerable.Range(3, 13).Select(i => row.SubItems[i].Text).ToArray());
            // values[12], 5/10, is kept only as the Tag of subitem 12; the same 5/10 later shows
            // in the row tooltip.
            Assert.Equal("5/10", row.SubItems[12].Tag);

            // Columns: reported state, expected status text, expected back colour by name,
            // expected subitem 3; the states are applied in this order to one row, each on top of
            // the last.
            string[,] states =
            {
                { "zanting", "暂停中", "Red", "35" },
                { "chongzhi", "已过期", "Red", "35" },
                { "down", "异常", "Red", "" },
                { "errmsg", "密码错误", "Red", "" },
                { "unknow", "状态未知", "Yellow", "" },
                { "exiting", "关闭中", "Yellow", "" },
                { "run", "挂机中", "Yellow", "35" },
            };
            for (int i = 0; i < states.GetLength(0); i++)
            {
                // For errmsg, values[1] is replaced by the same text the status column must show,
                // and subitem 3 must still come out empty.
                Report(ReportText("a_1.stc", states[i, 0], 7, Values.Replace("|35|", states[i, 0] == "errmsg" ? "|密码错误|" : "|35|")));
                Assert.Equal(states[i, 1], Status("A1"));
                Assert.Equal(Color.FromName(states[i, 2]), row.BackColor);
                Assert.Equal(states[i, 3], row.SubItems[3].Text);
            }

            // A malformed report and one for a file with no row change nothing.
            Report("a_1.stc|exit|7");
            Report(ReportText("x_9.stc", "exit", 8, Values));
            // 挂机中 is the table's final state, so any change made by the two reports above would
            // show here.
            Assert.Equal("挂机中", Status("A1"));

            // An exit report returns the row to its idle look: empty status, SystemColors.Window
            // background, cleared subitem 3 and the tray count back at zero.
            Report(ReportText("a_1.stc", "exit", 7, Values));
            Assert.Equal("", Status("A1"));
            Assert.Equal(SystemColors.Window, row.BackColor);
            Assert.Equal("", row.SubItems[3].Text);
            Assert.Equal("多开助理 0 个顽童辅助运行中", tray.Text);
        }

        [Fact]
        public void SelectAllAndInvertChecks()
        {
            Account("a_1.stc", "A1", "S1");
            Account("b_2.stc", "B2", "S2");
            Start();

            // A1 is unchecked by hand after select all, so the invert starts from a mixed state.
            Call("tbSelectAll_Click");
            Assert.True(Row("A1").Checked && Row("B2").Checked);
            Row("A1").Checked = false;
            // Invert flips each row: A1 from false to true, B2 from true to false.
            Call("MenuItem_SelectRev_Click");
            Assert.True(Row("A1").Checked);
            Assert.False(Row("B2").Checked);
        }

        [Fact]
        public void ReorderRowsAndKeepTheOrder()
        {
            // Thirteen rows, R01 to R13, start at indices 0 to 12, so ten-step moves have room
            // both ways.
            for (int i = 1; i <= 13; i++)
                Account(string.Format("r{0:00}_1.stc", i), string.Format("R{0:00}", i), string.Format("S{0:00}", i));
            Start();
            Func<string, int> at = name => Row(name).Index;

            Select("R05");
            // Top moves R05 to index 0 and shifts R01 to R04 down by one.
            Call("menuItemTop_Click");
            Assert.Equal(0, at("R05"));
            Select("R13");
            // Up ten from index 12 gives 2, and the single step up after it gives 1.
            Call("menuItemUp10_Click");
            Assert.Equal(2, at("R13"));
            Call("menuItemUp_Click");
            Assert.Equal(1, at("R13"));
            // Down ten from 1 gives 11 and one more step gives 12, the last index; R01 ends back
            // at 1 because R13 passes it both ways.
            Call("menuItemDown10_Click");
            Assert.Equal(11, at("R13"));
            Call("menuItemDown_Click");
            Assert.Equal(12, at("R13"));
            Select("R01");
            Call("menuItemBottom_Click");
            Assert.Equal(12, at("R01"));
            Select("R02");
            // Setting the index combo's SelectedIndex moves the selected row straight to that
            // index, with no handler called by the test.
            Field<ToolStripComboBox>("toolcmbIndex").SelectedIndex = 5;
            Assert.Equal(5, at("R02"));
            Select("R01");
            Field<ToolStripComboBox>("toolcmbIndex").SelectedIndex = 0;
            Assert.Equal(0, at("R01"));

            // The order is saved, the form disposed and a new one started over the same account
            // files, which must come back in the saved order.
            string[] order = Names();
            Call("MenuItem_Save_Click");
            form.Dispose();
            Start();
            Assert.Equal(order, Names());
        }

        [Fact]
        public void AddAndDeleteMemo()
        {
            Account("a_1.stc", "A1", "S1");
            Start();
            Select("A1");
            string shown = null;

            // OnDialog is set before the menu call, since that call waits in the memo dialog until
            // btnOK closes it.
            OnDialog(dialog =>
            {
                shown = Control<Label>(dialog, "lbName").Text;
                Control<TextBox>(dialog, "txtMemo").Text = "备注一";
                Control<Button>(dialog, "btnOK").PerformClick();
            });
            Call("menuItemAddMemo_Click");
            // The label carries the row's name; the edited memo lands in subitem 17 and in the
            // [memo] section of the account file.
            Assert.Contains("A1", shown);
            Assert.Equal("备注一", Row("A1").SubItems[17].Text);
            IniFile file = new IniFile(Path.Combine(AccountDir, "a_1.stc"));
            Assert.Equal("备注一", file.Read("memo", "memo"));

            // Deleting clears subitem 17 and removes the whole [memo] section, while the [login]
            // section stays readable.
            Call("menuItemDelMemo_Click");
            Assert.Equal("", Row("A1").SubItems[17].Text);
            Assert.DoesNotContain("[memo]", File.ReadAllText(Path.Combine(AccountDir, "a_1.stc")));
            Assert.Equal("A1", file.Read("login", "name"));
        }

        [Fact]
        public void ToggleColumnsAndRestoreThem()
        {
            Start();
            ColumnHeader lv = Field<ColumnHeader>("colLv");

            // Each click toggles the column: width 0 hides it, and the second click restores Lv to
            // 40.
            Field<ToolStripMenuItem>("MenuItem_ColLv").PerformClick();
            Assert.Equal(0, lv.Width);
            Field<ToolStripMenuItem>("MenuItem_ColLv").PerformClick();
            Assert.Equal(40, lv.Width);
            Field<ToolStripMenuItem>("MenuItem_ColGold").PerformClick();
            Assert.Equal(0, Field<ColumnHeader>("colGold").Width);

            // Lv is hidden again before saving, so after the restart Lv and Gold both come back at
            // width 0 while Vip keeps 45.
            Field<ToolStripMenuItem>("MenuItem_ColLv").PerformClick();
            Call("MenuItem_Save_Click");
            form.Dispose();
            Start();
            Assert.Equal(0, Field<ColumnHeader>("colLv").Width);
            Assert.Equal(0, Field<ColumnHeader>("colGold").Width);
            Assert.Equal(45, Field<ColumnHeader>("colVip").Width);
        }

        [Fact]
        public void SettingsAreSavedByMenuAndOnClose()
        {
            Start();
            // With no option.ini, these two clicks leave HideWin unchecked and the timer stopped,
            // and Save writes hideWin as False.
            Call("MenuItem_HideWin_Click");
            Call("MenuItem_Hide_Click");
            Assert.False(Field<ToolStripMenuItem>("MenuItem_HideWin").Checked);
            Assert.False(Field<System.Windows.Forms.Timer>("JudgeWinMouPosition").Enabled);
            // MenuItem_Pi toggles its own check, saved under a key of the same name.
            Field<ToolStripMenuItem>("MenuItem_Pi").PerformClick();
            Call("MenuItem_Save_Click");
            IniFile ini = new IniFile(OptionFile);
            Assert.Equal("False", ini.Read("AssSet", "hideWin"));
            Assert.Equal("True", ini.Read("AssSet", "MenuItem_Pi"));

            // These later changes are not saved by menu; exiting from the tray menu must write
            // them together with the window position.
            Field<ToolStripMenuItem>("MenuItem_Pi").PerformClick();
            Call("MenuItem_Hide_Click");
            form.Location = new Point(120, 60);
            Call("mnuNotifyExit_Click");
            Assert.Equal("False", ini.Read("AssSet", "MenuItem_Pi"));
            Assert.Equal("120", ini.Read("AssWin", "left"));

            // Host clears Util.exited only before each test, so it is cleared here for the second
            // Start in this test.
            Util.exited = false;
            Start();
            Assert.False(Field<ToolStripMenuItem>("MenuItem_HideWin").Checked);
            // The second Hide click, stored at exit, comes back as a running JudgeWinMouPosition
            // timer while HideWin stays unchecked.
            Assert.True(Field<System.Windows.Forms.Timer>("JudgeWinMouPosition").Enabled);
            Assert.Equal(new Point(120, 60), form.Location);
        }

        [Fact]
        public void DeleteRowsAfterConfirming()
        {
            Account("a_1.stc", "A1", "S1");
            Account("b_2.stc", "B2", "S2");
            Account("c_3.stc", "C3", "S3");
            Start();
            bool warned = false;

            // With no row checked, batch delete still opens a message box, answered OK here; the
            // count check below shows nothing was removed.
            OnDialog(dialog => { warned = true; dialog.DialogResult = DialogResult.OK; });
            Call("MenuItem_BatchDel_Click");
            Assert.True(warned);

            Row("A1").Checked = true;
            Row("B2").Checked = true;
            // Cancel on the confirmation keeps all three rows.
            OnDialog(dialog => dialog.DialogResult = DialogResult.Cancel);
            Call("MenuItem_BatchDel_Click");
            Assert.Equal(3, List.Items.Count);
            // OK removes the checked rows and their files in account, leaving only c_3.stc.
            OnDialog(dialog => dialog.DialogResult = DialogResult.OK);
            Call("MenuItem_BatchDel_Click");
            Assert.Equal(new[] { "C3" }, Names());
            Assert.Equal(new[] { "c_3.stc" }, Directory.GetFiles(AccountDir).Select(Path.GetFileName).ToArray());

            Select("C3");
            OnDialog(dialog => dialog.DialogResult = DialogResult.OK);
            // The Delete key on the list deletes the selected row after the same confirmation,
            // here emptying both list and folder.
            Call("lvAccount_KeyUp", new KeyEventArgs(Keys.Delete));
            Assert.Empty(Names());
            Assert.Empty(Directory.GetFiles(AccountDir));
        }

        [Fact]
        public void CopyNameToClipboard()
        {
            Account("a_1.stc", "张三", "S1");
            Start();
            Select("张三");
            Call("menuItemCopyName_Click");
            Assert.Equal("张三", Clipboard.GetText());
        }

        [Fact]
        public void TrayListsRunningHelpersAndShowsTheWindow()
        {
            // Eleven accounts give room to pass ten running helpers.
            for (int i = 1; i <= 11; i++)
                Account("t" + i + "_1.stc", "T" + i, "S" + i);
            Start();
            ContextMenuStrip menu = Field<ContextMenuStrip>("popMnuNotify");
            // Helper entries are the tray items with a Tag; the fixed items have none.
            Func<string[]> entries = () => menu.Items.Cast<ToolStripItem>().Where(x => x.Tag != null).Select(x => x.Text).ToArray();

            Report(ReportText("t1_1.stc", "run", 11, Values));
            Report(ReportText("t2_1.stc", "login", 12, Values));
            // Each entry joins the name, the owner-prefixed server in brackets and the status;
            // logging-in helpers are listed along with running ones.
            Assert.Equal(new[] { "T1[A-S1] 挂机中", "T2[A-S2] 登录中" }, entries());
            // The first helper entry sits at index 3, after three fixed items.
            Assert.Equal(3, menu.Items.IndexOf(menu.Items.Cast<ToolStripItem>().First(x => x.Tag != null)));

            // More than ten running helpers are not listed.
            for (int i = 3; i <= 11; i++)
                Report(ReportText("t" + i + "_1.stc", "run", 10 + i, Values));
            // With eleven running, the menu holds no helper entries at all, not the first ten.
            Assert.Empty(entries());

            form.Hide();
            form.Location = new Point(300, 200);
            // Show from the tray makes the hidden form visible and moves it to (0, 0) from
            // wherever it was.
            Call("mnuNotifyShow2_Click");
            Assert.True(form.Visible);
            Assert.Equal(new Point(0, 0), form.Location);
        }

        [Fact]
        public void SearchHighlightsMatchingNames()
        {
            Account("a_1.stc", "张三", "S1");
            Account("b_2.stc", "李四", "S2");
            Account("c_3.stc", "张五", "S3");
            Start();
            ToolStripTextBox box = Field<ToolStripTextBox>("txtSouSuo");

            // Enter on the box runs first, then the Enter key press searches the typed text.
            Call("txtSouSuo_Enter");
            box.Text = "张";
            Call("txtSouSuo_KeyPress", new KeyPressEventArgs('\r'));
            // Matching rows are painted black, and after a hit the box returns to its prompt text.
            Assert.Equal(new[] { "张三", "张五" }, List.Items.Cast<ListViewItem>().Where(i => i.BackColor == Color.Black).Select(i => i.Text).ToArray());
            Assert.Equal("输入角色名进行搜索定位", box.Text);

            // No match clears the old highlight and keeps the text.
            box.Text = "王";
            // The toolbar click also searches; with no match the earlier black rows are cleared
            // and 王 stays in the box.
            Call("toolBar_Click");
            Assert.DoesNotContain(Color.Black, List.Items.Cast<ListViewItem>().Select(i => i.BackColor));
            Assert.Equal("王", box.Text);
        }

        [Fact]
        public void TooltipShowsDailyTasksOnceReported()
        {
            Account("a_1.stc", "A1", "S1");
            Account("b_2.stc", "B2", "S2");
            Start();
            ToolTip tip = Field<ToolTip>("toolTipMsg");

            // A1's values carry an empty daily-task field, so hovering it sets no tooltip text.
            Report(ReportText("a_1.stc", "run", 7, Values.Replace("5/10", "")));
            Call("lvAccount_ItemMouseHover", new ListViewItemMouseHoverEventArgs(Row("A1")));
            Assert.Equal("", tip.GetToolTip(List));

            Report(ReportText("b_2.stc", "run", 8, Values));
            Call("lvAccount_ItemMouseHover", new ListViewItemMouseHoverEventArgs(Row("B2")));
            // B2's tooltip joins its name and values[12], 5/10, on two lines; hovering A1 again
            // must clear it rather than leave B2's text.
            Assert.Equal("角色名：B2\n每日任务：5/10", tip.GetToolTip(List));
            Call("lvAccount_ItemMouseHover", new ListViewItemMouseHoverEventArgs(Row("A1")));
            Assert.Equal("", tip.GetToolTip(List));
        }
    }
}
