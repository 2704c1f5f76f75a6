/*
 * Sends each non-blank line of the script box as a Q command through the shared mediator and adds
 * one result line per command.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELNORA.BLL;

namespace WELNORA.Forms
{
    /// <summary>
    /// 脚本窗口：每行一条 Q 命令，发送时逐行经 mediator 交给 Modbus.SendQCmdStr，结果列在下方。
    /// </summary>
    public class ScriptForm : Form
    {
        private TextBox txtScript;
        private TextBox txtResult;
        private Button btnSend;

        public ScriptForm()
        {
            InitializeComponent();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            Mediator mediator = Mediator.CreateInstance();
            foreach (string line in txtScript.Lines)
            {
                // Lines holding only whitespace are skipped and get no result line.
                if (line.Trim() == "")
                {
                    continue;
                }
                int res = mediator.SendQCmdStr(line);
                // Only a return of 0 counts as success; any other value is reported as a failure,
                // and the next line is still sent.
                txtResult.AppendText(line + (res == 0 ? "  OK" : "  发送失败") + "\r\n");
            }
        }

        private void InitializeComponent()
        {
            this.txtScript = new TextBox();
            this.txtResult = new TextBox();
            this.btnSend = new Button();
            this.SuspendLayout();
            // 
            // txtScript
            // 
            this.txtScript.Dock = DockStyle.Fill;
            this.txtScript.Multiline = true;
            this.txtScript.Name = "txtScript";
            this.txtScript.ScrollBars = ScrollBars.Vertical;
            this.txtScript.TabIndex = 0;
            // 
            // txtResult
            // 
            this.txtResult.Dock = DockStyle.Bottom;
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = ScrollBars.Vertical;
            this.txtResult.Size = new Size(484, 120);
            this.txtResult.TabIndex = 2;
            // 
            // btnSend
            // 
            this.btnSend.Dock = DockStyle.Bottom;
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(484, 30);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "发送";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // ScriptForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 411);
            this.Controls.Add(this.txtScript);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtResult);
            this.Name = "ScriptForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "脚本";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
