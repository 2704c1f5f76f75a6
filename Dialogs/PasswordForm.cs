using System;
using System.Drawing;
using System.Windows.Forms;
using WELNORA.Common;

namespace WELNORA.Dialogs
{
    /// <summary>
    /// 密码窗口：输入与配置项Password相同时返回OK，取消返回Cancel
    /// </summary>
    public class PasswordForm : Form
    {
        private Label label1;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public PasswordForm()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text == GlobalHelper.ReadSettings("Password"))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("密码错误！");
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 20);
            this.label1.Text = "请输入密码：";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(95, 20);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(180, 21);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(115, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(200, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";
            // 
            // PasswordForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
