/*
 * The memo dialog: shows the role name and edits its memo, which is read from memo after OK.
 */
using System;
using System.Windows.Forms;

namespace assistant
{
    public class fmMemo : Form
    {
        /// <summary>
        /// Starts as the memo given to the constructor and takes the text box value only on OK, so
        /// after Cancel it still holds the original memo.
        /// </summary>
        public string memo;
        private Label lbName;
        private TextBox txtMemo;
        private Button btnOK;
        private Button btnCancel;

        public fmMemo(string name, string memo)
        {
            InitializeComponent();
            this.lbName.Text = "角色名：" + name;
            this.txtMemo.Text = memo;
            this.memo = memo;
        }

        /// <summary>
        /// Runs before the dialog closes, since btnOK's DialogResult ends the modal loop only after
        /// Click.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.memo = txtMemo.Text;
        }

        private void InitializeComponent()
        {
            this.lbName = new Label();
            this.txtMemo = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lbName.Location = new System.Drawing.Point(12, 12);
            this.lbName.Size = new System.Drawing.Size(260, 18);
            this.txtMemo.Location = new System.Drawing.Point(12, 36);
            this.txtMemo.Size = new System.Drawing.Size(260, 21);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(116, 68);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 68);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 103);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加备注";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
