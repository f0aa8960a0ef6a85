/*
 * The boss-key dialog: a modifier combination and a key, whose first item means no boss key. Its
 * OK handler replaces the owner's hot key with the chosen one; load() also calls it directly to
 * restore the saved choice.
 */
using System;
using System.Windows.Forms;

namespace assistant
{
    public class fmHotKey : Form
    {
        private static readonly Hotkey.KeyFlags[] modifiers =
        {
            Hotkey.KeyFlags.MOD_CONTROL | Hotkey.KeyFlags.MOD_ALT,
            Hotkey.KeyFlags.MOD_CONTROL | Hotkey.KeyFlags.MOD_SHIFT,
            Hotkey.KeyFlags.MOD_ALT | Hotkey.KeyFlags.MOD_SHIFT,
            Hotkey.KeyFlags.MOD_CONTROL,
            Hotkey.KeyFlags.MOD_ALT
        };

        public ComboBox cbKey1;
        public ComboBox cbKey2;
        private Button btnBossKeyOK;
        private Button btnCancel;

        public fmHotKey()
        {
            InitializeComponent();
            cbKey1.Items.AddRange(new object[] { "Ctrl + Alt", "Ctrl + Shift", "Alt + Shift", "Ctrl", "Alt" });
            cbKey2.Items.Add("无");
            for (Keys key = Keys.A; key <= Keys.Z; key++)
                cbKey2.Items.Add(key);
            for (Keys key = Keys.F1; key <= Keys.F12; key++)
                cbKey2.Items.Add(key);
            cbKey1.SelectedIndex = 0;
            cbKey2.SelectedIndex = 0;
        }

        /// <summary>
        /// Releases the owner's previous hot key and, unless "无" is chosen, registers a new one on
        /// the owner's handle, storing it in hotkey and its id in BossKey.
        /// </summary>
        public void btnBossKeyOK_Click(object sender, EventArgs e)
        {
            fmAssistant owner = (fmAssistant)this.Owner;
            if (owner.hotkey != null)
            {
                owner.hotkey.UnregisterHotkeys();
                owner.hotkey = null;
            }
            if (cbKey2.SelectedIndex > 0)
            {
                owner.hotkey = new Hotkey(owner.Handle);
                owner.BossKey = owner.hotkey.RegisterHotkey((Keys)cbKey2.SelectedItem, modifiers[cbKey1.SelectedIndex]);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.cbKey1 = new ComboBox();
            this.cbKey2 = new ComboBox();
            this.btnBossKeyOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.cbKey1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbKey1.Location = new System.Drawing.Point(12, 12);
            this.cbKey1.Size = new System.Drawing.Size(110, 20);
            this.cbKey2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbKey2.Location = new System.Drawing.Point(132, 12);
            this.cbKey2.Size = new System.Drawing.Size(80, 20);
            this.btnBossKeyOK.Location = new System.Drawing.Point(56, 44);
            this.btnBossKeyOK.Size = new System.Drawing.Size(75, 23);
            this.btnBossKeyOK.Text = "确定";
            this.btnBossKeyOK.Click += new EventHandler(this.btnBossKeyOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(137, 44);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnBossKeyOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 79);
            this.Controls.Add(this.cbKey1);
            this.Controls.Add(this.cbKey2);
            this.Controls.Add(this.btnBossKeyOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "老板键设置";
            this.ResumeLayout(false);
        }
    }
}
