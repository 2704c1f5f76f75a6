using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace WELNORA.Dialogs
{
    /// <summary>
    /// 关于：显示程序集的名称与版本
    /// </summary>
    public class AboutDialog : Form
    {
        private Label lblName;
        private Label lblVersion;
        private Button btnOK;

        public AboutDialog()
        {
            InitializeComponent();
            AssemblyName name = typeof(AboutDialog).Assembly.GetName();
            lblName.Text = "名称：" + name.Name;
            lblVersion.Text = "版本：" + name.Version;
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new Point(20, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(260, 20);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(20, 48);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(260, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(205, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "确定";
            // 
            // AboutDialog
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(300, 120);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
        }
    }
}
