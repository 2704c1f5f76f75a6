using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELNORA.Common;

namespace WELNORA.Dialogs
{
    /// <summary>
    /// 串口工具：把输入的十六进制字节原样发到已打开的串口，并显示驱动器回复的字节
    /// </summary>
    public class ScriptForm1 : Form
    {
        private Label label1;
        private TextBox txtSend;
        private Button btnSend;
        private TextBox txtReceive;

        public ScriptForm1()
        {
            InitializeComponent();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            SerialPort port = PublicInfo.SerialPort;
            if (port == null || !port.IsOpen)
            {
                MessageBox.Show("串口未连接！");
                return;
            }
            byte[] data;
            try
            {
                data = txtSend.Text.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => Convert.ToByte(s, 16)).ToArray();
                if (data.Length == 0)
                {
                    throw new FormatException();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("请输入十六进制字节，以空格分隔！");
                return;
            }
            byte[] reply;
            //与Modbus主站共用同一个锁，避免和轮询交错
            lock (port)
            {
                port.DiscardInBuffer();
                port.Write(data, 0, data.Length);
                Thread.Sleep(200);
                reply = new byte[port.BytesToRead];
                if (reply.Length > 0)
                {
                    port.Read(reply, 0, reply.Length);
                }
            }
            txtReceive.AppendText("发送：" + ByteHelper.BytesToHexString(data) + "\r\n");
            txtReceive.AppendText("接收：" + (reply.Length == 0 ? "无应答" : ByteHelper.BytesToHexString(reply)) + "\r\n");
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtSend = new TextBox();
            this.btnSend = new Button();
            this.txtReceive = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 20);
            this.label1.Text = "发送(HEX)：";
            // 
            // txtSend
            // 
            this.txtSend.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSend.Location = new Point(85, 12);
            this.txtSend.Name = "txtSend";
            this.txtSend.Size = new Size(360, 21);
            // 
            // btnSend
            // 
            this.btnSend.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSend.Location = new Point(455, 10);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(75, 25);
            this.btnSend.Text = "发送";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // txtReceive
            // 
            this.txtReceive.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtReceive.Location = new Point(12, 45);
            this.txtReceive.Multiline = true;
            this.txtReceive.Name = "txtReceive";
            this.txtReceive.ReadOnly = true;
            this.txtReceive.ScrollBars = ScrollBars.Vertical;
            this.txtReceive.Size = new Size(518, 300);
            // 
            // ScriptForm1
            // 
            this.AcceptButton = this.btnSend;
            this.ClientSize = new Size(542, 357);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtReceive);
            this.Name = "ScriptForm1";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "串口工具";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
