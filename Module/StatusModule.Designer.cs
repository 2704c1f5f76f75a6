namespace WELNORA.Module
{
    partial class StatusModule
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.sttEncoder = new WELNORA.Controls.StateControl();
            this.sttMemory = new WELNORA.Controls.StateControl();
            this.sttOverCurrent = new WELNORA.Controls.StateControl();
            this.sttBrake = new WELNORA.Controls.StateControl();
            this.sttOverVoltage = new WELNORA.Controls.StateControl();
            this.sttUnderVoltage = new WELNORA.Controls.StateControl();
            this.sttWrongPhase = new WELNORA.Controls.StateControl();
            this.sttOverPosition = new WELNORA.Controls.StateControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.sttEncoder, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.sttMemory, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.sttOverCurrent, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.sttBrake, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.sttOverVoltage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.sttUnderVoltage, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.sttWrongPhase, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.sttOverPosition, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(240, 244);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.label1, 3);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(3, 213);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 31);
            this.label1.TabIndex = 8;
            this.label1.Text = "说明：绿色为正常状态，红色为报警状态";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sttEncoder
            // 
            this.sttEncoder.Bit = 0;
            this.sttEncoder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sttEncoder.Layout = WELNORA.Models.LayoutType.Left;
            this.sttEncoder.Location = new System.Drawing.Point(80, 143);
            this.sttEncoder.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.sttEncoder.Name = "sttEncoder";
            this.sttEncoder.Size = new System.Drawing.Size(79, 70);
            this.sttEncoder.State = 1;
            this.sttEncoder.TabIndex = 7;
            this.sttEncoder.Title = "编码器";
            this.sttEncoder.Value = "";
            // 
            // sttMemory
            // 
            this.sttMemory.Bit = 0;
            this.sttMemory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sttMemory.Layout = WELNORA.Models.LayoutType.Left;
            this.sttMemory.Location = new System.Drawing.Point(1, 143);
            this.sttMemory.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.sttMemory.Name = "sttMemory";
            this.sttMemory.Size = new System.Drawing.Size(78, 70);
            this.sttMemory.State = 1;
            this.sttMemory.TabIndex = 6;
            this.sttMemory.Title = "读内存";
            this.sttMemory.Value = "";
            // 
            // sttOverCurrent
            // 
            this.sttOverCurrent.Bit = 0;
            this.sttOverCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sttOverCurrent.Layout = WELNORA.Models.LayoutType.Left;
            this.sttOverCurrent.Location = new System.Drawing.Point(160, 72);
            this.sttOverCurrent.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.sttOverCurrent.Name = "sttOverCurrent";
            this.sttOverCurrent.Size = new System.Drawing.Size(80, 70);
            this.sttOverCurrent.State = 1;
            this.sttOverCurrent.TabIndex = 5;
            this.sttOverCurrent.Title = "过流";
            this.sttOverCurrent.Value = "";
            // 
            // sttBrake
            // 
            this.sttBrake.Bit = 0;
            this.sttBrake.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sttBrake.Layout = WELNORA.Models.LayoutType.Left;
            this.sttBrake.Location = new System.Drawing.Point(80, 72);
            this.sttBrake.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.sttBrake.Name = "sttBrake";
            this.sttBrake.Size = new System.Drawing.Size(79, 70);
            this.sttBrake.State = 1;
            this.sttBrake.TabIndex = 4;
            this.sttBrake.Title = "刹车";
            this.sttBrake.Value = "";
            // 
            // sttOverVoltage
            // 
            this.sttOverVoltage.Bit = 0;
            this.sttOverVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sttOverVoltage.Layout = WELNORA.Models.LayoutType.Left;
            this.sttOverVoltage.Location = new System.Drawing.Point(1, 72);
            this.sttOverVoltage.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.sttOverVoltage.Name = "sttOverVoltage";
            this.sttOverVoltage.Size = new System.Drawing.Size(78, 70);
            this.sttOverVoltage.State = 1;
            this.sttOverVoltage.TabIndex = 3;
            this.sttOverVoltage.Title = "过压";
            this.sttOverVoltage.Value = "";
            // 
            // sttUnderVoltage
            // 
            this.sttUnderVoltage.Bit = 0;
            this.sttUnderVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sttUnderVoltage.Layout = WELNORA.Models.LayoutType.Left;
            this.sttUnderVoltage.Location = new System.Drawing.Point(160, 1);
            this.sttUnderVoltage.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.sttUnderVoltage.Name = "sttUnderVoltage";
            this.sttUnderVoltage.Size = new System.Drawing.Size(80, 70);
            this.sttUnderVoltage.State = 1;
            this.sttUnderVoltage.TabIndex = 2;
            this.sttUnderVoltage.Title = "欠压";
            this.sttUnderVoltage.Value = "";
            // 
            // sttWrongPhase
            // 
            this.sttWrongPhase.Bit = 0;
            this.sttWrongPhase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sttWrongPhase.Layout = WELNORA.Models.LayoutType.Left;
            this.sttWrongPhase.Location = new System.Drawing.Point(1, 1);
            this.sttWrongPhase.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.sttWrongPhase.Name = "sttWrongPhase";
            this.sttWrongPhase.Size = new System.Drawing.Size(78, 70);
            this.sttWrongPhase.State = 1;
            this.sttWrongPhase.TabIndex = 0;
            this.sttWrongPhase.Title = "错相";
            this.sttWrongPhase.Value = "";
            // 
            // sttOverPosition
            // 
            this.sttOverPosition.Bit = 0;
            this.sttOverPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sttOverPosition.Layout = WELNORA.Models.LayoutType.Left;
            this.sttOverPosition.Location = new System.Drawing.Point(80, 1);
            this.sttOverPosition.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.sttOverPosition.Name = "sttOverPosition";
            this.sttOverPosition.Size = new System.Drawing.Size(79, 70);
            this.sttOverPosition.State = 1;
            this.sttOverPosition.TabIndex = 1;
            this.sttOverPosition.Title = "位置超差";
            this.sttOverPosition.Value = "";
            // 
            // StatusModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StatusModule";
            this.Size = new System.Drawing.Size(240, 244);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private WELNORA.Controls.StateControl sttWrongPhase;
        private WELNORA.Controls.StateControl sttEncoder;
        private WELNORA.Controls.StateControl sttMemory;
        private WELNORA.Controls.StateControl sttOverCurrent;
        private WELNORA.Controls.StateControl sttBrake;
        private WELNORA.Controls.StateControl sttOverVoltage;
        private WELNORA.Controls.StateControl sttUnderVoltage;
        private WELNORA.Controls.StateControl sttOverPosition;
        private System.Windows.Forms.Label label1;
    }
}
