/*
 * Shows or hides list columns as their menu items are toggled. A hidden column gets width 0 and
 * display position 0. A shown one gets a fixed width and a display position from columnIndex: the
 * name column's position plus the number of checked items before it in the menu's column order.
 * Each handler lists its predecessors explicitly, so a new column's item must be added to the list
 * of every later handler. These handlers also fire when load() changes a check.
 */
using System;
using System.Windows.Forms;

namespace assistant
{
    public partial class fmAssistant
    {
        #region 显示列
        //列的位置 = 角色名列位置 + 前面已显示的列数
        private int columnIndex(params ToolStripMenuItem[] items)
        {
            // Example: with the name column at display 0, VIP passes Status, Act and Lv. With
            // Status and Lv checked and Act unchecked, VIP goes to 0 + 2 = 2.
            int index = colName.DisplayIndex;
            foreach (ToolStripMenuItem item in items)
            {
                if (item.Checked)
                    index++;
            }
            return index;
        }

        private void setColumn(ColumnHeader col, bool show, int width, int displayIndex)
        {
            if (show)
            {
                // Reapplies the handler's fixed width, so a width the user dragged is lost when
                // the column is shown again.
                col.Width = width;
                col.DisplayIndex = displayIndex;
            }
            else
            {
                // Zero width hides the column without removing it, so SubItem indices never shift.
                col.Width = 0;
                col.DisplayIndex = 0;
            }
            lvAccount.Refresh();
        }

        private void MenuItem_ColStatus_CheckedChanged(object sender, EventArgs e)
        {
            // With no predecessors, Status takes the name column's own display position.
            setColumn(colStatus, MenuItem_ColStatus.Checked, 60, columnIndex());
        }

        private void MenuItem_ColAct_CheckedChanged(object sender, EventArgs e)
        {
            // The Act menu item is invisible in the designer, so its check changes only through
            // the settings file, yet it still counts toward every later position.
            setColumn(colAct, MenuItem_ColAct.Checked, 65, columnIndex(MenuItem_ColStatus));
        }

        private void MenuItem_ColLv_CheckedChanged(object sender, EventArgs e)
        {
            setColumn(colLv, MenuItem_ColLv.Checked, 40, columnIndex(MenuItem_ColStatus, MenuItem_ColAct));
        }

        private void vIPToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            setColumn(colVip, MenuItem_ColVIP.Checked, 45, columnIndex(MenuItem_ColStatus, MenuItem_ColAct, MenuItem_ColLv));
        }

