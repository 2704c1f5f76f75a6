using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace WELNORA.Dialogs
{
    /// <summary>
    /// 模态等待窗口：在给定毫秒数内走满进度条，然后自行关闭
    /// </summary>
    public class ProgressDialog : Form
    {
        private ProgressBar progressBar1;
        private Timer timer1;
        private Stopwatch watch = new Stopwatch();
        private int milliSecond;

        public ProgressDialog(int milliSecond)
        {
            this.milliSecond = milliSecond;
            InitializeComponent();
        }

        private void ProgressDialog_Shown(object sender, EventArgs e)
        {
            watch.Start();
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            long elapsed = watch.ElapsedMilliseconds;
            progressBar1.Value = (int)Math.Min(100, elapsed * 100 / milliSecond);
            if (elapsed >= milliSecond)
            {
                timer1.Stop();
                //设置DialogResult即关闭模态窗口
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.timer1 = new Timer();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(12, 20);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(360, 23);
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // ProgressDialog
            // 
            this.ClientSize = new Size(384, 63);
            this.Controls.Add(this.progressBar1);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "请稍候...";
            this.Shown += new EventHandler(this.ProgressDialog_Shown);
            this.ResumeLayout(false);
        }
    }
}
