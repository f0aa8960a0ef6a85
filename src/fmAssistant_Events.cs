/*
 * Implements the form's interactive behaviour. This covers sliding the window off a screen edge
 * and back, building the account list from the account files, launching helpers, reordering rows,
 * memos and bind modes. It also covers the commands posted to helper windows, the main and tray
 * menus, the boss key and name search. The rows are the shared state: SubItems[1] holds the status
 * text, where "" means not running and "启动中" means launched but not yet reported. Each Tag holds
 * an account copy whose handle DefWndProc fills in. Long operations disable toolBar, and the
 * main-menu wrappers treat a disabled toolbar as busy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace assistant
{
    public partial class fmAssistant
    {
        #region 停靠桌面边缘时隐藏
        /// <summary>
        /// Runs every 200 ms while edge hiding is on. When the window is within 3 pixels of the
        /// top, left or right edge, it is revealed while the top-level window under the cursor is
        /// this form, and otherwise slid away, leaving a 3-pixel strip. Hovering over that strip
        /// then reveals it again.
        /// </summary>
        private void JudgeWinMouPosition_Tick(object sender, EventArgs e)
        {
            if (PaiZhi)
                PaiZhi = false;

            if (this.Top < 3)
            {
                if (this.Handle == MouseNowPosition(Cursor.Position.X, Cursor.Position.Y))
                {
                    pause = false;
                    this.Top = 0;
                    location = this.Location;
                }
                else if (!pause)
                {
                    // Example: Height 520 gives Top = -517.
                    this.Top = -(this.Height - 3);
                }
            }
            else if (this.Left < 3 || this.Left + this.Width > GetSystemMetrics(0) - 3)
            {
                // The top edge takes priority; the side edges are checked only when the window is
                // not at the top.
                if (this.Left < 3)
                {
                    if (this.Handle == MouseNowPosition(Cursor.Position.X, Cursor.Position.Y))
                    {
                        pause = false;
                        this.Left = 0;
                        location = this.Location;
                    }
                    else if (!pause)
                    {
                        // Example: Width 230 gives Left = -227.
                        this.Left = -(this.Width - 3);
                    }
                }
                // GetSystemMetrics(0) is the primary screen width. Example: 1920 wide with a
                // 230-wide window gives Left 1690 when revealed and 1917 when hidden.
                if (this.Left + this.Width > GetSystemMetrics(0) - 3)
                {
                    if (this.Handle == MouseNowPosition(Cursor.Position.X, Cursor.Position.Y))
                    {
                        pause = false;
                        this.Left = GetSystemMetrics(0) - this.Width;
                        location = this.Location;
                    }
                    else if (!pause)
                    {
                        this.Left = GetSystemMetrics(0) - 3;
                    }
                }
            }
        }

        //取鼠标所在位置的顶层窗口
        public IntPtr MouseNowPosition(int x, int y)
        {
            // WindowFromPoint returns the deepest window under the point, and walking GetParent
            // until it returns zero yields the top-level ancestor. Hovering a child control of
            // this form therefore still matches this.Handle.
            IntPtr hwnd = (IntPtr)WindowFromPoint(x, y);
            CurrentHandle = hwnd;
            while (hwnd != IntPtr.Zero)
            {
                CurrentHandle = hwnd;
                hwnd = GetParent(CurrentHandle);
            }
            return CurrentHandle;
        }

        protected override void WndProc(ref Message m)
        {
            // Saves the position just before a minimize so the tray show command can put the
            // window back; only WParam is examined.
            if (m.WParam.ToInt64() == SC_MINIMIZE)
                location = this.Location;
            base.WndProc(ref m);
        }
        #endregion

        #region 账号列表
        private void lvAccount_KeyUp(object sender, KeyEventArgs e)
        {
            // The Delete key goes through the same confirming delete as the context menu.
            if (e.KeyCode == Keys.Delete)
                menuItemDel_Click(this, null);
        }

        private void lvAccount_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A left double-click on one row either launches a not-running account or toggles a
            // running helper's view.
            if (lvAccount.SelectedItems.Count == 1 && e.Button == MouseButtons.Left)
            {
                string status = lvAccount.SelectedItems[0].SubItems[1].Text;
                if (status == "")
                {
                    // "启动中" makes later double-clicks and batch logins skip the row until the
                    // helper reports. DoEvents repaints the cell before the process starts.
                    lvAccount.SelectedItems[0].SubItems[1].Text = "启动中";
                    Application.DoEvents();
                    account acc = (account)lvAccount.SelectedItems[0].Tag;
                    RunMainExe(acc);
                }
                else if (status != "启动中")
                {
                    account acc = (account)lvAccount.SelectedItems[0].Tag;
                    if (acc.handle != 0)
                        SendCmd("switchView", acc.handle);
                }
            }
        }

        private void lvAccount_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && lvAccount.SelectedItems.Count > 0)
            {
                // Rebuilds the target list whenever its size differs from the row count; for
                // example, 42 rows give 1 to 42 in place of the designer's 1 to 30.
                if (toolcmbIndex.Items.Count != lvAccount.Items.Count)
                {
                    toolcmbIndex.Items.Clear();
                    for (int i = 1; i <= lvAccount.Items.Count; i++)
                        toolcmbIndex.Items.Add(i);
                }
                menuPop.Show((ListView)sender, e.X, e.Y);
            }
        }

        private void lvAccount_MouseHover(object sender, EventArgs e)
        {
        }

        private void lvAccount_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // Tooltips appear only after some helper has reported field 15. The text comes from
            // SubItems[12].Tag, which fillRow sets and clearRow empties, and an empty string
            // clears the tooltip.
            if (gaskXian)
            {
                if (e.Item.SubItems[12].Tag != null && e.Item.SubItems[12].Tag.ToString() != "")
                {
                    string msg = "角色名：" + e.Item.SubItems[0].Text + "\n每日任务：" + e.Item.SubItems[12].Tag;
                    toolTipMsg.SetToolTip(e.Item.ListView, msg);
                }
                else
                {
                    toolTipMsg.SetToolTip(e.Item.ListView, "");
                }
                this.Focus();
            }
        }

        private string AccPath()
        {
            // Created on demand so callers can always list or write files in it.
            string path = Application.StartupPath + "\\account";
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;
        }

        private ListViewItem createItem(account acc)
        {
            // The cells are the name, 15 blank cells for the status and values, then the server,
            // memo and save file name, matching the column order; DefWndProc finds rows by cell
            // 18.
            ListViewItem lvi = new ListViewItem(acc.playerName);
            for (int i = 0; i < 15; i++)
                lvi.SubItems.Add("");
            lvi.SubItems.Add(acc.serverCN);
            lvi.SubItems.Add(acc.memo);
            lvi.SubItems.Add(acc.savefn);
            lvi.Tag = acc;
            return lvi;
        }

        private void tbRefresh_Click(object sender, EventArgs e)
        {
            // Disabling the toolbar marks the form as busy for the menu wrappers while the list is
            // rebuilt.
            toolBar.Enabled = false;

            //记录当前的顺序和勾选
            List<account> oldList = new List<account>();
            // Snapshot of the current order and checks. Right after load() these are the
            // placeholder rows, so the saved order survives a restart.
            foreach (ListViewItem lvi in lvAccount.Items)
            {
                account acc = (account)lvi.Tag;
                acc.check = lvi.Checked;
                oldList.Add(acc);
            }

            List<account> accList = new List<account>();
            DirectoryInfo dir = new DirectoryInfo(AccPath());
            foreach (FileInfo fi in dir.GetFiles("*.stc"))
            {
                string name = fi.Name;
                // Strips ".stc" and keeps only names with '_' after the first character. For
                // example, "abc_12.stc" is kept, while "abc.stc" and "_12.stc" are skipped.
                name = name.Substring(0, name.Length - 4);
                if (name.LastIndexOf('_') > 0)
                {
                    IniFile ini = new IniFile(AccPath() + "\\" + fi.Name);
                    string server = ini.Read("login", "sname", "");
                    string oname = ini.Read("login", "oname", "");
                    // When the server name lacks the owner name, it gets the owner as a prefix;
                    // for example, oname "A" and sname "S1" give "A-S1".
                    if (!server.Contains(oname))
                        server = oname + "-" + ini.Read("login", "sname", "");

                    account acc = new account()
                    {
                        savefn = fi.Name,
                        playerName = ini.Read("login", "name", ""),
                        server = server,
                    };
                    acc.serverCN = acc.server;
                    acc.memo = ini.Read("memo", "memo", "");
                    acc.bind = ini.Read("bind", "bind", "");
                    accList.Add(acc);
                }
            }
            // The sort affects only files that were not in the previous list, because those are
            // appended after the old rows.
            accList.Sort((a1, a2) => Comparer<string>.Default.Compare(a1.serverCN, a2.serverCN));

            lvAccount.Items.Clear();
            // Old rows keep their order and check, and files that vanished drop out. Each match is
            // removed from accList so that it is not added twice.
            foreach (account old in oldList)
            {
                int index = accList.FindIndex(ac => ac.savefn == old.savefn);
                if (index >= 0)
                {
                    ListViewItem lvi = createItem(accList[index]);
                    lvi.Checked = old.check;
                    lvAccount.Items.Add(lvi);
                    accList.RemoveAt(index);
                }
            }
            foreach (account acc in accList)
            {
                lvAccount.Items.Add(createItem(acc));
            }

            //让运行中的顽童重新报告状态
            runList.Clear();
            // runList is emptied, and every top-level desktop window, helper or not, is posted the
            // report command. Running helpers answer through DefWndProc, which refills their
            // statuses and runList.
            foreach (FindWindows.WindowInfo window in FindWindows.GetAllDesktopWindows())
            {
                if (window.hWnd.ToInt64() != 0)
                {
                    SendCmd("report", window.hWnd.ToInt64());
                    Application.DoEvents();
                }
            }

            // Undoes the autosize that an "errmsg" report applies to the status column.
            colStatus.Width = 60;
            count();
            updateMenu();
            toolBar.Enabled = true;
        }

        private void SetKuanDu()
        {
            lvAccount.Columns[1].Width = -1;
        }

        private void tbSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lvAccount.Items)
                lvi.Checked = true;
        }

        private void tbSelectRev_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lvAccount.Items)
                lvi.Checked = !lvi.Checked;
        }
        #endregion

        #region 启动顽童
        private void RunMainExe()
        {
            // Starts the helper with no arguments, so no account file is passed.
            new Process() { StartInfo = { FileName = exeFile } }.Start();
        }

        private void RunMainExe(account account)
        {
            // Arguments are "savefn hide bind". hide is "1" when MenuItem_HideWin is checked. bind
            // is the toolbar combo index unless the account's own bind overrides it: "1" when it
            // contains "单开", "0" otherwise. Example: "a_1.stc" with hide checked, no own bind and
            // combo index 1 gives "a_1.stc 1 1". The file name is not quoted, so a name with a
            // space reaches the helper as two arguments.
            string bind = tbBind.SelectedIndex.ToString();
            if (account.bind != "")
            {
                if (account.bind.Contains("单开"))
                    bind = "1";
                else
                    bind = "0";
            }
            new Process()
            {
                StartInfo =
                {
                    FileName = exeFile,
                    Arguments = account.savefn + " " + (MenuItem_HideWin.Checked ? "1" : "0") + " " + bind
                }
            }.Start();
        }

        /// <summary>
        /// Seconds since 1970 in UTC. Convert.ToInt64 rounds the fraction to the nearest whole
        /// second, so readings one apart can be less than a full second apart in real time.
        /// </summary>
        private long time()
        {
            DateTime start = new DateTime(1970, 1, 1);
            TimeSpan ts = DateTime.Now.ToUniversalTime() - start;
            return Convert.ToInt64(ts.TotalSeconds);
        }

        private void tbNew_Click(object sender, EventArgs e)
        {
            RunMainExe();
        }

        /// <summary>
        /// Launches checked, not-running accounts one at a time, waiting up to 15 seconds on each
        /// before starting the next.
        /// </summary>
        private void tbBatchLogin_Click(object sender, EventArgs e)
        {
            toolBar.Enabled = false;
            if (lvAccount.CheckedItems.Count == 0)
            {
                MessageBox.Show("请先勾选需要登录的账号。", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                foreach (ListViewItem lvi in lvAccount.CheckedItems)
                {
                    if (lvi.SubItems[1].Text == "")
                    {
                        lvi.SubItems[1].Text = "启动中";
                        Application.DoEvents();
                        account acc = (account)lvi.Tag;
                        // Names the account whose report DefWndProc must see before it sets
                        // loginOK.
                        dangqian = acc.savefn;
                        RunMainExe(acc);

                        //等待登录完成，最多15秒
                        loginOK = false;
                        long start = time();
                        // DoEvents keeps the UI and DefWndProc running during the wait, and
                        // Sleep(10) keeps the loop from spinning. Example: a helper that reports
                        // "run" after 6 s ends the wait at 6 s, while one that never reports ends
                        // it at about 15 s.
                        while (!loginOK)
                        {
                            if (time() - start >= 15)
                                loginOK = true;
                            Application.DoEvents();
                            Thread.Sleep(10);
                        }
                        // Set by FormClosed, so closing the form during a batch stops further
                        // launches.
                        if (Util.exited)
                            break;
                    }
                }
            }
            toolBar.Enabled = true;
        }

        /// <summary>
        /// For each selected row, either launches the account or toggles the running helper's view.
        /// </summary>
        private void menuItemLogin_Click(object sender, EventArgs e)
        {
            toolBar.Enabled = false;
            foreach (ListViewItem lvi in lvAccount.SelectedItems)
            {
                string status = lvi.SubItems[1].Text;
                if (status == "")
                {
                    lvi.SubItems[1].Text = "启动中";
                    account acc = (account)lvi.Tag;
                    RunMainExe(acc);
                    // Spaces consecutive launches; the unit of the delay is defined in Util.
                    Util.delay(10);
                }
                else
                {
                    // A row still starting ends the loop at once and re-enables the toolbar,
                    // leaving later selected rows untouched.
                    if (status == "启动中")
                    {
                        toolBar.Enabled = true;
                        return;
                    }
                    account acc = (account)lvi.Tag;
                    if (acc.handle != 0)
                        SendCmd("switchView", acc.handle);
                }
            }
            toolBar.Enabled = true;
        }
        #endregion

        #region 批量操作
        /// <summary>
        /// Posts exit to checked rows with a known handle. The row itself changes only when the
        /// helper reports "exiting" and then "exit".
        /// </summary>
        private void tbBatchClose_Click(object sender, EventArgs e)
        {
            toolBar.Enabled = false;
            if (lvAccount.CheckedItems.Count == 0)
            {
                MessageBox.Show("请先勾选需要关闭的账号。", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                foreach (ListViewItem lvi in lvAccount.CheckedItems)
                {
                    account acc = (account)lvi.Tag;
                    if (acc.handle != 0)
                    {
                        SendCmd("exit", acc.handle);
                        Application.DoEvents();
                    }
                }
            }
            toolBar.Enabled = true;
        }

        /// <summary>
        /// Deletes the account file of each checked row and removes that row. Rows whose file is
        /// gone, or cannot be deleted, stay in the list. The toolbar button is hidden, so this runs
        /// from the main menu.
        /// </summary>
        private void tbBatchDel_Click(object sender, EventArgs e)
        {
            toolBar.Enabled = false;
            bool hasChecked = false;
            foreach (ListViewItem lvi in lvAccount.Items)
            {
                if (lvi.Checked)
                {
                    hasChecked = true;
                    break;
                }
            }

            if (!hasChecked)
            {
                MessageBox.Show("请先勾选需要删除的账号。", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (DialogResult.OK == MessageBox.Show("你将删除勾选的账号的所有顽童设置。\r\n\r\n确认继续吗？", "删除账号", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                foreach (ListViewItem lvi in lvAccount.Items.Cast<ListViewItem>().ToArray())
                {
                    if (lvi.Checked)
                    {
                        try
                        {
                            string savefn = ((account)lvi.Tag).savefn;
                            if (File.Exists(AccPath() + "\\" + savefn))
                            {
                                File.Delete(AccPath() + "\\" + savefn);
                                lvAccount.Items.Remove(lvi);
                            }
                        }
                        catch { }
                    }
                }
            }
            toolBar.Enabled = true;
        }

        private void tbBatchPlay_Click(object sender, EventArgs e)
        {
            toolBar.Enabled = false;
            if (lvAccount.CheckedItems.Count == 0)
            {
                MessageBox.Show("请先勾选需要一键挂机的账号。", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                foreach (ListViewItem lvi in lvAccount.CheckedItems)
                {
                    // Only rows whose status is "挂机中" or "暂停中" and whose handle is known are
                    // posted message 16472.
                    if (lvi.SubItems[1].Text == "挂机中" || lvi.SubItems[1].Text == "暂停中")
                    {
                        account acc = (account)lvi.Tag;
                        if (acc.handle != 0)
                            PostMessage((IntPtr)acc.handle, 16472, 0, 0);
                    }
                }
            }
            toolBar.Enabled = true;
        }

        private void tbBatchStop_Click(object sender, EventArgs e)
        {
            toolBar.Enabled = false;
            if (lvAccount.CheckedItems.Count == 0)
            {
                MessageBox.Show("请先勾选需要全部停止的账号。", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                foreach (ListViewItem lvi in lvAccount.CheckedItems)
                {
                    // Same filter as the batch play handler, with message 16473.
                    if (lvi.SubItems[1].Text == "挂机中" || lvi.SubItems[1].Text == "暂停中")
                    {
                        account acc = (account)lvi.Tag;
                        if (acc.handle != 0)
                            PostMessage((IntPtr)acc.handle, 16473, 0, 0);
                    }
                }
            }
            toolBar.Enabled = true;
        }
        #endregion

        #region 主菜单
        private void MenuItem_BatchClose_Click(object sender, EventArgs e)
        {
            // A disabled toolbar means another operation is running, so the menu refuses to start
            // a second one.
            if (toolBar.Enabled)
                tbBatchClose_Click(this, null);
            else
                MessageBox.Show("忙碌中，请稍候操作...");
        }

        private void MenuItem_BatchDel_Click(object sender, EventArgs e)
        {
            if (toolBar.Enabled)
                tbBatchDel_Click(this, null);
            else
                MessageBox.Show("忙碌中，请稍候操作...");
        }

        private void MenuItem_BatchLogin_Click(object sender, EventArgs e)
        {
            if (toolBar.Enabled)
                tbBatchLogin_Click(this, null);
            else
                MessageBox.Show("忙碌中，请稍候操作...");
        }

        private void MenuItem_Refresh_Click(object sender, EventArgs e)
        {
            if (toolBar.Enabled)
                tbRefresh_Click(this, null);
            else
                MessageBox.Show("忙碌中，请稍候操作...");
        }

        private void MenuItem_BossKey_Click(object sender, EventArgs e)
        {
            // When the dialog returns OK and hotkey exists, OnHotkey is subscribed to it.
            if (this.fmHotKey.ShowDialog() == DialogResult.OK && hotkey != null)
            {
                hotkey.OnHotkey += new HotkeyEventHandler(OnHotkey);
            }
        }

        private void MenuItem_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MenuItem_Hide_Click(object sender, EventArgs e)
        {
            // These two items lack CheckOnClick, so the handler flips the check itself, and the
            // timer follows the new state.
            MenuItem_Hide.Checked = !MenuItem_Hide.Checked;
            JudgeWinMouPosition.Enabled = MenuItem_Hide.Checked;
        }

        private void MenuItem_HideWin_Click(object sender, EventArgs e)
        {
            // RunMainExe reads this for later launches; helpers already running are not affected.
            MenuItem_HideWin.Checked = !MenuItem_HideWin.Checked;
        }

        private void MenuItem_Memory_Click(object sender, EventArgs e)
        {
            try
            {
                // The message box appears only if cleanMemory succeeds; errors from writing or
                // starting empty.exe are swallowed.
                cleanMemory();
                MessageBox.Show("所有运行中的三十六计顽童已完成内存清理。\r\n\r\n多开助理自动每10分钟进行一次顽童内存清理。", "多开助理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch { }
        }

        private void MenuItem_New_Click(object sender, EventArgs e)
        {
            tbNew_Click(this, null);
        }

        private void MenuItem_Save_Click(object sender, EventArgs e)
        {
            save();
        }

        private void MenuItem_SelectAll_Click(object sender, EventArgs e)
        {
            tbSelectAll_Click(this, null);
        }

        private void MenuItem_SelectRev_Click(object sender, EventArgs e)
        {
            tbSelectRev_Click(this, null);
        }

        private void MenuItem_Config_Click(object sender, EventArgs e)
        {
            conf.ShowDialog();
        }

        private void timerMemory_Tick(object sender, EventArgs e)
        {
            try
            {
                cleanMemory();
            }
            catch { }
        }
        #endregion

        #region 右键菜单
        private void menuItemAddMemo_Click(object sender, EventArgs e)
        {
            // Uses the first selected row. The memo goes to cell 17 and to the account file's memo
            // section, which tbRefresh_Click reads back; the memo copy in the Tag is not changed.
            ListViewItem lvi = lvAccount.SelectedItems[0];
            fmMemo memo = new fmMemo(lvi.Text, lvi.SubItems[17].Text);
            if (memo.ShowDialog() == DialogResult.OK)
            {
                lvi.SubItems[17].Text = memo.memo;
                new IniFile(AccPath() + "\\" + ((account)lvi.Tag).savefn).Write("memo", "memo", memo.memo);
            }
        }

        private void menuItemDelMemo_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lvAccount.SelectedItems)
            {
                lvi.SubItems[17].Text = "";
                // Empties the memo cell and writes a null key and value to the memo section of
                // each selected account's file.
                new IniFile(AccPath() + "\\" + ((account)lvi.Tag).savefn).Write("memo", null, null);
            }
        }

        private void menuItemClose_Click(object sender, EventArgs e)
        {
            toolBar.Enabled = false;
            foreach (ListViewItem lvi in lvAccount.SelectedItems)
            {
                account acc = (account)lvi.Tag;
                if (acc.handle != 0)
                    SendCmd("exit", acc.handle);
            }
            toolBar.Enabled = true;
        }

        private void menuItemCopyName_Click(object sender, EventArgs e)
        {
            ListViewItem lvi = lvAccount.SelectedItems[0];
            // The context menu opens only when a row is selected, so index 0 exists.
            Clipboard.SetText(lvi.SubItems[0].Text);
        }

        private void menuItemDel_Click(object sender, EventArgs e)
        {
            // Same deletion as the batch version, applied to the selected rows and confirmed
            // first.
            if (DialogResult.OK == MessageBox.Show("你将删除选择的账号的所有顽童设置。\r\n\r\n确认继续吗？", "删除账号", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                toolBar.Enabled = false;
                foreach (ListViewItem lvi in lvAccount.SelectedItems)
                {
                    try
                    {
                        string savefn = ((account)lvi.Tag).savefn;
                        if (File.Exists(AccPath() + "\\" + savefn))
                        {
                            File.Delete(AccPath() + "\\" + savefn);
                            lvAccount.Items.Remove(lvi);
                        }
                    }
                    catch { }
                }
                toolBar.Enabled = true;
            }
        }

        /// <summary>
        /// Moves the selected rows, in selection order, to positions 0, 1, 2 and so on; for
        /// example, rows at 3 and 5 end at 0 and 1. The loop stops as soon as a selected row
        /// already sits at 0.
        /// </summary>
        private void menuItemTop_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvAccount.SelectedItems.Count; i++)
            {
                if (lvAccount.SelectedItems[i].Index == 0)
                    return;
                ListViewItem lvi = lvAccount.SelectedItems[i];
                lvAccount.Items.Remove(lvi);
                lvAccount.Items.Insert(i, lvi);
            }
        }

        private void menuItemUp_Click(object sender, EventArgs e)
        {
            // Each selected row moves up one place; a row already at the top stops the loop.
            for (int i = 0; i < lvAccount.SelectedItems.Count; i++)
            {
                if (lvAccount.SelectedItems[i].Index == 0)
                    return;
                ListViewItem lvi = lvAccount.SelectedItems[i];
                int index = lvi.Index;
                lvAccount.Items.Remove(lvi);
                lvAccount.Items.Insert(index - 1, lvi);
            }
        }

        private void menuItemUp10_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lvAccount.SelectedItems.Count; i++)
            {
                if (lvAccount.SelectedItems[i].Index == 0)
                    return;
                ListViewItem lvi = lvAccount.SelectedItems[i];
                int index = lvi.Index;
                lvAccount.Items.Remove(lvi);
                // The step is capped at 10 and at the row's own index: index 4 moves to 0 and
                // index 15 to 5.
                int step = index;
                if (step > 10)
                    step = 10;
                lvAccount.Items.Insert(index - step, lvi);
            }
        }

        private void menuItemDown_Click(object sender, EventArgs e)
        {
            // Walks the selection from its end so the lower rows move first; any selected row that
            // is already last stops the loop.
            for (int i = lvAccount.SelectedItems.Count; i > 0; i--)
            {
                if (lvAccount.SelectedItems[i - 1].Index == lvAccount.Items.Count - 1)
                    return;
                ListViewItem lvi = lvAccount.SelectedItems[i - 1];
                int index = lvi.Index;
                lvAccount.Items.Remove(lvi);
                lvAccount.Items.Insert(index + 1, lvi);
            }
        }

        private void menuItemDown10_Click(object sender, EventArgs e)
        {
            for (int i = lvAccount.SelectedItems.Count; i > 0; i--)
            {
                if (lvAccount.SelectedItems[i - 1].Index == lvAccount.Items.Count - 1)
                    return;
                ListViewItem lvi = lvAccount.SelectedItems[i - 1];
                int index = lvi.Index;
                lvAccount.Items.Remove(lvi);
                // After the removal Count is one less. Example with 20 rows: the row at 15 gives
                // Count 19 and 25 > 19, so it is inserted at 19, the end, while the row at 5 moves
                // to 15.
                if (index + 10 > lvAccount.Items.Count)
                    index = lvAccount.Items.Count;
                else
                    index += 10;
                lvAccount.Items.Insert(index, lvi);
            }
        }

        private void menuItemBottom_Click(object sender, EventArgs e)
        {
            // If the last selected row is not already last, every selected row is appended in
            // selection order, so they end at the bottom in that order.
            if (lvAccount.SelectedItems[lvAccount.SelectedItems.Count - 1].Index != lvAccount.Items.Count - 1)
            {
                foreach (ListViewItem lvi in lvAccount.SelectedItems)
                {
                    lvAccount.Items.Remove(lvi);
                    lvAccount.Items.Add(lvi);
                }
            }
        }

        private void toolcmbIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = lvAccount.SelectedItems.Count; i > 0; i--)
            {
                ListViewItem lvi = lvAccount.SelectedItems[i - 1];
                lvAccount.Items.Remove(lvi);
                int index;
                // The chosen text is 1-based, so choosing 4 inserts at index 3, and a value beyond
                // Count+1 goes to the end. Text that is not a number makes Convert throw, and
                // nothing here catches it.
                if (Convert.ToInt32(toolcmbIndex.Text) > lvAccount.Items.Count + 1)
                    index = lvAccount.Items.Count;
                else
                    index = Convert.ToInt32(toolcmbIndex.Text) - 1;
                lvAccount.Items.Insert(index, lvi);
                lvAccount.Focus();
                lvi.EnsureVisible();
                // Closes the context menu once the row is placed.
                menuPop.Visible = false;
            }
        }

        private void menuItemBind1_Click(object sender, EventArgs e)
        {
            ListViewItem lvi = lvAccount.SelectedItems[0];
            // Cell 15 also shows the value fillRow writes there. The bind is stored in the Tag
            // copy and in the account file, and RunMainExe uses it at the next launch.
            lvi.SubItems[15].Text = "单开绑定";
            account acc = (account)lvi.Tag;
            acc.bind = "单开绑定";
            lvAccount.SelectedItems[0].Tag = acc;
            new IniFile(AccPath() + "\\" + acc.savefn).Write("bind", "bind", "单开绑定");
        }

        private void menuItemBind2_Click(object sender, EventArgs e)
        {
            ListViewItem lvi = lvAccount.SelectedItems[0];
            lvi.SubItems[15].Text = "多开绑定";
            account acc = (account)lvi.Tag;
            acc.bind = "多开绑定";
            lvAccount.SelectedItems[0].Tag = acc;
            new IniFile(AccPath() + "\\" + acc.savefn).Write("bind", "bind", "多开绑定");
        }

        private void menuItemBind0_Click(object sender, EventArgs e)
        {
            ListViewItem lvi = lvAccount.SelectedItems[0];
            lvi.SubItems[15].Text = "";
            account acc = (account)lvi.Tag;
            // An empty bind makes RunMainExe use the toolbar combo's index again.
            acc.bind = "";
            lvAccount.SelectedItems[0].Tag = acc;
            new IniFile(AccPath() + "\\" + acc.savefn).Write("bind", "bind", "");
        }

        private void menuItemPlay_Click(object sender, EventArgs e)
        {
            toolBar.Enabled = false;
            foreach (ListViewItem lvi in lvAccount.SelectedItems)
            {
                string status = lvi.SubItems[1].Text;
                // Same status and handle filter as the batch play handler, applied to the selected
                // rows.
                if (status == "挂机中" || status == "暂停中")
                {
                    account acc = (account)lvi.Tag;
                    if (acc.handle != 0)
                        PostMessage((IntPtr)acc.handle, 16472, 0, 0);
                }
            }
            toolBar.Enabled = true;
        }

        private void menuItemStop_Click(object sender, EventArgs e)
        {
            toolBar.Enabled = false;
            foreach (ListViewItem lvi in lvAccount.SelectedItems)
            {
                string status = lvi.SubItems[1].Text;
                if (status == "挂机中" || status == "暂停中")
                {
                    account acc = (account)lvi.Tag;
                    if (acc.handle != 0)
                        PostMessage((IntPtr)acc.handle, 16473, 0, 0);
                }
            }
            toolBar.Enabled = true;
        }

        private void menuItemZaiRu_Click(object sender, EventArgs e)
        {
            toolBar.Enabled = false;
            // Message 16480 is posted only when exactly one row is selected, its status is
            // non-empty and its handle is known.
            if (lvAccount.SelectedItems.Count == 1)
            {
                foreach (ListViewItem lvi in lvAccount.SelectedItems)
                {
                    if (lvi.SubItems[1].Text != "")
                    {
                        account acc = (account)lvi.Tag;
                        if (acc.handle != 0)
                            PostMessage((IntPtr)acc.handle, 16480, 0, 0);
                    }
                }
            }
            toolBar.Enabled = true;
        }
        #endregion

        #region 托盘图标
        private void mnuNotifyExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuNotifyShow_Click(object sender, EventArgs e)
        {
            // pause stops the edge timer from hiding the window until the cursor enters it.
            // location restores the position saved when the window was minimized or last revealed.
            pause = true;
            this.Location = location;
            if (this.WindowState == FormWindowState.Minimized)
            {
                base.Show();
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();

            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            // A position past the primary work area is clamped back to 0 on that axis.
            if (this.Left >= screenWidth)
                this.Left = 0;
            if (this.Top >= screenHeight)
                this.Top = 0;
        }

        private void mnuNotifyShow2_Click(object sender, EventArgs e)
        {
            pause = true;
            // Unlike mnuNotifyShow_Click, this always places the window at 0,0 and shows it
            // whether or not it is minimized.
            this.Location = new Point(0, 0);
            base.Show();
            this.WindowState = FormWindowState.Normal;
            this.Activate();

            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            if (this.Left >= screenWidth)
                this.Left = 0;
            if (this.Top >= screenHeight)
                this.Top = 0;
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            mnuNotifyShow_Click(this, null);
        }

        public void OnHotkey(int HotkeyID)
        {
            // The boss key toggles the tray icon. A window that is not minimized follows the icon,
            // while a minimized one stays hidden.
            if (HotkeyID == BossKey)
            {
                notifyIcon.Visible = !notifyIcon.Visible;
                if (this.WindowState != FormWindowState.Minimized)
                    this.Visible = notifyIcon.Visible;
            }
        }

        private void clearMenu()
        {
            // Only the items updateMenu adds carry a Tag. Walking backwards keeps RemoveAt from
            // shifting items not yet checked.
            for (int i = popMnuNotify.Items.Count - 1; i >= 0; i--)
            {
                if (popMnuNotify.Items[i].Tag != null)
                    popMnuNotify.Items.RemoveAt(i);
            }
        }

        //运行中的顽童不超过10个时列在托盘菜单中
        private void updateMenu()
        {
            // SP2 starts hidden and is shown once the first entry is added.
            popMenu_Notify_SP2.Visible = false;
            clearMenu();
            // With more than 10 running helpers no entries are listed at all, not the first ten.
            if (runList.Count <= 10)
            {
                foreach (account acc in runList)
                {
                    if (!popMenu_Notify_SP2.Visible)
                        popMenu_Notify_SP2.Visible = true;

                    ToolStripMenuItem item = new ToolStripMenuItem(string.Format("{0}[{1}] {2}", acc.playerName, acc.serverCN, acc.status));
                    item.Tag = acc;
                    item.Click += new EventHandler(MenuItem_Account_Click);
                    // Index 3 is just after the two show items and SP1, so each entry goes above
                    // the previous one and the list appears in reverse runList order, each as
                    // "name[server] status".
                    popMnuNotify.Items.Insert(3, item);
                }
            }
        }

        private void MenuItem_Account_Click(object sender, EventArgs e)
        {
            // The Tag holds the account copy taken when the menu was built, so the handle is the
            // one known at that time.
            account acc = (account)((ToolStripMenuItem)sender).Tag;
            if (acc.handle != 0)
                SendCmd("show", acc.handle);
        }
        #endregion

        #region 工具栏与搜索
        private void toolBar_MouseMove(object sender, MouseEventArgs e)
        {
            toolBar.Focus();
        }

        private void toolBar_Click(object sender, EventArgs e)
        {
            // Undoes the previous search highlight, white on black, before searching again.
            for (int i = 0; i < lvAccount.Items.Count; i++)
            {
                if (lvAccount.Items[i].BackColor == Color.Black)
                {
                    lvAccount.Items[i].ForeColor = Color.Black;
                    lvAccount.Items[i].BackColor = Color.White;
                }
            }

            bool found = false;
            if (lvAccount.Items.Count > 0 && txtSouSuo.Text.Trim() != string.Empty)
            {
                for (int i = 0; i < lvAccount.Items.Count; i++)
                {
                    // Highlights every row whose name contains the trimmed text, using
                    // culture-sensitive IndexOf, and scrolls each match into view, so the last
                    // match ends up visible.
                    if (lvAccount.Items[i].SubItems[0].Text.IndexOf(txtSouSuo.Text.Trim()) >= 0)
                    {
                        lvAccount.Items[i].ForeColor = Color.White;
                        lvAccount.Items[i].BackColor = Color.Black;
                        lvAccount.Items[i].EnsureVisible();
                        found = true;
                    }
                }
            }

            // The placeholder returns only after a match; with no match the typed text stays for
            // editing.
            if (found)
            {
                txtSouSuo.Text = "输入角色名进行搜索定位";
                txtSouSuo.ForeColor = SystemColors.ButtonShadow;
            }
        }

        private void txtSouSuo_Enter(object sender, EventArgs e)
        {
            // Clears the placeholder on focus so that it is not searched for as text.
            if (txtSouSuo.Text == "输入角色名进行搜索定位")
            {
                txtSouSuo.Text = "";
                txtSouSuo.ForeColor = SystemColors.WindowText;
            }
        }

        private void txtSouSuo_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtSouSuo_Leave(object sender, EventArgs e)
        {
        }

        private void txtSouSuo_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void txtSouSuo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter key runs the same search as clicking the toolbar.
            if (e.KeyChar == '\r')
                toolBar_Click(this, null);
        }

        private void btnSouSuo_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