        private void 声望ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            setColumn(colShengWang, MenuItem_ColShengWang.Checked, 60, columnIndex(MenuItem_ColStatus, MenuItem_ColAct, MenuItem_ColLv, MenuItem_ColVIP));
        }

        private void MenuItem_ColDiamond_CheckedChanged(object sender, EventArgs e)
        {
            setColumn(colDiamond, MenuItem_ColDiamond.Checked, 80, columnIndex(MenuItem_ColStatus, MenuItem_ColAct, MenuItem_ColLv, MenuItem_ColVIP,
                MenuItem_ColShengWang));
        }

        private void MenuItem_ColGift_CheckedChanged(object sender, EventArgs e)
        {
            // The Gift menu item is also invisible, so, like Act, only the settings file changes
            // its check while it still counts for later columns.
            setColumn(colGift, MenuItem_ColGift.Checked, 80, columnIndex(MenuItem_ColStatus, MenuItem_ColAct, MenuItem_ColLv, MenuItem_ColVIP,
                MenuItem_ColShengWang, MenuItem_ColDiamond));
        }

        private void MenuItem_ColGold_CheckedChanged(object sender, EventArgs e)
        {
            setColumn(colGold, MenuItem_ColGold.Checked, 80, columnIndex(MenuItem_ColStatus, MenuItem_ColAct, MenuItem_ColLv, MenuItem_ColVIP,
                MenuItem_ColShengWang, MenuItem_ColDiamond, MenuItem_ColGift));
        }

        private void MenuItem_ColAP_CheckedChanged(object sender, EventArgs e)
        {
            setColumn(colAP, MenuItem_ColAP.Checked, 80, columnIndex(MenuItem_ColStatus, MenuItem_ColAct, MenuItem_ColLv, MenuItem_ColVIP,
                MenuItem_ColShengWang, MenuItem_ColDiamond, MenuItem_ColGift, MenuItem_ColGold));
        }

        private void MenuItem_ColBag_CheckedChanged(object sender, EventArgs e)
        {
            setColumn(colBag, MenuItem_ColBag.Checked, 80, columnIndex(MenuItem_ColStatus, MenuItem_ColAct, MenuItem_ColLv, MenuItem_ColVIP,
                MenuItem_ColShengWang, MenuItem_ColDiamond, MenuItem_ColGift, MenuItem_ColGold, MenuItem_ColAP));
        }

        private void MenuItem_ColCangKu_CheckedChanged(object sender, EventArgs e)
        {
            setColumn(colCangKu, MenuItem_ColCangKu.Checked, 80, columnIndex(MenuItem_ColStatus, MenuItem_ColAct, MenuItem_ColLv, MenuItem_ColVIP,
                MenuItem_ColShengWang, MenuItem_ColDiamond, MenuItem_ColGift, MenuItem_ColGold, MenuItem_ColAP, MenuItem_ColBag));
        }

        private void MenuItem_ColGask_CheckedChanged(object sender, EventArgs e)
        {
            setColumn(colGask, MenuItem_ColGask.Checked, 50, columnIndex(MenuItem_ColStatus, MenuItem_ColAct, MenuItem_ColLv, MenuItem_ColVIP,
                MenuItem_ColShengWang, MenuItem_ColDiamond, MenuItem_ColGift, MenuItem_ColGold, MenuItem_ColAP, MenuItem_ColBag,
                MenuItem_ColCangKu));
        }

        private void MenuItem_ColMeiRi_CheckedChanged(object sender, EventArgs e)
        {
            setColumn(colMeiRi, MenuItem_ColMeiRi.Checked, 60, columnIndex(MenuItem_ColStatus, MenuItem_ColAct, MenuItem_ColLv, MenuItem_ColVIP,
                MenuItem_ColShengWang, MenuItem_ColDiamond, MenuItem_ColGift, MenuItem_ColGold, MenuItem_ColAP, MenuItem_ColBag,
                MenuItem_ColCangKu, MenuItem_ColGask));
        }

        private void MenuItem_ColXianChi_CheckedChanged(object sender, EventArgs e)
        {
            setColumn(colXianChi, MenuItem_ColXianChi.Checked, 60, columnIndex(MenuItem_ColStatus, MenuItem_ColAct, MenuItem_ColLv, MenuItem_ColVIP,
                MenuItem_ColShengWang, MenuItem_ColDiamond, MenuItem_ColGift, MenuItem_ColGold, MenuItem_ColAP, MenuItem_ColBag,
                MenuItem_ColCangKu, MenuItem_ColGask, MenuItem_ColMeiRi));
        }

        private void MenuItem_ColAbility_CheckedChanged(object sender, EventArgs e)
        {
            setColumn(colAbility, MenuItem_ColAbility.Checked, 80, columnIndex(MenuItem_ColStatus, MenuItem_ColAct, MenuItem_ColLv, MenuItem_ColVIP,
                MenuItem_ColShengWang, MenuItem_ColDiamond, MenuItem_ColGift, MenuItem_ColGold, MenuItem_ColAP, MenuItem_ColBag,
                MenuItem_ColCangKu, MenuItem_ColGask, MenuItem_ColMeiRi, MenuItem_ColXianChi));
        }

        private void MenuItem_ColServer_CheckedChanged(object sender, EventArgs e)
        {
            setColumn(colSever, MenuItem_ColServer.Checked, 140, columnIndex(MenuItem_ColStatus, MenuItem_ColAct, MenuItem_ColLv, MenuItem_ColVIP,
                MenuItem_ColShengWang, MenuItem_ColDiamond, MenuItem_ColGift, MenuItem_ColGold, MenuItem_ColAP, MenuItem_ColAbility,
                MenuItem_ColBag, MenuItem_ColCangKu, MenuItem_ColGask, MenuItem_ColMeiRi, MenuItem_ColXianChi));
        }

        private void MenuItem_ColMemo_CheckedChanged(object sender, EventArgs e)
        {
            // Memo's list is Server's list plus Server itself.
            setColumn(colMemo, MenuItem_ColMemo.Checked, 100, columnIndex(MenuItem_ColStatus, MenuItem_ColAct, MenuItem_ColLv, MenuItem_ColVIP,
                MenuItem_ColShengWang, MenuItem_ColDiamond, MenuItem_ColGift, MenuItem_ColGold, MenuItem_ColAP, MenuItem_ColAbility,
                MenuItem_ColBag, MenuItem_ColCangKu, MenuItem_ColGask, MenuItem_ColMeiRi, MenuItem_ColXianChi, MenuItem_ColServer));
        }

        private void MenuItem_ColMeiRi_Click(object sender, EventArgs e)
        {
        }

        private void MenuItem_ColAbility_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
