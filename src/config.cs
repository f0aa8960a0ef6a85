/*
 * The batch-settings dialog: lists the account files with check boxes. OK puts the checked save
 * file names into fmAssistant.PaiZhiList, raises Send so that their running helpers reload their
 * settings, and closes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace assistant
{
    public class config : Form
    {
        public delegate void MyDelegate();
        public event MyDelegate Send;

        private CheckedListBox lstAccount;
        private Button btnOK;
        private Button btnCancel;

        public config()
        {
            InitializeComponent();
        }

        //每次显示时重新列出帐号文件
        private void config_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
                return;
            lstAccount.Items.Clear();
            string path = Application.StartupPath + "\\account";
            if (Directory.Exists(path))
            {
                foreach (FileInfo fi in new DirectoryInfo(path).GetFiles("*.stc"))
                    lstAccount.Items.Add(fi.Name, fmAssistant.PaiZhiList.Contains(fi.Name));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            fmAssistant.PaiZhiList.Clear();
            foreach (object item in lstAccount.CheckedItems)
                fmAssistant.PaiZhiList.Add(item.ToString());
            if (Send != null)
                Send();
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lstAccount = new CheckedListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lstAccount.CheckOnClick = true;
            this.lstAccount.Location = new System.Drawing.Point(12, 12);
            this.lstAccount.Size = new System.Drawing.Size(260, 196);
            this.btnOK.Location = new System.Drawing.Point(116, 218);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 218);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 253);
            this.Controls.Add(this.lstAccount);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量设置";
            this.VisibleChanged += new EventHandler(this.config_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
