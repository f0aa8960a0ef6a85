/*
 * Handles the status reports that helpers send with WM_COPYDATA. Each report is one '|'-separated
 * string of 18 fields: save file name, state word, window handle, then fifteen game values.
 * DefWndProc finds the row by save file name and records the handle. It then sets the row's status
 * text, colours and values through clearRow or fillRow, and keeps the runList entry in place with
 * setRunStatus. Finally it writes the account copy back to the row and refreshes the tray text,
 * the counter and the tray menu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace assistant
{
    public partial class fmAssistant
    {
        #region 接收顽童发来的状态
        protected override void DefWndProc(ref Message m)
        {
            if (m.Msg != WM_COPYDATA)
            {
                base.DefWndProc(ref m);
                return;
            }

            try
            {
                COPYDATASTRUCT cds = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
                string[] strArray = cds.lpData.Split('|');
                // Other messages and malformed reports go to the default handler. Any exception,
                // such as one from a non-numeric value, is swallowed and leaves the update half
                // done.
                if (strArray.Length != 18)
                {
                    base.DefWndProc(ref m);
                    return;
                }

                // Tooltips stay off until at least one helper has reported field 15.
                if (!gaskXian && strArray[15] != "")
                    gaskXian = true;

                // SubItems[18] is the hidden save-file-name cell filled by createItem; reports for
                // files with no row are dropped.
                ListViewItem lvi = lvAccount.Items.Cast<ListViewItem>().FirstOrDefault(x => x.SubItems[18].Text == strArray[0]);
                if (lvi == null)
                    return;

                account acc = (account)lvi.Tag;
                // A missing entry gives position 0, so a newly reporting helper is placed at the
                // front of runList.
                int index = runList.FindIndex(a => a.playerName == acc.playerName && a.server == acc.server);
                if (index < 0)
                    index = 0;

                // Rechecks the match against the account in the Tag rather than the cell text.
                if (Path.GetFileName(acc.savefn) != strArray[0])
                    return;

                acc.handle = Convert.ToInt64(strArray[2]);
                long handle = acc.handle;
                // handlelist collects the distinct handles reported for this account. For example,
                // handle 100 reports and the list is [100]; a second copy then reports 200, the
                // list becomes [100, 200], 100 is sent "exit" and the list is emptied, to be
                // refilled by the next report.
                if (acc.handlelist == null)
                    acc.handlelist = new List<long>();
                if (acc.handlelist.IndexOf(handle) == -1)
                    acc.handlelist.Add(handle);
                if (acc.handlelist.Count > 1)
                {
                    //关闭同一账号的其它顽童
                    for (int i = 0; i < acc.handlelist.Count; i++)
                    {
                        if (acc.handlelist[i] != handle)
                            SendCmd("exit", acc.handlelist[i]);
                    }
                    acc.handlelist = new List<long>();
                }

                string state = strArray[1];
                if (state == "exit")
                {
                    // Drops the account's runList entry, found by name and server like index.
                    runList.RemoveAll(a => a.playerName == acc.playerName && a.server == acc.server);
                    lvi.SubItems[1].Text = "";
                    clearRow(lvi);
                    lvi.ForeColor = Color.Black;
                    lvi.BackColor = SystemColors.Window;
                    toolBar.Enabled = true;
                }
                else if (state == "down")
                {
                    // acc.status comes from the Tag, so a repeated "down" report leaves an already
                    // failed row untouched.
                    if (acc.status == "异常")
                        return;
                    lvi.SubItems[1].Text = "异常";
                    clearRow(lvi);
                    lvi.ForeColor = Color.White;
                    lvi.BackColor = Color.Red;
                    setRunStatus(ref acc, index, "异常");
                }
                else if (state == "zanting")
                {
                    // A "zanting", "chongzhi" or "run" report from the account being batch-logged
                    // ends the wait in tbBatchLogin_Click.
                    if (strArray[0] == dangqian)
                        loginOK = true;
                    lvi.SubItems[1].Text = "暂停中";
                    fillRow(lvi, strArray);
                    lvi.ForeColor = Color.White;
                    lvi.BackColor = Color.Red;
                    setRunStatus(ref acc, index, "暂停中");
                }
                else if (state == "errmsg")
                {
                    lvi.SubItems[1].Text = strArray[4];
                    clearRow(lvi);
                    setRunStatus(ref acc, index, "状态未知");
                    lvi.ForeColor = Color.White;
                    lvi.BackColor = Color.Red;
                }
                else if (state == "chongzhi")
                {
                    if (strArray[0] == dangqian)
                        loginOK = true;
                    lvi.SubItems[1].Text = "已过期";
                    fillRow(lvi, strArray);
                    lvi.ForeColor = Color.White;
                    lvi.BackColor = Color.Red;
                    setRunStatus(ref acc, index, "已过期");
                }
                else
                {
                    // The remaining states share black-on-yellow colours. An unrecognized word
                    // changes no text and no status but is still recoloured.
                    if (state == "exiting")
                    {
                        lvi.SubItems[1].Text = "关闭中";
                        clearRow(lvi);
                        setRunStatus(ref acc, index, "关闭中");
                    }
                    else if (state == "login")
                    {
                        lvi.SubItems[1].Text = "登录中";
                        clearRow(lvi);
                        setRunStatus(ref acc, index, "登录中");
                    }
                    else if (state == "run")
                    {
                        if (strArray[0] == dangqian)
                            loginOK = true;
                        lvi.SubItems[1].Text = "挂机中";
                        fillRow(lvi, strArray);
                        setRunStatus(ref acc, index, "挂机中");
                    }
                    else if (state == "unknow")
                    {
                        lvi.SubItems[1].Text = "状态未知";
                        clearRow(lvi);
                        setRunStatus(ref acc, index, "状态未知");
                    }
                    lvi.ForeColor = Color.Black;
                    lvi.BackColor = Color.Yellow;
                }

                // A width of -1 sizes the column to its longest item; tbRefresh_Click sets it back
                // to 60.
                if (state == "errmsg")
                    colStatus.Width = -1;

                // Stores the updated copy, including the handle, handle list and status, back on
                // the row.
                lvi.Tag = acc;
                // Both counters use runList.Count here, while count() counts non-empty status
                // cells.
                notifyIcon.Text = string.Format("多开助理 {0} 个顽童辅助运行中", runList.Count);
                lbCount.Text = string.Format("运行中/总数： {0}/{1}", runList.Count, lvAccount.Items.Count);
                updateMenu();
            }
            catch { }
        }

        //清空角色数据列
        private void clearRow(ListViewItem lvi)
        {
            // Clears value cells 2 to 15 and the tooltip text held in SubItems[12].Tag; the name,
            // status, server, memo and file cells stay.
            for (int i = 2; i <= 15; i++)
                lvi.SubItems[i].Text = "";
            lvi.SubItems[12].Tag = "";
        }

        //填入顽童报告的角色数据
        private void fillRow(ListViewItem lvi, string[] strArray)
        {
            // The mapping does not follow column order. Field 13 goes to cell 15, field 14 to cell
            // 12, field 15 to cell 12's Tag, and fields 16 and 17 to cells 13 and 14. Fields 8 to
            // 13 pass through huansuan.
            lvi.SubItems[2].Text = strArray[3];
            lvi.SubItems[3].Text = strArray[4];
            lvi.SubItems[4].Text = strArray[5];
            lvi.SubItems[5].Text = strArray[6];
            lvi.SubItems[6].Text = strArray[7];
            lvi.SubItems[7].Text = huansuan(strArray[8]);
            lvi.SubItems[8].Text = huansuan(strArray[9]);
            lvi.SubItems[9].Text = huansuan(strArray[10]);
            lvi.SubItems[10].Text = huansuan(strArray[11]);
            lvi.SubItems[11].Text = huansuan(strArray[12]);
            lvi.SubItems[12].Text = strArray[14];
            lvi.SubItems[12].Tag = strArray[15];
            lvi.SubItems[13].Text = strArray[16];
            lvi.SubItems[14].Text = strArray[17];
            lvi.SubItems[15].Text = huansuan(strArray[13]);
        }

        private void setRunStatus(ref account acc, int index, string status)
        {
            // Removing and then inserting at the old position keeps the order. If the account has
            // no entry, nothing is removed and a new entry is inserted.
            account old = acc;
            runList.RemoveAll(a => a.playerName == old.playerName && a.server == old.server);
            acc.status = status;
            runList.Insert(index, acc);
        }

        //超过一万的数值以“万”显示
        private string huansuan(string str)
        {
            // For example, "123456" gives 12.3456, shown as "12.35万", while "10000" stays
            // unchanged. Convert.ToInt64 throws on empty or decimal text, which aborts the whole
            // report through DefWndProc's catch.
            if (Convert.ToInt64(str) > 10000)
                return (Convert.ToDouble(str) / 10000).ToString("0.00") + "万";
            return str;
        }
        #endregion
    }
}
