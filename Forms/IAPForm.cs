/*
 * Sends a chosen firmware file in 128-byte writes over the shared serial port, which must already
 * be open, and moves a progress bar after each write. The whole file is read into memory and sent
 * inside the click handler on the UI thread, so the form handles no other messages until the last
 * packet is written.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using WELNORA.Common;

namespace WELNORA.Forms
{
    /// <summary>
    /// 固件升级：选择固件文件，分包经已打开的串口发送给驱动器并显示进度
    /// </summary>
    public class IAPForm : Form
    {
        private const int PackSize = 128;

        private TextBox txtFile;
        private Button btnOpen;
        private Button btnUpdate;
        private ProgressBar progressBar1;
        private OpenFileDialog openFileDialog1;

        public IAPForm()
        {
            InitializeComponent();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = openFileDialog1.FileName;
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            SerialPort port = PublicInfo.SerialPort;
            if (port == null || !port.IsOpen)
            {
                MessageBox.Show("串口未连接！");
                return;
            }
            if (!File.Exists(txtFile.Text))
            {
                MessageBox.Show("请先选择固件文件！");
                return;
            }
            byte[] data = File.ReadAllBytes(txtFile.Text);
            // Max keeps Maximum at least 1, so an empty file still gives a valid bar; the loop
            // then sends nothing and the completion message still shows.
            progressBar1.Maximum = Math.Max(1, data.Length);
            for (int i = 0; i < data.Length; i += PackSize)
            {
                // For a 300-byte file the packets are 128, 128 and 44 bytes, and the bar reads
                // 128, 256 and then 300.
                int count = Math.Min(PackSize, data.Length - i);
                //与Modbus主站共用同一个锁，避免和轮询交错
                lock (port)
                {
                    port.Write(data, i, count);
                }
                progressBar1.Value = i + count;
                // The repaint is forced because the loop holds the UI thread.
                progressBar1.Refresh();
            }
            MessageBox.Show("固件发送完成！");
        }

        private void InitializeComponent()
        {
            this.txtFile = new TextBox();
            this.btnOpen = new Button();
            this.btnUpdate = new Button();
            this.progressBar1 = new ProgressBar();
            this.openFileDialog1 = new OpenFileDialog();
            this.SuspendLayout();
            // 
            // txtFile
            // 
            this.txtFile.Location = new Point(12, 14);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new Size(300, 21);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new Point(320, 12);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(80, 25);
            this.btnOpen.Text = "选择文件";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new Point(320, 45);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(80, 25);
            this.btnUpdate.Text = "开始升级";
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(12, 46);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(300, 23);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "固件文件|*.bin;*.hex|所有文件|*.*";
            // 
            // IAPForm
            // 
            this.ClientSize = new Size(414, 84);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "IAPForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "升级固件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
