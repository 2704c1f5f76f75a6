/*
 * Shows buttons for firmware and parameter actions. Every click goes to one handler, which passes
 * the sender and args to Callback, so the receiver tells the buttons apart by sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELNORA.Module
{
    /// <summary>
    /// BUS1Form 的工具栏：按钮点击原样交给 Callback，sender 为被点的按钮。
    /// </summary>
    public class ToolBarModule : ModuleBase
    {
        private Button btnUpdateProgram;
        private Button btnClearFlashFlag;
        private Button btnSaveFlashFlag;
        private Button btnReadEEPROMFlag;
        private Button btnUpdateParam;

        public ToolBarModule()
        {
            InitializeComponent();
        }

        private void btnUpdateFlag_Click(object sender, EventArgs e)
        {
            if (Callback != null)
            {
                Callback(sender, e);
            }
        }

        public override void SetControlEnable(bool Enable)
        {
            // This enables or disables every child, including the firmware button, which stays
            // hidden either way.
            foreach (Control item in Controls)
            {
                item.Enabled = Enable;
            }
        }

        private void InitializeComponent()
        {
            this.btnUpdateProgram = new Button();
            this.btnClearFlashFlag = new Button();
            this.btnSaveFlashFlag = new Button();
            this.btnReadEEPROMFlag = new Button();
            this.btnUpdateParam = new Button();
            this.SuspendLayout();
            // 
            // btnUpdateProgram
            // 
            this.btnUpdateProgram.Dock = DockStyle.Left;
            this.btnUpdateProgram.Name = "btnUpdateProgram";
            this.btnUpdateProgram.Size = new Size(100, 64);
            this.btnUpdateProgram.TabIndex = 0;
            this.btnUpdateProgram.Text = "升级固件";
            this.btnUpdateProgram.UseVisualStyleBackColor = true;
            this.btnUpdateProgram.Visible = false;
            this.btnUpdateProgram.Click += new EventHandler(this.btnUpdateFlag_Click);
            // 
            // btnClearFlashFlag
            // 
            this.btnClearFlashFlag.Dock = DockStyle.Left;
            this.btnClearFlashFlag.Name = "btnClearFlashFlag";
            this.btnClearFlashFlag.Size = new Size(100, 64);
            this.btnClearFlashFlag.TabIndex = 1;
            this.btnClearFlashFlag.Text = "恢复出厂设置";
            this.btnClearFlashFlag.UseVisualStyleBackColor = true;
            this.btnClearFlashFlag.Click += new EventHandler(this.btnUpdateFlag_Click);
            // 
            // btnSaveFlashFlag
            // 
            this.btnSaveFlashFlag.Dock = DockStyle.Left;
            this.btnSaveFlashFlag.Name = "btnSaveFlashFlag";
            this.btnSaveFlashFlag.Size = new Size(100, 64);
            this.btnSaveFlashFlag.TabIndex = 2;
            this.btnSaveFlashFlag.Text = "保存掉电参数";
            this.btnSaveFlashFlag.UseVisualStyleBackColor = true;
            this.btnSaveFlashFlag.Click += new EventHandler(this.btnUpdateFlag_Click);
            // 
            // btnReadEEPROMFlag
            // 
            this.btnReadEEPROMFlag.Dock = DockStyle.Left;
            this.btnReadEEPROMFlag.Name = "btnReadEEPROMFlag";
            this.btnReadEEPROMFlag.Size = new Size(100, 64);
            this.btnReadEEPROMFlag.TabIndex = 3;
            this.btnReadEEPROMFlag.Text = "读取掉电参数";
            this.btnReadEEPROMFlag.UseVisualStyleBackColor = true;
            this.btnReadEEPROMFlag.Click += new EventHandler(this.btnUpdateFlag_Click);
            // 
            // btnUpdateParam
            // 
            this.btnUpdateParam.Dock = DockStyle.Left;
            this.btnUpdateParam.Name = "btnUpdateParam";
            this.btnUpdateParam.Size = new Size(100, 64);
            this.btnUpdateParam.TabIndex = 4;
            this.btnUpdateParam.Text = "下载全部参数";
            this.btnUpdateParam.UseVisualStyleBackColor = true;
            this.btnUpdateParam.Click += new EventHandler(this.btnUpdateFlag_Click);
            // 
            // ToolBarModule
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnUpdateParam);
            this.Controls.Add(this.btnReadEEPROMFlag);
            this.Controls.Add(this.btnSaveFlashFlag);
            this.Controls.Add(this.btnClearFlashFlag);
            this.Controls.Add(this.btnUpdateProgram);
            this.Name = "ToolBarModule";
            this.Size = new Size(500, 64);
            this.ResumeLayout(false);
        }
    }
}
