/*
 * Holds the form's fields, its constructor and its designer layout, plus Send, which posts a
 * message to the running helpers named in PaiZhiList. The constructor builds the controls and
 * restores settings through load(). It then sets pause so the edge-hide timer leaves the window
 * alone until the cursor first enters it, exits if the helper executable is missing, and
 * subscribes Send to the config dialog's event. The column order set in InitializeComponent fixes
 * the SubItem indices that every other file relies on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace assistant
{
    public partial class fmAssistant : Form
    {
        /// <summary>
        /// Hot-key id compared in OnHotkey; it is assigned outside these files.
        /// </summary>
        public int BossKey;
        public Hotkey hotkey;
        /// <summary>
        /// Scratch value written by MouseNowPosition while it walks up the parent chain.
        /// </summary>
        private IntPtr CurrentHandle;
        /// <summary>
        /// Restore point used by the tray show command. It is updated at load, when the window is
        /// revealed at an edge, and just before a minimize.
        /// </summary>
        private Point location;

        /// <summary>
        /// Every launch runs this file, and the constructor exits if it is missing.
        /// </summary>
        private string exeFile = Application.StartupPath + "\\wt36game.exe";
        private fmHotKey fmHotKey = new fmHotKey();
        /// <summary>
        /// Cleared by tbBatchLogin_Click before each launch. It is set by DefWndProc, by the
        /// 15-second timeout or by FormClosed, and each of these ends that wait.
        /// </summary>
        private bool loginOK = false;
        /// <summary>
        /// While true, the edge-hide timer will not slide the window away; it is cleared once the
        /// cursor is over the window.
        /// </summary>
        private bool pause = false;
        /// <summary>
        /// Status entries of helpers that have reported, in the order the tray menu lists them.
        /// tbRefresh_Click clears it, and later reports rebuild it.
        /// </summary>
        private List<account> runList = new List<account>();
        private config conf = new config();
        /// <summary>
        /// Save file name of the account tbBatchLogin_Click is currently waiting on; DefWndProc
        /// compares each report against it.
        /// </summary>
        private string dangqian = "";
        /// <summary>
        /// Becomes true on the first report with a non-empty field 15, and from then on row
        /// tooltips are enabled.
        /// </summary>
        private bool gaskXian = false;

        public fmAssistant()
        {
            InitializeComponent();
            // Default bind index; load() may overwrite it from the settings file.
            tbBind.SelectedIndex = 1;
            this.fmHotKey.Owner = this;
            load();
            pause = true;
            if (!File.Exists(exeFile))
            {
                MessageBox.Show("三十六计顽童主程序丢失，请重新下载完整版本。");
                // No message loop runs yet, so Application.Exit would leave the start going on.
                Environment.Exit(0);
            }
            // Replaces the instance made by the field initializer. Send is subscribed on this
            // instance, which the config menu item shows.
            conf = new config();
            conf.Send += new config.MyDelegate(Send);

        }

        /// <summary>
        /// For each name in PaiZhiList, posts message 16471 to every row with that save file whose
        /// status is neither empty nor "启动中" and whose handle is known. For example, two names that
        /// each match one running row post two messages.
        /// </summary>
        private void Send()
        {
            for (int k = 0; k < PaiZhiList.Count; k++)
            {
                foreach (ListViewItem lvi in lvAccount.Items)
                {
                    string status = lvi.SubItems[1].Text;
                    if (status == "")
                        continue;
                    if (status == "启动中")
                        continue;
                    account acc = (account)lvi.Tag;
                    if (acc.savefn == PaiZhiList[k])
                    {
                        if (acc.handle != 0)
                        {
                            PostMessage((IntPtr)acc.handle, 16471, 0, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The designer container owns the timers, the tray icon, both context menus and the
        /// tooltip, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order fixes the SubItem indices: 0 name, 1 status, 2 Act, 3 Lv, 4 Vip, 5
        /// ShengWang, 6 Diamond, 7 Gift, 8 Gold, 9 AP, 10 Bag, 11 CangKu, 12 Gask (its Tag holds
        /// tooltip text), 13 MeiRi, 14 XianChi, 15 Ability, 16 server, 17 memo, and 18 the save
        /// file name in the zero-width colAcc. The edge timer ticks every 200 ms and the memory
        /// timer every 600000 ms, which is 10 minutes. Inserting or reordering columns shifts every
        /// index that createItem, fillRow and DefWndProc use.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmAssistant));
            this.MenuItem_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.MenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_New = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_SP1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_SelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_SelectRev = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_BatchLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_BatchClose = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_BatchDel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_SP2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Set = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_HideWin = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Hide = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Pi = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_SP3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_ShowCol = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColAct = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColLv = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColVIP = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColShengWang = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColDiamond = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColGift = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColGold = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColAP = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColBag = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColCangKu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColGask = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColMeiRi = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColXianChi = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColAbility = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColServer = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ColMemo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_SP4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_BossKey = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Version = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Memory = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Config = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tbNew = new System.Windows.Forms.ToolStripButton();
            this.tbSP1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbSelectAll = new System.Windows.Forms.ToolStripButton();
            this.tbSelectRev = new System.Windows.Forms.ToolStripButton();
            this.tbBatchLogin = new System.Windows.Forms.ToolStripButton();
            this.tbBatchClose = new System.Windows.Forms.ToolStripButton();
            this.tbBatchDel = new System.Windows.Forms.ToolStripButton();
            this.tbSP2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbBatchPlay = new System.Windows.Forms.ToolStripButton();
            this.tbBatchStop = new System.Windows.Forms.ToolStripButton();
            this.tbSP3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbBind = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.txtSouSuo = new System.Windows.Forms.ToolStripTextBox();
            this.btnSouSuo = new System.Windows.Forms.ToolStripLabel();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.popMnuNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNotifyShow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNotifyShow2 = new System.Windows.Forms.ToolStripMenuItem();
            this.popMenu_Notify_SP1 = new System.Windows.Forms.ToolStripSeparator();
            this.popMenu_Notify_SP2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNotifyExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPop = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCopyName = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSP = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemZaiRu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemTop = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUp10 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUp = new System.Windows.Forms.ToolStripMenuItem();
            this.移动ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolcmbIndex = new System.Windows.Forms.ToolStripComboBox();
            this.menuItemDown = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDown10 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSP1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemAddMemo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDelMemo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSP2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemBind0 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSP3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.SB = new System.Windows.Forms.StatusStrip();
            this.SBMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.JudgeWinMouPosition = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.timerMemory = new System.Windows.Forms.Timer(this.components);
            this.toolTipMsg = new System.Windows.Forms.ToolTip(this.components);
            this.lvAccount = new MyListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colAct = new System.Windows.Forms.ColumnHeader();
            this.colLv = new System.Windows.Forms.ColumnHeader();
            this.colVip = new System.Windows.Forms.ColumnHeader();
            this.colShengWang = new System.Windows.Forms.ColumnHeader();
            this.colDiamond = new System.Windows.Forms.ColumnHeader();
            this.colGift = new System.Windows.Forms.ColumnHeader();
            this.colGold = new System.Windows.Forms.ColumnHeader();
            this.colAP = new System.Windows.Forms.ColumnHeader();
            this.colBag = new System.Windows.Forms.ColumnHeader();
            this.colCangKu = new System.Windows.Forms.ColumnHeader();
            this.colGask = new System.Windows.Forms.ColumnHeader();
            this.colMeiRi = new System.Windows.Forms.ColumnHeader();
            this.colXianChi = new System.Windows.Forms.ColumnHeader();
            this.colAbility = new System.Windows.Forms.ColumnHeader();
            this.colSever = new System.Windows.Forms.ColumnHeader();
            this.colMemo = new System.Windows.Forms.ColumnHeader();
            this.colAcc = new System.Windows.Forms.ColumnHeader();
            this.mainMenu.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.popMnuNotify.SuspendLayout();
            this.menuPop.SuspendLayout();
            this.SB.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuItem_Refresh
            // 
            this.MenuItem_Refresh.Name = "MenuItem_Refresh";
            this.MenuItem_Refresh.Size = new System.Drawing.Size(244, 22);
            this.MenuItem_Refresh.Text = "刷新所有帐号";
            this.MenuItem_Refresh.Click += new System.EventHandler(this.MenuItem_Refresh_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_File,
            this.MenuItem_Set,
            this.MenuItem_Version,
            this.MenuItem_Memory,
            this.MenuItem_Config});
            this.mainMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(1055, 25);
            this.mainMenu.TabIndex = 4;
            this.mainMenu.Text = "mainMenu";
            // 
            // MenuItem_File
            // 
            this.MenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Refresh,
            this.MenuItem_New,
            this.MenuItem_SP1,
            this.MenuItem_SelectAll,
            this.MenuItem_SelectRev,
            this.MenuItem_BatchLogin,
            this.MenuItem_BatchClose,
            this.MenuItem_BatchDel,
            this.MenuItem_SP2,
            this.MenuItem_Save,
            this.MenuItem_Exit});
            this.MenuItem_File.Name = "MenuItem_File";
            this.MenuItem_File.Size = new System.Drawing.Size(44, 21);
            this.MenuItem_File.Text = "操作";
            // 
            // MenuItem_New
            // 
            this.MenuItem_New.Name = "MenuItem_New";
            this.MenuItem_New.Size = new System.Drawing.Size(244, 22);
            this.MenuItem_New.Text = "新开一个不进行自动登录的顽童";
            this.MenuItem_New.Click += new System.EventHandler(this.MenuItem_New_Click);
            // 
            // MenuItem_SP1
            // 
            this.MenuItem_SP1.Name = "MenuItem_SP1";
            this.MenuItem_SP1.Size = new System.Drawing.Size(241, 6);
            // 
            // MenuItem_SelectAll
            // 
            this.MenuItem_SelectAll.Name = "MenuItem_SelectAll";
            this.MenuItem_SelectAll.Size = new System.Drawing.Size(244, 22);
            this.MenuItem_SelectAll.Text = "全选";
            this.MenuItem_SelectAll.Click += new System.EventHandler(this.MenuItem_SelectAll_Click);
            // 
            // MenuItem_SelectRev
            // 
            this.MenuItem_SelectRev.Name = "MenuItem_SelectRev";
            this.MenuItem_SelectRev.Size = new System.Drawing.Size(244, 22);
            this.MenuItem_SelectRev.Text = "反选";
            this.MenuItem_SelectRev.Click += new System.EventHandler(this.MenuItem_SelectRev_Click);
            // 
            // MenuItem_BatchLogin
            // 
            this.MenuItem_BatchLogin.Name = "MenuItem_BatchLogin";
            this.MenuItem_BatchLogin.Size = new System.Drawing.Size(244, 22);
            this.MenuItem_BatchLogin.Text = "批量登录勾选的帐号";
            this.MenuItem_BatchLogin.Click += new System.EventHandler(this.MenuItem_BatchLogin_Click);
            // 
            // MenuItem_BatchClose
            // 
            this.MenuItem_BatchClose.Name = "MenuItem_BatchClose";
            this.MenuItem_BatchClose.Size = new System.Drawing.Size(244, 22);
            this.MenuItem_BatchClose.Text = "批量关闭勾选的帐号";
            this.MenuItem_BatchClose.Click += new System.EventHandler(this.MenuItem_BatchClose_Click);
            // 
            // MenuItem_BatchDel
            // 
            this.MenuItem_BatchDel.Name = "MenuItem_BatchDel";
            this.MenuItem_BatchDel.Size = new System.Drawing.Size(244, 22);
            this.MenuItem_BatchDel.Text = "批量删除勾选的帐号";
            this.MenuItem_BatchDel.Click += new System.EventHandler(this.MenuItem_BatchDel_Click);
            // 
            // MenuItem_SP2
            // 
            this.MenuItem_SP2.Name = "MenuItem_SP2";
            this.MenuItem_SP2.Size = new System.Drawing.Size(241, 6);
            // 
            // MenuItem_Save
            // 
            this.MenuItem_Save.Name = "MenuItem_Save";
            this.MenuItem_Save.Size = new System.Drawing.Size(244, 22);
            this.MenuItem_Save.Text = "立即保存设置";
            this.MenuItem_Save.Click += new System.EventHandler(this.MenuItem_Save_Click);
            // 
            // MenuItem_Exit
            // 
            this.MenuItem_Exit.Name = "MenuItem_Exit";
            this.MenuItem_Exit.Size = new System.Drawing.Size(244, 22);
            this.MenuItem_Exit.Text = "退出";
            this.MenuItem_Exit.Click += new System.EventHandler(this.MenuItem_Exit_Click);
            // 
            // MenuItem_Set
            // 
            this.MenuItem_Set.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_HideWin,
            this.MenuItem_Hide,
            this.MenuItem_Pi,
            this.MenuItem_SP3,
            this.MenuItem_ShowCol,
            this.MenuItem_SP4,
            this.MenuItem_BossKey});
            this.MenuItem_Set.Name = "MenuItem_Set";
            this.MenuItem_Set.Size = new System.Drawing.Size(44, 21);
            this.MenuItem_Set.Text = "设置";
            // 
            // MenuItem_HideWin
            // 
            this.MenuItem_HideWin.Checked = true;
            this.MenuItem_HideWin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_HideWin.Name = "MenuItem_HideWin";
            this.MenuItem_HideWin.Size = new System.Drawing.Size(220, 22);
            this.MenuItem_HideWin.Text = "自动最小化挂机成功的窗口";
            this.MenuItem_HideWin.Click += new System.EventHandler(this.MenuItem_HideWin_Click);
            // 
            // MenuItem_Hide
            // 
            this.MenuItem_Hide.Checked = true;
            this.MenuItem_Hide.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_Hide.Name = "MenuItem_Hide";
            this.MenuItem_Hide.Size = new System.Drawing.Size(220, 22);
            this.MenuItem_Hide.Text = "停靠在桌面边缘时隐藏";
            this.MenuItem_Hide.Click += new System.EventHandler(this.MenuItem_Hide_Click);
            // 
            // MenuItem_Pi
            // 
            this.MenuItem_Pi.CheckOnClick = true;
            this.MenuItem_Pi.Name = "MenuItem_Pi";
            this.MenuItem_Pi.Size = new System.Drawing.Size(220, 22);
            this.MenuItem_Pi.Text = "启动助理自动进行批量登录";
            // 
            // MenuItem_SP3
            // 
            this.MenuItem_SP3.Name = "MenuItem_SP3";
            this.MenuItem_SP3.Size = new System.Drawing.Size(217, 6);
            // 
            // MenuItem_ShowCol
            // 
            this.MenuItem_ShowCol.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_ColStatus,
            this.MenuItem_ColAct,
            this.MenuItem_ColLv,
            this.MenuItem_ColVIP,
            this.MenuItem_ColShengWang,
            this.MenuItem_ColDiamond,
            this.MenuItem_ColGift,
            this.MenuItem_ColGold,
            this.MenuItem_ColAP,
            this.MenuItem_ColBag,
            this.MenuItem_ColCangKu,
            this.MenuItem_ColGask,
            this.MenuItem_ColMeiRi,
            this.MenuItem_ColXianChi,
            this.MenuItem_ColAbility,
            this.MenuItem_ColServer,
            this.MenuItem_ColMemo});
            this.MenuItem_ShowCol.Name = "MenuItem_ShowCol";
            this.MenuItem_ShowCol.Size = new System.Drawing.Size(220, 22);
            this.MenuItem_ShowCol.Text = "显示列";
            // 
            // MenuItem_ColStatus
            // 
            this.MenuItem_ColStatus.Checked = true;
            this.MenuItem_ColStatus.CheckOnClick = true;
            this.MenuItem_ColStatus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColStatus.Name = "MenuItem_ColStatus";
            this.MenuItem_ColStatus.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColStatus.Text = "状态";
            this.MenuItem_ColStatus.CheckedChanged += new System.EventHandler(this.MenuItem_ColStatus_CheckedChanged);
            // 
            // MenuItem_ColAct
            // 
            this.MenuItem_ColAct.Checked = true;
            this.MenuItem_ColAct.CheckOnClick = true;
            this.MenuItem_ColAct.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColAct.Name = "MenuItem_ColAct";
            this.MenuItem_ColAct.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColAct.Text = "每日积分";
            this.MenuItem_ColAct.Visible = false;
            this.MenuItem_ColAct.CheckedChanged += new System.EventHandler(this.MenuItem_ColAct_CheckedChanged);
            // 
            // MenuItem_ColLv
            // 
            this.MenuItem_ColLv.Checked = true;
            this.MenuItem_ColLv.CheckOnClick = true;
            this.MenuItem_ColLv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColLv.Name = "MenuItem_ColLv";
            this.MenuItem_ColLv.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColLv.Text = "等级";
            this.MenuItem_ColLv.CheckedChanged += new System.EventHandler(this.MenuItem_ColLv_CheckedChanged);
            // 
            // MenuItem_ColVIP
            // 
            this.MenuItem_ColVIP.Checked = true;
            this.MenuItem_ColVIP.CheckOnClick = true;
            this.MenuItem_ColVIP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColVIP.Name = "MenuItem_ColVIP";
            this.MenuItem_ColVIP.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColVIP.Text = "国家";
            this.MenuItem_ColVIP.CheckedChanged += new System.EventHandler(this.vIPToolStripMenuItem_CheckedChanged);
            // 
            // MenuItem_ColShengWang
            // 
            this.MenuItem_ColShengWang.Checked = true;
            this.MenuItem_ColShengWang.CheckOnClick = true;
            this.MenuItem_ColShengWang.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColShengWang.Name = "MenuItem_ColShengWang";
            this.MenuItem_ColShengWang.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColShengWang.Text = "爵位";
            this.MenuItem_ColShengWang.CheckedChanged += new System.EventHandler(this.声望ToolStripMenuItem_CheckedChanged);
            // 
            // MenuItem_ColDiamond
            // 
            this.MenuItem_ColDiamond.Checked = true;
            this.MenuItem_ColDiamond.CheckOnClick = true;
            this.MenuItem_ColDiamond.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColDiamond.Name = "MenuItem_ColDiamond";
            this.MenuItem_ColDiamond.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColDiamond.Text = "黄金";
            this.MenuItem_ColDiamond.CheckedChanged += new System.EventHandler(this.MenuItem_ColDiamond_CheckedChanged);
            // 
            // MenuItem_ColGift
            // 
            this.MenuItem_ColGift.Checked = true;
            this.MenuItem_ColGift.CheckOnClick = true;
            this.MenuItem_ColGift.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColGift.Name = "MenuItem_ColGift";
            this.MenuItem_ColGift.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColGift.Text = "银两";
            this.MenuItem_ColGift.Visible = false;
            this.MenuItem_ColGift.CheckedChanged += new System.EventHandler(this.MenuItem_ColGift_CheckedChanged);
            // 
            // MenuItem_ColGold
            // 
            this.MenuItem_ColGold.Checked = true;
            this.MenuItem_ColGold.CheckOnClick = true;
            this.MenuItem_ColGold.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColGold.Name = "MenuItem_ColGold";
            this.MenuItem_ColGold.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColGold.Text = "粮草";
            this.MenuItem_ColGold.CheckedChanged += new System.EventHandler(this.MenuItem_ColGold_CheckedChanged);
            // 
            // MenuItem_ColAP
            // 
            this.MenuItem_ColAP.Checked = true;
            this.MenuItem_ColAP.CheckOnClick = true;
            this.MenuItem_ColAP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColAP.Name = "MenuItem_ColAP";
            this.MenuItem_ColAP.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColAP.Text = "木材";
            this.MenuItem_ColAP.CheckedChanged += new System.EventHandler(this.MenuItem_ColAP_CheckedChanged);
            // 
            // MenuItem_ColBag
            // 
            this.MenuItem_ColBag.Checked = true;
            this.MenuItem_ColBag.CheckOnClick = true;
            this.MenuItem_ColBag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColBag.Name = "MenuItem_ColBag";
            this.MenuItem_ColBag.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColBag.Text = "生铁";
            this.MenuItem_ColBag.CheckedChanged += new System.EventHandler(this.MenuItem_ColBag_CheckedChanged);
            // 
            // MenuItem_ColCangKu
            // 
            this.MenuItem_ColCangKu.Checked = true;
            this.MenuItem_ColCangKu.CheckOnClick = true;
            this.MenuItem_ColCangKu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColCangKu.Name = "MenuItem_ColCangKu";
            this.MenuItem_ColCangKu.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColCangKu.Text = "功勋";
            this.MenuItem_ColCangKu.CheckedChanged += new System.EventHandler(this.MenuItem_ColCangKu_CheckedChanged);
            // 
            // MenuItem_ColGask
            // 
            this.MenuItem_ColGask.Checked = true;
            this.MenuItem_ColGask.CheckOnClick = true;
            this.MenuItem_ColGask.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColGask.Name = "MenuItem_ColGask";
            this.MenuItem_ColGask.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColGask.Text = "政务";
            this.MenuItem_ColGask.CheckedChanged += new System.EventHandler(this.MenuItem_ColGask_CheckedChanged);
            // 
            // MenuItem_ColMeiRi
            // 
            this.MenuItem_ColMeiRi.Checked = true;
            this.MenuItem_ColMeiRi.CheckOnClick = true;
            this.MenuItem_ColMeiRi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColMeiRi.Name = "MenuItem_ColMeiRi";
            this.MenuItem_ColMeiRi.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColMeiRi.Text = "每日任务";
            this.MenuItem_ColMeiRi.CheckedChanged += new System.EventHandler(this.MenuItem_ColMeiRi_CheckedChanged);
            // 
            // MenuItem_ColXianChi
            // 
            this.MenuItem_ColXianChi.Checked = true;
            this.MenuItem_ColXianChi.CheckOnClick = true;
            this.MenuItem_ColXianChi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColXianChi.Name = "MenuItem_ColXianChi";
            this.MenuItem_ColXianChi.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColXianChi.Text = "九州仙池";
            this.MenuItem_ColXianChi.CheckedChanged += new System.EventHandler(this.MenuItem_ColXianChi_CheckedChanged);
            // 
            // MenuItem_ColAbility
            // 
            this.MenuItem_ColAbility.Checked = true;
            this.MenuItem_ColAbility.CheckOnClick = true;
            this.MenuItem_ColAbility.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColAbility.Name = "MenuItem_ColAbility";
            this.MenuItem_ColAbility.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColAbility.Text = "总战力";
            this.MenuItem_ColAbility.CheckedChanged += new System.EventHandler(this.MenuItem_ColAbility_CheckedChanged);
            // 
            // MenuItem_ColServer
            // 
            this.MenuItem_ColServer.Checked = true;
            this.MenuItem_ColServer.CheckOnClick = true;
            this.MenuItem_ColServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColServer.Name = "MenuItem_ColServer";
            this.MenuItem_ColServer.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColServer.Text = "服务器";
            this.MenuItem_ColServer.CheckedChanged += new System.EventHandler(this.MenuItem_ColServer_CheckedChanged);
            // 
            // MenuItem_ColMemo
            // 
            this.MenuItem_ColMemo.Checked = true;
            this.MenuItem_ColMemo.CheckOnClick = true;
            this.MenuItem_ColMemo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_ColMemo.Name = "MenuItem_ColMemo";
            this.MenuItem_ColMemo.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ColMemo.Text = "备注";
            this.MenuItem_ColMemo.CheckedChanged += new System.EventHandler(this.MenuItem_ColMemo_CheckedChanged);
            // 
            // MenuItem_SP4
            // 
            this.MenuItem_SP4.Name = "MenuItem_SP4";
            this.MenuItem_SP4.Size = new System.Drawing.Size(217, 6);
            // 
            // MenuItem_BossKey
            // 
            this.MenuItem_BossKey.Name = "MenuItem_BossKey";
            this.MenuItem_BossKey.Size = new System.Drawing.Size(220, 22);
            this.MenuItem_BossKey.Text = "老板键设置";
            this.MenuItem_BossKey.Click += new System.EventHandler(this.MenuItem_BossKey_Click);
            // 
            // MenuItem_Version
            // 
            this.MenuItem_Version.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.MenuItem_Version.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MenuItem_Version.Name = "MenuItem_Version";
            this.MenuItem_Version.Size = new System.Drawing.Size(74, 21);
            this.MenuItem_Version.Text = "版本:1.0.0";
            // 
            // MenuItem_Memory
            // 
            this.MenuItem_Memory.Name = "MenuItem_Memory";
            this.MenuItem_Memory.Size = new System.Drawing.Size(68, 21);
            this.MenuItem_Memory.Text = "清理内存";
            this.MenuItem_Memory.Click += new System.EventHandler(this.MenuItem_Memory_Click);
            // 
            // MenuItem_Config
            // 
            this.MenuItem_Config.Name = "MenuItem_Config";
            this.MenuItem_Config.Size = new System.Drawing.Size(68, 21);
            this.MenuItem_Config.Text = "批量设置";
            this.MenuItem_Config.Click += new System.EventHandler(this.MenuItem_Config_Click);
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbRefresh,
            this.tbNew,
            this.tbSP1,
            this.tbSelectAll,
            this.tbSelectRev,
            this.tbBatchLogin,
            this.tbBatchClose,
            this.tbBatchDel,
            this.tbSP2,
            this.tbBatchPlay,
            this.tbBatchStop,
            this.tbSP3,
            this.tbBind,
            this.toolStripSeparator2,
            this.txtSouSuo,
            this.btnSouSuo});
            this.toolBar.Location = new System.Drawing.Point(0, 25);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(1055, 25);
            this.toolBar.TabIndex = 5;
            this.toolBar.Text = "toolBar";
            this.toolBar.Click += new System.EventHandler(this.toolBar_Click);
            this.toolBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolBar_MouseMove);
            // 
            // tbRefresh
            // 
            this.tbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tbRefresh.Image")));
            this.tbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbRefresh.Name = "tbRefresh";
            this.tbRefresh.Size = new System.Drawing.Size(23, 22);
            this.tbRefresh.Text = "刷新所有帐号";
            this.tbRefresh.Click += new System.EventHandler(this.tbRefresh_Click);
            // 
            // tbNew
            // 
            this.tbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbNew.Image = ((System.Drawing.Image)(resources.GetObject("tbNew.Image")));
            this.tbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbNew.Name = "tbNew";
            this.tbNew.Size = new System.Drawing.Size(23, 22);
            this.tbNew.Text = "新开一个不进行自动登录的顽童";
            this.tbNew.Click += new System.EventHandler(this.tbNew_Click);
            // 
            // tbSP1
            // 
            this.tbSP1.Name = "tbSP1";
            this.tbSP1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbSelectAll
            // 
            this.tbSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("tbSelectAll.Image")));
            this.tbSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSelectAll.Name = "tbSelectAll";
            this.tbSelectAll.Size = new System.Drawing.Size(23, 22);
            this.tbSelectAll.Text = "全选";
            this.tbSelectAll.Click += new System.EventHandler(this.tbSelectAll_Click);
            // 
            // tbSelectRev
            // 
            this.tbSelectRev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSelectRev.Image = ((System.Drawing.Image)(resources.GetObject("tbSelectRev.Image")));
            this.tbSelectRev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSelectRev.Name = "tbSelectRev";
            this.tbSelectRev.Size = new System.Drawing.Size(23, 22);
            this.tbSelectRev.Text = "反选";
            this.tbSelectRev.Click += new System.EventHandler(this.tbSelectRev_Click);
            // 
            // tbBatchLogin
            // 
            this.tbBatchLogin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBatchLogin.Image = ((System.Drawing.Image)(resources.GetObject("tbBatchLogin.Image")));
            this.tbBatchLogin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBatchLogin.Name = "tbBatchLogin";
            this.tbBatchLogin.Size = new System.Drawing.Size(23, 22);
            this.tbBatchLogin.Text = "批量登录勾选的帐号";
            this.tbBatchLogin.Click += new System.EventHandler(this.tbBatchLogin_Click);
            // 
            // tbBatchClose
            // 
            this.tbBatchClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBatchClose.Image = ((System.Drawing.Image)(resources.GetObject("tbBatchClose.Image")));
            this.tbBatchClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBatchClose.Name = "tbBatchClose";
            this.tbBatchClose.Size = new System.Drawing.Size(23, 22);
            this.tbBatchClose.Text = "批量关闭勾选的帐号";
            this.tbBatchClose.Click += new System.EventHandler(this.tbBatchClose_Click);
            // 
            // tbBatchDel
            // 
            this.tbBatchDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBatchDel.Image = ((System.Drawing.Image)(resources.GetObject("tbBatchDel.Image")));
            this.tbBatchDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBatchDel.Name = "tbBatchDel";
            this.tbBatchDel.Size = new System.Drawing.Size(23, 22);
            this.tbBatchDel.Text = "批量删除勾选的帐号";
            this.tbBatchDel.Visible = false;
            this.tbBatchDel.Click += new System.EventHandler(this.tbBatchDel_Click);
            // 
            // tbSP2
            // 
            this.tbSP2.Name = "tbSP2";
            this.tbSP2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbBatchPlay
            // 
            this.tbBatchPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBatchPlay.Image = ((System.Drawing.Image)(resources.GetObject("tbBatchPlay.Image")));
            this.tbBatchPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBatchPlay.Name = "tbBatchPlay";
            this.tbBatchPlay.Size = new System.Drawing.Size(23, 22);
            this.tbBatchPlay.Text = "toolStripButton1";
            this.tbBatchPlay.ToolTipText = "批量一键挂机";
            this.tbBatchPlay.Click += new System.EventHandler(this.tbBatchPlay_Click);
            // 
            // tbBatchStop
            // 
            this.tbBatchStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBatchStop.Image = ((System.Drawing.Image)(resources.GetObject("tbBatchStop.Image")));
            this.tbBatchStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBatchStop.Name = "tbBatchStop";
            this.tbBatchStop.Size = new System.Drawing.Size(23, 22);
            this.tbBatchStop.Text = "toolStripButton2";
            this.tbBatchStop.ToolTipText = "批量全部停止";
            this.tbBatchStop.Click += new System.EventHandler(this.tbBatchStop_Click);
            // 
            // tbSP3
            // 
            this.tbSP3.Name = "tbSP3";
            this.tbSP3.Size = new System.Drawing.Size(6, 25);
            // 
            // tbBind
            // 
            this.tbBind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tbBind.Items.AddRange(new object[] {
            "多开绑定",
            "单开绑定"});
            this.tbBind.Name = "tbBind";
            this.tbBind.Size = new System.Drawing.Size(80, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // txtSouSuo
            // 
            this.txtSouSuo.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.txtSouSuo.Name = "txtSouSuo";
            this.txtSouSuo.Size = new System.Drawing.Size(150, 25);
            this.txtSouSuo.Text = "输入角色名进行搜索定位";
            this.txtSouSuo.Enter += new System.EventHandler(this.txtSouSuo_Enter);
            this.txtSouSuo.Leave += new System.EventHandler(this.txtSouSuo_Leave);
            this.txtSouSuo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSouSuo_KeyPress);
            this.txtSouSuo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSouSuo_KeyUp);
            this.txtSouSuo.TextChanged += new System.EventHandler(this.txtSouSuo_TextChanged);
            // 
            // btnSouSuo
            // 
            this.btnSouSuo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSouSuo.IsLink = true;
            this.btnSouSuo.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.btnSouSuo.Name = "btnSouSuo";
            this.btnSouSuo.Size = new System.Drawing.Size(104, 22);
            this.btnSouSuo.Text = "【点击查找玩家】";
            this.btnSouSuo.Click += new System.EventHandler(this.btnSouSuo_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.popMnuNotify;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "三十六计多开助理";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // popMnuNotify
            // 
            this.popMnuNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNotifyShow,
            this.mnuNotifyShow2,
            this.popMenu_Notify_SP1,
            this.popMenu_Notify_SP2,
            this.mnuNotifyExit});
            this.popMnuNotify.Name = "popMenu_Notify";
            this.popMnuNotify.Size = new System.Drawing.Size(221, 82);
            // 
            // mnuNotifyShow
            // 
            this.mnuNotifyShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuNotifyShow.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mnuNotifyShow.Name = "mnuNotifyShow";
            this.mnuNotifyShow.Size = new System.Drawing.Size(220, 22);
            this.mnuNotifyShow.Text = "显示 多开助理";
            this.mnuNotifyShow.Click += new System.EventHandler(this.mnuNotifyShow_Click);
            // 
            // mnuNotifyShow2
            // 
            this.mnuNotifyShow2.Name = "mnuNotifyShow2";
            this.mnuNotifyShow2.Size = new System.Drawing.Size(220, 22);
            this.mnuNotifyShow2.Text = "无法正常显示助理点击这里";
            this.mnuNotifyShow2.Click += new System.EventHandler(this.mnuNotifyShow2_Click);
            // 
            // popMenu_Notify_SP1
            // 
            this.popMenu_Notify_SP1.Name = "popMenu_Notify_SP1";
            this.popMenu_Notify_SP1.Size = new System.Drawing.Size(217, 6);
            // 
            // popMenu_Notify_SP2
            // 
            this.popMenu_Notify_SP2.Name = "popMenu_Notify_SP2";
            this.popMenu_Notify_SP2.Size = new System.Drawing.Size(217, 6);
            // 
            // mnuNotifyExit
            // 
            this.mnuNotifyExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuNotifyExit.Name = "mnuNotifyExit";
            this.mnuNotifyExit.Size = new System.Drawing.Size(220, 22);
            this.mnuNotifyExit.Text = "退出";
            this.mnuNotifyExit.Click += new System.EventHandler(this.mnuNotifyExit_Click);
            // 
            // menuPop
            // 
            this.menuPop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemLogin,
            this.menuItemClose,
            this.menuItemCopyName,
            this.menuItemSP,
            this.menuItemZaiRu,
            this.toolStripSeparator1,
            this.menuItemTop,
            this.menuItemUp10,
            this.menuItemUp,
            this.移动ToolStripMenuItem,
            this.menuItemDown,
            this.menuItemDown10,
            this.menuItemBottom,
            this.menuItemSP1,
            this.menuItemAddMemo,
            this.menuItemDelMemo,
            this.menuItemSP2,
            this.menuItemBind0,
            this.menuItemSP3,
            this.menuItemPlay,
            this.menuItemStop,
            this.toolStripSeparator3,
            this.menuItemDel});
            this.menuPop.Name = "menuStar";
            this.menuPop.Size = new System.Drawing.Size(209, 414);
            // 
            // menuItemLogin
            // 
            this.menuItemLogin.Name = "menuItemLogin";
            this.menuItemLogin.Size = new System.Drawing.Size(208, 22);
            this.menuItemLogin.Text = "登录(切换显示/隐藏)";
            this.menuItemLogin.Click += new System.EventHandler(this.menuItemLogin_Click);
            // 
            // menuItemClose
            // 
            this.menuItemClose.Name = "menuItemClose";
            this.menuItemClose.Size = new System.Drawing.Size(208, 22);
            this.menuItemClose.Text = "关闭";
            this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
            // 
            // menuItemCopyName
            // 
            this.menuItemCopyName.Name = "menuItemCopyName";
            this.menuItemCopyName.Size = new System.Drawing.Size(208, 22);
            this.menuItemCopyName.Text = "复制该角色名字到剪贴板";
            this.menuItemCopyName.Click += new System.EventHandler(this.menuItemCopyName_Click);
            // 
            // menuItemSP
            // 
            this.menuItemSP.Name = "menuItemSP";
            this.menuItemSP.Size = new System.Drawing.Size(205, 6);
            // 
            // menuItemZaiRu
            // 
            this.menuItemZaiRu.Name = "menuItemZaiRu";
            this.menuItemZaiRu.Size = new System.Drawing.Size(208, 22);
            this.menuItemZaiRu.Text = "浏览器载入游戏";
            this.menuItemZaiRu.Click += new System.EventHandler(this.menuItemZaiRu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(205, 6);
            // 
            // menuItemTop
            // 
            this.menuItemTop.Name = "menuItemTop";
            this.menuItemTop.Size = new System.Drawing.Size(208, 22);
            this.menuItemTop.Text = "上移到顶部";
            this.menuItemTop.Click += new System.EventHandler(this.menuItemTop_Click);
            // 
            // menuItemUp10
            // 
            this.menuItemUp10.Name = "menuItemUp10";
            this.menuItemUp10.Size = new System.Drawing.Size(208, 22);
            this.menuItemUp10.Text = "上移10个";
            this.menuItemUp10.Click += new System.EventHandler(this.menuItemUp10_Click);
            // 
            // menuItemUp
            // 
            this.menuItemUp.Name = "menuItemUp";
            this.menuItemUp.Size = new System.Drawing.Size(208, 22);
            this.menuItemUp.Text = "上移";
            this.menuItemUp.Click += new System.EventHandler(this.menuItemUp_Click);
            // 
            // 移动ToolStripMenuItem
            // 
            this.移动ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolcmbIndex});
            this.移动ToolStripMenuItem.Name = "移动ToolStripMenuItem";
            this.移动ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.移动ToolStripMenuItem.Text = "移动到指定位置";
            // 
            // toolcmbIndex
            // 
            this.toolcmbIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.toolcmbIndex.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30"});
            this.toolcmbIndex.Name = "toolcmbIndex";
            this.toolcmbIndex.Size = new System.Drawing.Size(121, 150);
            this.toolcmbIndex.SelectedIndexChanged += new System.EventHandler(this.toolcmbIndex_SelectedIndexChanged);
            // 
            // menuItemDown
            // 
            this.menuItemDown.Name = "menuItemDown";
            this.menuItemDown.Size = new System.Drawing.Size(208, 22);
            this.menuItemDown.Text = "下移";
            this.menuItemDown.Click += new System.EventHandler(this.menuItemDown_Click);
            // 
            // menuItemDown10
            // 
            this.menuItemDown10.Name = "menuItemDown10";
            this.menuItemDown10.Size = new System.Drawing.Size(208, 22);
            this.menuItemDown10.Text = "下移10个";
            this.menuItemDown10.Click += new System.EventHandler(this.menuItemDown10_Click);
            // 
            // menuItemBottom
            // 
            this.menuItemBottom.Name = "menuItemBottom";
            this.menuItemBottom.Size = new System.Drawing.Size(208, 22);
            this.menuItemBottom.Text = "下移到底部";
            this.menuItemBottom.Click += new System.EventHandler(this.menuItemBottom_Click);
            // 
            // menuItemSP1
            // 
            this.menuItemSP1.Name = "menuItemSP1";
            this.menuItemSP1.Size = new System.Drawing.Size(205, 6);
            // 
            // menuItemAddMemo
            // 
            this.menuItemAddMemo.Name = "menuItemAddMemo";
            this.menuItemAddMemo.Size = new System.Drawing.Size(208, 22);
            this.menuItemAddMemo.Text = "添加备注...";
            this.menuItemAddMemo.Click += new System.EventHandler(this.menuItemAddMemo_Click);
            // 
            // menuItemDelMemo
            // 
            this.menuItemDelMemo.Name = "menuItemDelMemo";
            this.menuItemDelMemo.Size = new System.Drawing.Size(208, 22);
            this.menuItemDelMemo.Text = "删除备注";
            this.menuItemDelMemo.Click += new System.EventHandler(this.menuItemDelMemo_Click);
            // 
            // menuItemSP2
            // 
            this.menuItemSP2.Name = "menuItemSP2";
            this.menuItemSP2.Size = new System.Drawing.Size(205, 6);
            // 
            // menuItemBind0
            // 
            this.menuItemBind0.Name = "menuItemBind0";
            this.menuItemBind0.Size = new System.Drawing.Size(208, 22);
            this.menuItemBind0.Text = "设置空";
            this.menuItemBind0.Visible = false;
            this.menuItemBind0.Click += new System.EventHandler(this.menuItemBind0_Click);
            // 
            // menuItemSP3
            // 
            this.menuItemSP3.Name = "menuItemSP3";
            this.menuItemSP3.Size = new System.Drawing.Size(205, 6);
            this.menuItemSP3.Visible = false;
            // 
            // menuItemPlay
            // 
            this.menuItemPlay.Name = "menuItemPlay";
            this.menuItemPlay.Size = new System.Drawing.Size(208, 22);
            this.menuItemPlay.Text = "一键挂机";
            this.menuItemPlay.Click += new System.EventHandler(this.menuItemPlay_Click);
            // 
            // menuItemStop
            // 
            this.menuItemStop.Name = "menuItemStop";
            this.menuItemStop.Size = new System.Drawing.Size(208, 22);
            this.menuItemStop.Text = "全部停止";
            this.menuItemStop.Click += new System.EventHandler(this.menuItemStop_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(205, 6);
            // 
            // menuItemDel
            // 
            this.menuItemDel.Name = "menuItemDel";
            this.menuItemDel.Size = new System.Drawing.Size(208, 22);
            this.menuItemDel.Text = "删除";
            this.menuItemDel.Click += new System.EventHandler(this.menuItemDel_Click);
            // 
            // SB
            // 
            this.SB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SBMessage,
            this.lbCount});
            this.SB.Location = new System.Drawing.Point(0, 451);
            this.SB.Name = "SB";
            this.SB.Size = new System.Drawing.Size(1055, 22);
            this.SB.TabIndex = 10;
            this.SB.Text = "statusStrip1";
            // 
            // SBMessage
            // 
            this.SBMessage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SBMessage.Name = "SBMessage";
            this.SBMessage.Size = new System.Drawing.Size(0, 17);
            this.SBMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCount
            // 
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(0, 17);
            // 
            // JudgeWinMouPosition
            // 
            this.JudgeWinMouPosition.Interval = 200;
            this.JudgeWinMouPosition.Tick += new System.EventHandler(this.JudgeWinMouPosition_Tick);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label1.Location = new System.Drawing.Point(0, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1055, 18);
            this.label1.TabIndex = 11;
            this.label1.Text = "双击或右键菜单操作以下角色";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timerMemory
            // 
            this.timerMemory.Interval = 600000;
            this.timerMemory.Tick += new System.EventHandler(this.timerMemory_Tick);
            // 
            // lvAccount
            // 
            this.lvAccount.CheckBoxes = true;
            this.lvAccount.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colStatus,
            this.colAct,
            this.colLv,
            this.colVip,
            this.colShengWang,
            this.colDiamond,
            this.colGift,
            this.colGold,
            this.colAP,
            this.colBag,
            this.colCangKu,
            this.colGask,
            this.colMeiRi,
            this.colXianChi,
            this.colAbility,
            this.colSever,
            this.colMemo,
            this.colAcc});
            this.lvAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAccount.FullRowSelect = true;
            this.lvAccount.GridLines = true;
            this.lvAccount.Location = new System.Drawing.Point(0, 68);
            this.lvAccount.Name = "lvAccount";
            this.lvAccount.Size = new System.Drawing.Size(1055, 383);
            this.lvAccount.TabIndex = 9;
            this.lvAccount.UseCompatibleStateImageBehavior = false;
            this.lvAccount.View = System.Windows.Forms.View.Details;
            this.lvAccount.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.lvAccount_ItemMouseHover);
            this.lvAccount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvAccount_KeyUp);
            this.lvAccount.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvAccount_MouseDoubleClick);
            this.lvAccount.MouseHover += new System.EventHandler(this.lvAccount_MouseHover);
            this.lvAccount.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvAccount_MouseUp);
            // 
            // colName
            // 
            this.colName.Text = "角色名";
            this.colName.Width = 130;
            // 
            // colStatus
            // 
            this.colStatus.Text = "状态";
            // 
            // colAct
            // 
            this.colAct.Text = "每日积分";
            this.colAct.Width = 0;
            // 
            // colLv
            // 
            this.colLv.Text = "等级";
            this.colLv.Width = 40;
            // 
            // colVip
            // 
            this.colVip.Text = "国家";
            this.colVip.Width = 45;
            // 
            // colShengWang
            // 
            this.colShengWang.Text = "爵位";
            // 
            // colDiamond
            // 
            this.colDiamond.Text = "黄金";
            this.colDiamond.Width = 80;
            // 
            // colGift
            // 
            this.colGift.Text = "银两";
            this.colGift.Width = 80;
            // 
            // colGold
            // 
            this.colGold.Text = "粮草";
            this.colGold.Width = 80;
            // 
            // colAP
            // 
            this.colAP.Text = "木材";
            this.colAP.Width = 80;
            // 
            // colBag
            // 
            this.colBag.Text = "生铁";
            this.colBag.Width = 80;
            // 
            // colCangKu
            // 
            this.colCangKu.Text = "功勋";
            this.colCangKu.Width = 80;
            // 
            // colGask
            // 
            this.colGask.Text = "政务";
            this.colGask.Width = 50;
            // 
            // colMeiRi
            // 
            this.colMeiRi.Text = "每日任务";
            // 
            // colXianChi
            // 
            this.colXianChi.Text = "九州仙池";
            // 
            // colAbility
            // 
            this.colAbility.Text = "总战力";
            this.colAbility.Width = 80;
            // 
            // colSever
            // 
            this.colSever.Text = "服务器";
            this.colSever.Width = 140;
            // 
            // colMemo
            // 
            this.colMemo.Text = "备注";
            this.colMemo.Width = 100;
            // 
            // colAcc
            // 
            this.colAcc.Width = 0;
            // 
            // fmAssistant
            // 
            this.ClientSize = new System.Drawing.Size(1055, 473);
            this.Controls.Add(this.lvAccount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SB);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.mainMenu);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "fmAssistant";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "三十六计多开助理";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fmAssistant_FormClosed);
            this.Load += new System.EventHandler(this.fmAssistant_Load);
            this.Shown += new System.EventHandler(this.fmAssistant_Shown);
            this.SizeChanged += new System.EventHandler(this.fmAssistant_SizeChanged);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.popMnuNotify.ResumeLayout(false);
            this.menuPop.ResumeLayout(false);
            this.SB.ResumeLayout(false);
            this.SB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Passed to the component constructors and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ColumnHeader colAbility;
        private System.Windows.Forms.ColumnHeader colAct;
        private System.Windows.Forms.ColumnHeader colAP;
        private System.Windows.Forms.ColumnHeader colDiamond;
        private System.Windows.Forms.ColumnHeader colGift;
        private System.Windows.Forms.ColumnHeader colGold;
        private System.Windows.Forms.ColumnHeader colLv;
        private System.Windows.Forms.ColumnHeader colMemo;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colSever;
        private System.Windows.Forms.ColumnHeader colStatus;
        /// <summary>
        /// Enabled only while MenuItem_Hide is checked.
        /// </summary>
        private System.Windows.Forms.Timer JudgeWinMouPosition;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripStatusLabel lbCount;
        private MyListView lvAccount;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_BatchClose;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_BatchDel;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_BatchLogin;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_BossKey;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColAbility;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColAct;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColAP;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColDiamond;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColGift;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColGold;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColLv;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColMemo;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColServer;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColStatus;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Exit;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_File;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Hide;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_HideWin;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Memory;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_New;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Refresh;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Save;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_SelectAll;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_SelectRev;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Set;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ShowCol;
        private System.Windows.Forms.ToolStripSeparator MenuItem_SP1;
        private System.Windows.Forms.ToolStripSeparator MenuItem_SP2;
        private System.Windows.Forms.ToolStripSeparator MenuItem_SP3;
        private System.Windows.Forms.ToolStripSeparator MenuItem_SP4;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Version;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddMemo;
        private System.Windows.Forms.ToolStripMenuItem menuItemBottom;
        private System.Windows.Forms.ToolStripMenuItem menuItemClose;
        private System.Windows.Forms.ToolStripMenuItem menuItemCopyName;
        private System.Windows.Forms.ToolStripMenuItem menuItemDel;
        private System.Windows.Forms.ToolStripMenuItem menuItemDelMemo;
        private System.Windows.Forms.ToolStripMenuItem menuItemDown;
        private System.Windows.Forms.ToolStripMenuItem menuItemDown10;
        private System.Windows.Forms.ToolStripMenuItem menuItemLogin;
        private System.Windows.Forms.ToolStripSeparator menuItemSP;
        private System.Windows.Forms.ToolStripSeparator menuItemSP1;
        private System.Windows.Forms.ToolStripSeparator menuItemSP2;
        private System.Windows.Forms.ToolStripMenuItem menuItemTop;
        private System.Windows.Forms.ToolStripMenuItem menuItemUp;
        private System.Windows.Forms.ContextMenuStrip menuPop;
        private System.Windows.Forms.ToolStripMenuItem mnuNotifyExit;
        private System.Windows.Forms.ToolStripMenuItem mnuNotifyShow;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ToolStripSeparator popMenu_Notify_SP1;
        private System.Windows.Forms.ContextMenuStrip popMnuNotify;
        private System.Windows.Forms.StatusStrip SB;
        private System.Windows.Forms.ToolStripStatusLabel SBMessage;
        private System.Windows.Forms.ToolStripButton tbBatchClose;
        private System.Windows.Forms.ToolStripButton tbBatchDel;
        private System.Windows.Forms.ToolStripButton tbBatchLogin;
        private System.Windows.Forms.ToolStripComboBox tbBind;
        private System.Windows.Forms.ToolStripButton tbNew;
        private System.Windows.Forms.ToolStripButton tbRefresh;
        private System.Windows.Forms.ToolStripButton tbSelectAll;
        private System.Windows.Forms.ToolStripButton tbSelectRev;
        private System.Windows.Forms.ToolStripSeparator tbSP1;
        /// <summary>
        /// Runs cleanMemory on every tick and swallows any error.
        /// </summary>
        private System.Windows.Forms.Timer timerMemory;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripSeparator tbSP3;
        private System.Windows.Forms.ColumnHeader colVip;
        private System.Windows.Forms.ColumnHeader colShengWang;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColVIP;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColShengWang;
        private System.Windows.Forms.ColumnHeader colBag;
        private System.Windows.Forms.ColumnHeader colCangKu;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColBag;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColCangKu;
        private System.Windows.Forms.ToolStripSeparator popMenu_Notify_SP2;
        private System.Windows.Forms.ToolStripMenuItem mnuNotifyShow2;
        private System.Windows.Forms.ToolStripSeparator menuItemSP3;
        private System.Windows.Forms.ToolStripMenuItem menuItemBind0;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Config;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColGask;
        private System.Windows.Forms.ColumnHeader colGask;
        private System.Windows.Forms.ToolStripSeparator tbSP2;
        private System.Windows.Forms.ToolStripButton tbBatchPlay;
        private System.Windows.Forms.ToolStripButton tbBatchStop;
        private System.Windows.Forms.ToolStripMenuItem menuItemPlay;
        private System.Windows.Forms.ToolStripMenuItem menuItemStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Pi;
        /// <summary>
        /// Zero-width column whose text is the save file name that DefWndProc matches reports
        /// against.
        /// </summary>
        private System.Windows.Forms.ColumnHeader colAcc;
        private System.Windows.Forms.ToolStripTextBox txtSouSuo;
        private System.Windows.Forms.ToolStripLabel btnSouSuo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolTip toolTipMsg;
        private System.Windows.Forms.ColumnHeader colMeiRi;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColMeiRi;
        private System.Windows.Forms.ColumnHeader colXianChi;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ColXianChi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuItemZaiRu;
        private System.Windows.Forms.ToolStripMenuItem menuItemUp10;
        private System.Windows.Forms.ToolStripMenuItem 移动ToolStripMenuItem;
        /// <summary>
        /// Holds 1-based target positions for moving the selected rows; the designer fills it with
        /// 1 to 30, and each right-click rebuilds it.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolcmbIndex;
    }
}
