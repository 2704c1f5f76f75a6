namespace WELNORA.Module
{
    partial class ScopeModule_TEST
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScopeModule_TEST));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnStopSample = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbDivisionRef = new System.Windows.Forms.ComboBox();
            this.cmbEncoderRef = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbChannel4Color = new WELNORA.Controls.ColorComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbChannel3Color = new WELNORA.Controls.ColorComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnMultiAcquire = new System.Windows.Forms.Button();
            this.numberInterval = new System.Windows.Forms.NumericUpDown();
            this.cmbRequestNumber = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbChannel2Color = new WELNORA.Controls.ColorComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbChannel1Color = new WELNORA.Controls.ColorComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSignleAcquire = new System.Windows.Forms.Button();
            this.cmbChannel6Color = new WELNORA.Controls.ColorComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbChannel5Color = new WELNORA.Controls.ColorComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.导出数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label8 = new System.Windows.Forms.Label();
            this.chartControl1 = new WELNORA.Controls.ChartControl2();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberInterval)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.BackgroundImage = global::WELNORA.Module.Resource.widget_border;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.chartControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 84.63415F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.36585F));
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.BackgroundImage = global::WELNORA.Module.Resource.widget_border;
            this.panel6.Controls.Add(this.btnStopSample);
            this.panel6.Controls.Add(this.label10);
            this.panel6.Controls.Add(this.cmbDivisionRef);
            this.panel6.Controls.Add(this.cmbEncoderRef);
            this.panel6.Controls.Add(this.label9);
            this.panel6.Controls.Add(this.cmbChannel4Color);
            this.panel6.Controls.Add(this.label7);
            this.panel6.Controls.Add(this.cmbChannel3Color);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.btnMultiAcquire);
            this.panel6.Controls.Add(this.numberInterval);
            this.panel6.Controls.Add(this.cmbRequestNumber);
            this.panel6.Controls.Add(this.label5);
            this.panel6.Controls.Add(this.cmbChannel2Color);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.cmbChannel1Color);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.btnSignleAcquire);
            this.panel6.Controls.Add(this.cmbChannel6Color);
            this.panel6.Controls.Add(this.label3);
            this.panel6.Controls.Add(this.cmbChannel5Color);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Name = "panel6";
            // 
            // btnStopSample
            // 
            resources.ApplyResources(this.btnStopSample, "btnStopSample");
            this.btnStopSample.Name = "btnStopSample";
            this.btnStopSample.UseVisualStyleBackColor = false;
            this.btnStopSample.Click += new System.EventHandler(this.btnStopSample_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmbDivisionRef
            // 
            resources.ApplyResources(this.cmbDivisionRef, "cmbDivisionRef");
            this.cmbDivisionRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDivisionRef.FormattingEnabled = true;
            this.cmbDivisionRef.Items.AddRange(new object[] {
            resources.GetString("cmbDivisionRef.Items"),
            resources.GetString("cmbDivisionRef.Items1"),
            resources.GetString("cmbDivisionRef.Items2"),
            resources.GetString("cmbDivisionRef.Items3"),
            resources.GetString("cmbDivisionRef.Items4"),
            resources.GetString("cmbDivisionRef.Items5"),
            resources.GetString("cmbDivisionRef.Items6"),
            resources.GetString("cmbDivisionRef.Items7")});
            this.cmbDivisionRef.Name = "cmbDivisionRef";
            this.cmbDivisionRef.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // cmbEncoderRef
            // 
            resources.ApplyResources(this.cmbEncoderRef, "cmbEncoderRef");
            this.cmbEncoderRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncoderRef.FormattingEnabled = true;
            this.cmbEncoderRef.Items.AddRange(new object[] {
            resources.GetString("cmbEncoderRef.Items"),
            resources.GetString("cmbEncoderRef.Items1"),
            resources.GetString("cmbEncoderRef.Items2"),
            resources.GetString("cmbEncoderRef.Items3"),
            resources.GetString("cmbEncoderRef.Items4"),
            resources.GetString("cmbEncoderRef.Items5"),
            resources.GetString("cmbEncoderRef.Items6"),
            resources.GetString("cmbEncoderRef.Items7")});
            this.cmbEncoderRef.Name = "cmbEncoderRef";
            this.cmbEncoderRef.SelectedIndexChanged += new System.EventHandler(this.cmbEncoderRef_SelectedIndexChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmbChannel4Color
            // 
            resources.ApplyResources(this.cmbChannel4Color, "cmbChannel4Color");
            this.cmbChannel4Color.BackColor = System.Drawing.SystemColors.Window;
            this.cmbChannel4Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel4Color.FormattingEnabled = true;
            this.cmbChannel4Color.Name = "cmbChannel4Color";
            this.cmbChannel4Color.SelectedIndexChanged += new System.EventHandler(this.cmbChannel4Color_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmbChannel3Color
            // 
            resources.ApplyResources(this.cmbChannel3Color, "cmbChannel3Color");
            this.cmbChannel3Color.BackColor = System.Drawing.SystemColors.Window;
            this.cmbChannel3Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel3Color.FormattingEnabled = true;
            this.cmbChannel3Color.Name = "cmbChannel3Color";
            this.cmbChannel3Color.SelectedIndexChanged += new System.EventHandler(this.cmbChannel3Color_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // btnMultiAcquire
            // 
            resources.ApplyResources(this.btnMultiAcquire, "btnMultiAcquire");
            this.btnMultiAcquire.Name = "btnMultiAcquire";
            this.btnMultiAcquire.UseVisualStyleBackColor = false;
            this.btnMultiAcquire.Click += new System.EventHandler(this.btnSignleAcquire_Click);
            // 
            // numberInterval
            // 
            resources.ApplyResources(this.numberInterval, "numberInterval");
            this.numberInterval.Name = "numberInterval";
            // 
            // cmbRequestNumber
            // 
            resources.ApplyResources(this.cmbRequestNumber, "cmbRequestNumber");
            this.cmbRequestNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRequestNumber.FormattingEnabled = true;
            this.cmbRequestNumber.Items.AddRange(new object[] {
            resources.GetString("cmbRequestNumber.Items"),
            resources.GetString("cmbRequestNumber.Items1"),
            resources.GetString("cmbRequestNumber.Items2"),
            resources.GetString("cmbRequestNumber.Items3"),
            resources.GetString("cmbRequestNumber.Items4"),
            resources.GetString("cmbRequestNumber.Items5"),
            resources.GetString("cmbRequestNumber.Items6"),
            resources.GetString("cmbRequestNumber.Items7"),
            resources.GetString("cmbRequestNumber.Items8"),
            resources.GetString("cmbRequestNumber.Items9")});
            this.cmbRequestNumber.Name = "cmbRequestNumber";
            this.cmbRequestNumber.SelectedIndexChanged += new System.EventHandler(this.cmbRequestNumber_SelectedIndexChanged);
            this.cmbRequestNumber.TextChanged += new System.EventHandler(this.cmbRequestNumber_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmbChannel2Color
            // 
            resources.ApplyResources(this.cmbChannel2Color, "cmbChannel2Color");
            this.cmbChannel2Color.BackColor = System.Drawing.SystemColors.Window;
            this.cmbChannel2Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel2Color.FormattingEnabled = true;
            this.cmbChannel2Color.Name = "cmbChannel2Color";
            this.cmbChannel2Color.SelectedIndexChanged += new System.EventHandler(this.cmbChannel2Color_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbChannel1Color
            // 
            resources.ApplyResources(this.cmbChannel1Color, "cmbChannel1Color");
            this.cmbChannel1Color.BackColor = System.Drawing.SystemColors.Window;
            this.cmbChannel1Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel1Color.FormattingEnabled = true;
            this.cmbChannel1Color.Name = "cmbChannel1Color";
            this.cmbChannel1Color.SelectedIndexChanged += new System.EventHandler(this.cmbChannel1Color_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnSignleAcquire
            // 
            resources.ApplyResources(this.btnSignleAcquire, "btnSignleAcquire");
            this.btnSignleAcquire.Name = "btnSignleAcquire";
            this.btnSignleAcquire.UseVisualStyleBackColor = false;
            this.btnSignleAcquire.Click += new System.EventHandler(this.btnSignleAcquire_Click);
            // 
            // cmbChannel6Color
            // 
            resources.ApplyResources(this.cmbChannel6Color, "cmbChannel6Color");
            this.cmbChannel6Color.BackColor = System.Drawing.SystemColors.Window;
            this.cmbChannel6Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel6Color.FormattingEnabled = true;
            this.cmbChannel6Color.Name = "cmbChannel6Color";
            this.cmbChannel6Color.SelectedIndexChanged += new System.EventHandler(this.cmbChannel6Color_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmbChannel5Color
            // 
            resources.ApplyResources(this.cmbChannel5Color, "cmbChannel5Color");
            this.cmbChannel5Color.BackColor = System.Drawing.SystemColors.Window;
            this.cmbChannel5Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel5Color.FormattingEnabled = true;
            this.cmbChannel5Color.Name = "cmbChannel5Color";
            this.cmbChannel5Color.SelectedIndexChanged += new System.EventHandler(this.cmbChannel5Color_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出数据ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // 导出数据ToolStripMenuItem
            // 
            resources.ApplyResources(this.导出数据ToolStripMenuItem, "导出数据ToolStripMenuItem");
            this.导出数据ToolStripMenuItem.Name = "导出数据ToolStripMenuItem";
            this.导出数据ToolStripMenuItem.Click += new System.EventHandler(this.导出数据ToolStripMenuItem_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // chartControl1
            // 
            resources.ApplyResources(this.chartControl1, "chartControl1");
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.SetColor = new System.Collections.Generic.List<System.Drawing.Color>(new System.Drawing.Color[] {
        System.Drawing.Color.DarkRed,
        System.Drawing.Color.DarkBlue,
        System.Drawing.Color.Orange,
        System.Drawing.Color.Indigo,
        System.Drawing.Color.Indigo});
            this.chartControl1.ContextMenuStrip = this.contextMenuStrip1;
            // 
            // ScopeModule_TEST
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ScopeModule_TEST";
            this.Load += new System.EventHandler(this.chartControl1_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberInterval)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 导出数据ToolStripMenuItem;
        private Models.ChannelManage channelManage = new Models.ChannelManage();
        private Models.ChannelBinding channelBinding = new Models.ChannelBinding();
        private string FromText = "";
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Controls.ChartControl2 chartControl1;
        private System.Windows.Forms.Panel panel6;
        private Controls.ColorComboBox cmbChannel4Color;
        private System.Windows.Forms.Label label6;
        private Controls.ColorComboBox cmbChannel3Color;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnMultiAcquire;
        private System.Windows.Forms.NumericUpDown numberInterval;
        private System.Windows.Forms.ComboBox cmbRequestNumber;
        private System.Windows.Forms.Label label3;
        private Controls.ColorComboBox cmbChannel2Color;
        private System.Windows.Forms.Label label2;
        private Controls.ColorComboBox cmbChannel1Color;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSignleAcquire;
        private System.Windows.Forms.Label label7;
        private Controls.ColorComboBox cmbChannel6Color;
        private System.Windows.Forms.Label label1;
        private Controls.ColorComboBox cmbChannel5Color;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbEncoderRef;
        private System.Windows.Forms.ComboBox cmbDivisionRef;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnStopSample;
    }
}
