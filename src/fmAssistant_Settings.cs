/*
 * Restores the form's saved state from option.ini beside the executable and writes it back: window
 * bounds, the menu toggles that drive column visibility and window behaviour, the boss-key
 * choices, the bind mode and the ordered, checked account list. load() runs from the constructor
 * before the form is shown, and save() runs on close or from the save menu item. The account rows
 * load() adds carry only a Tag and a checkbox. fmAssistant_Load then calls tbRefresh_Click, which
 * takes those rows as the previous order and check state when it rebuilds the list from the
 * account files. Both methods swallow every exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace assistant
{
    public partial class fmAssistant
    {
        /// <summary>
        /// Cleared on each tick of the edge-hide timer; nothing in these files sets it.
        /// </summary>
        public static bool PaiZhi = false;
        /// <summary>
        /// Save file names that Send() matches against each row's account to choose which running
        /// helpers receive its message.
        /// </summary>
        public static List<string> PaiZhiList = new List<string>() ;
        #region 记录上次窗口信息

        /// <summary>
        /// If option.ini is missing, nothing is read and the designer defaults stay. A malformed
        /// value makes Convert throw, and the shared catch then skips every setting after it,
        /// including the account list.
        /// </summary>
        private void load()
        {
            try
            {
                string inif = Application.StartupPath + "\\option.ini";
                if (File.Exists(inif))
                {
                    IniFile myIniFile = new IniFile(inif);
                    //屏幕工作区域
                    int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
                    int screenHeight = Screen.PrimaryScreen.WorkingArea.Height;

                    // This read has no default, so an empty result means no position was ever
                    // saved.
                    string strleft = myIniFile.Read("AssWin", "left");
                    // With no saved left edge the window is placed 50 pixels in from the right of
                    // the work area; for example, a 1920-wide work area and a 230-wide window give
                    // Left = 1640.
                    if (strleft == "")
                        this.Left = screenWidth - this.Width - 50;
                    else
                        this.Left = Convert.ToInt32(strleft);

                    // A position saved on a wider layout can lie past the primary work area, so it
                    // is pulled back to the same right-side default.
                    if (this.Left >= screenWidth)
                        this.Left = screenWidth - this.Width - 50;

                    // Top falls back to 50 pixels and is reset to 50 if it lies below the work
                    // area; a negative Top saved while the window was slid off the top edge is
                    // kept.
                    this.Top = Convert.ToInt32(myIniFile.Read("AssWin", "top", "50"));
                    if (this.Top >= screenHeight)
                        this.Top = 50;

                    this.Width = Convert.ToInt32(myIniFile.Read("AssWin", "width", "230"));
                    this.Height = Convert.ToInt32(myIniFile.Read("AssWin", "height", "520"));

                    // The designer wires CheckedChanged on the column items, so assigning a value
                    // that differs from the current check runs setColumn for that column right
                    // here. MenuItem_Hide is read later by fmAssistant_Load to arm the edge timer,
                    // and MenuItem_HideWin by RunMainExe for each launch.
                    MenuItem_HideWin.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "hideWin", "true"));
                    MenuItem_Hide.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "hide", "true"));
                    MenuItem_ColStatus.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showStatus", "true"));
                    MenuItem_ColAct.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showAct", "true"));
                    MenuItem_ColLv.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showLv", "true"));
                    
                    MenuItem_ColGold.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showGold", "true"));
                    MenuItem_ColDiamond.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showDiamond", "true"));
                    MenuItem_ColGift.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showGift", "true"));
                    MenuItem_ColAP.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showAP", "true"));

                    MenuItem_ColAbility.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showAbility", "true"));
                    MenuItem_ColGask.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showGask", "true"));


                    // Server and memo default to hidden here although the designer starts them
                    // checked, so a settings file without these keys hides those two columns.
                    MenuItem_ColServer.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showServer", "false"));
                    MenuItem_ColMemo.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showMemo", "false"));
                    // When checked, fmAssistant_Shown starts a batch login of the checked accounts
                    // about three seconds after the window appears.
                    MenuItem_Pi.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "MenuItem_Pi", "false"));
                    MenuItem_ColMeiRi.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showMeiRi", "true"));
                    MenuItem_ColShengWang.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showShengWang", "true"));
                    MenuItem_ColVIP.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showVIP", "true"));
                    MenuItem_ColXianChi.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showXianChi", "true"));
                    MenuItem_ColBag.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showBag", "true"));
                    MenuItem_ColCangKu.Checked = Convert.ToBoolean(myIniFile.Read("AssSet", "showCangKu", "true"));


                    // Indices into the hot-key form's two combo boxes; that form's OK handler is
                    // then run directly, as if the dialog had been confirmed.
                    fmHotKey.cbKey1.SelectedIndex = Convert.ToInt32(myIniFile.Read("AssSet", "bossKey1", "0"));
                    fmHotKey.cbKey2.SelectedIndex = Convert.ToInt32(myIniFile.Read("AssSet", "bossKey2", "0"));
                    fmHotKey.btnBossKeyOK_Click(this, null);
                    // OnHotkey is subscribed only when hotkey is non-null after that call.
                    if (hotkey != null)
                    {
                        hotkey.OnHotkey += new HotkeyEventHandler(OnHotkey);
                    }
                    // 0 and 1 follow the order of the bind combo's two items. RunMainExe passes
                    // this index to each launched helper unless the account carries its own bind.
                    this.tbBind.SelectedIndex = Convert.ToInt32(myIniFile.Read("AssSet", "bind", "1"));

                    // Must equal the number of consecutive numbered keys save() wrote in the
                    // AssAccount section.
                    int accCount = Convert.ToInt32(myIniFile.Read("AssSet", "accCount", "0"));
                    for(int i=0; i < accCount; i++)
                    {
                        // Each value has the form "savefn|True". A missing key, or a file name
                        // that contains '|', gives a split length other than 2, and that entry is
                        // skipped.
                        string[] strResult = myIniFile.Read("AssAccount", Convert.ToString(i)).Split('|');
                        if (strResult.Length == 2)
                        {
                            // Only the save file name and the check state are known here; the
                            // player name, server and status arrive later from tbRefresh_Click and
                            // from helper reports.
                            account acc = new account()
                            {
                                savefn = strResult[0],
                                check = Convert.ToBoolean(strResult[1]),
                            };

                            // A row with no subitems. It is only a placeholder that
                            // tbRefresh_Click reads for order and check state, then replaces.
                            ListViewItem lvi = new ListViewItem()
                            {
                                Tag = acc,
                                Checked = acc.check,
                            };

                            this.lvAccount.Items.Add(lvi);
                        }
                    }
                }

            }
            catch { }
        }



        #endregion
        #region 记录窗口位置信息
        /// <summary>
        /// Writes the same keys load() reads. Runs on FormClosed and from the save menu item, and
        /// swallows any error.
        /// </summary>
        private void save()
        {
            //记录最后位置
            try
            {
                IniFile myIniFile = new IniFile(Application.StartupPath + "\\option.ini");

                // Bounds are saved only in the normal state. A window slid off an edge by the hide
                // timer is still Normal, so its off-screen position is saved too, and load() only
                // corrects values past the right or bottom of the screen.
                if (this.WindowState == FormWindowState.Normal)
                {
                    myIniFile.Write("AssWin", "left", Convert.ToString(this.Left));
                    myIniFile.Write("AssWin", "top", Convert.ToString(this.Top));
                    myIniFile.Write("AssWin", "width", Convert.ToString(this.Width));
                    myIniFile.Write("AssWin", "height", Convert.ToString(this.Height));
                }

                myIniFile.Write("AssSet", "hideWin", Convert.ToString(MenuItem_HideWin.Checked));
                myIniFile.Write("AssSet", "hide", Convert.ToString(MenuItem_Hide.Checked));
                myIniFile.Write("AssSet", "showStatus", Convert.ToString(this.MenuItem_ColStatus.Checked));
                myIniFile.Write("AssSet", "showAct", Convert.ToString(this.MenuItem_ColAct.Checked));
                myIniFile.Write("AssSet", "showLv", Convert.ToString(this.MenuItem_ColLv.Checked));
                myIniFile.Write("AssSet", "showGold", Convert.ToString(MenuItem_ColGold.Checked));
                myIniFile.Write("AssSet", "showDiamond", Convert.ToString(MenuItem_ColDiamond.Checked));
                myIniFile.Write("AssSet", "showGift", Convert.ToString(MenuItem_ColGift.Checked));
                myIniFile.Write("AssSet", "showAP", Convert.ToString(MenuItem_ColAP.Checked));
                myIniFile.Write("AssSet", "showAbility", Convert.ToString(MenuItem_ColAbility.Checked));
                myIniFile.Write("AssSet", "showGask", Convert.ToString(MenuItem_ColGask.Checked));
                myIniFile.Write("AssSet", "showMeiRi", Convert.ToString(MenuItem_ColMeiRi.Checked));


                myIniFile.Write("AssSet", "showServer", Convert.ToString(MenuItem_ColServer.Checked));
                myIniFile.Write("AssSet", "showMemo", Convert.ToString(MenuItem_ColMemo.Checked));

                myIniFile.Write("AssSet", "showShengWang", Convert.ToString(MenuItem_ColShengWang.Checked));
                myIniFile.Write("AssSet", "showVIP", Convert.ToString(MenuItem_ColVIP.Checked));
                myIniFile.Write("AssSet", "showXianChi", Convert.ToString(MenuItem_ColXianChi.Checked));
                myIniFile.Write("AssSet", "showBag", Convert.ToString(MenuItem_ColBag.Checked));
                myIniFile.Write("AssSet", "showCangKu", Convert.ToString(MenuItem_ColCangKu.Checked));

                myIniFile.Write("AssSet", "bossKey1", Convert.ToString(this.fmHotKey.cbKey1.SelectedIndex));
                myIniFile.Write("AssSet", "bossKey2", Convert.ToString(this.fmHotKey.cbKey2.SelectedIndex));
                myIniFile.Write("AssSet", "bind", Convert.ToString(this.tbBind.SelectedIndex));

                // Written so that load() knows how many numbered keys to read back.
                myIniFile.Write("AssSet", "accCount", Convert.ToString(this.lvAccount.Items.Count));
                myIniFile.Write("AssSet", "MenuItem_Pi", Convert.ToString(this.MenuItem_Pi.Checked));


                myIniFile.Write("AssAccount", null, null);
                for(int i=0; i < lvAccount.Items.Count; i++)
                {
                    account acc = (account)lvAccount.Items[i].Tag;
                    // The live checkbox is saved rather than acc.check, which only tbRefresh_Click
                    // updates. Keys follow row order, and load() restores that order.
                    myIniFile.Write("AssAccount", Convert.ToString(i), acc.savefn + "|" + lvAccount.Items[i].Checked);
                }
            }
            catch { }
        }
        #endregion
    }
}
