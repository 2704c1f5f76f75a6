namespace WELNORA.Module
{
    partial class ScopeModule_MC
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chartControl1 = new WELNORA.Controls.ChartControl2();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.导出数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbChannel1Color = new WELNORA.Controls.ColorComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbChannel2Color = new WELNORA.Controls.ColorComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbChannel3Color = new WELNORA.Controls.ColorComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbChannel4Color = new WELNORA.Controls.ColorComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbChannel5Color = new WELNORA.Controls.ColorComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbChannel6Color = new WELNORA.Controls.ColorComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbRequestNumber = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbEncoderRef = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbDivisionRef = new System.Windows.Forms.ComboBox();
            this.btnSignleAcquire = new System.Windows.Forms.Button();
            this.btnMultiAcquire = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.BackgroundImage = global::WELNORA.Module.Resource.widget_border;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.chartControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(860, 480);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // chartControl1
            // 
            this.chartControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl1.Location = new System.Drawing.Point(3, 3);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.Size = new System.Drawing.Size(854, 398);
            this.chartControl1.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出数据ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // 导出数据ToolStripMenuItem
            // 
            this.导出数据ToolStripMenuItem.Name = "导出数据ToolStripMenuItem";
            this.导出数据ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.导出数据ToolStripMenuItem.Text = "导出数据";
            this.导出数据ToolStripMenuItem.Click += new System.EventHandler(this.导出数据ToolStripMenuItem_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.button1);
            this.panel6.Controls.Add(this.btnMultiAcquire);
            this.panel6.Controls.Add(this.btnSignleAcquire);
            this.panel6.Controls.Add(this.cmbDivisionRef);
            this.panel6.Controls.Add(this.label10);
            this.panel6.Controls.Add(this.cmbEncoderRef);
            this.panel6.Controls.Add(this.label9);
            this.panel6.Controls.Add(this.cmbRequestNumber);
            this.panel6.Controls.Add(this.label3);
            this.panel6.Controls.Add(this.cmbChannel6Color);
            this.panel6.Controls.Add(this.label8);
            this.panel6.Controls.Add(this.cmbChannel5Color);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.cmbChannel4Color);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.cmbChannel3Color);
            this.panel6.Controls.Add(this.label5);
            this.panel6.Controls.Add(this.cmbChannel2Color);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.cmbChannel1Color);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 407);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(854, 70);
            this.panel6.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "脉冲给定：";
            // 
            // cmbChannel1Color
            // 
            this.cmbChannel1Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel1Color.FormattingEnabled = true;
            this.cmbChannel1Color.Location = new System.Drawing.Point(71, 7);
            this.cmbChannel1Color.Name = "cmbChannel1Color";
            this.cmbChannel1Color.Size = new System.Drawing.Size(70, 22);
            this.cmbChannel1Color.TabIndex = 1;
            this.cmbChannel1Color.SelectedIndexChanged += new System.EventHandler(this.cmbChannel1Color_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(146, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "脉冲反馈：";
            // 
            // cmbChannel2Color
            // 
            this.cmbChannel2Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel2Color.FormattingEnabled = true;
            this.cmbChannel2Color.Location = new System.Drawing.Point(211, 7);
            this.cmbChannel2Color.Name = "cmbChannel2Color";
            this.cmbChannel2Color.Size = new System.Drawing.Size(70, 22);
            this.cmbChannel2Color.TabIndex = 3;
            this.cmbChannel2Color.SelectedIndexChanged += new System.EventHandler(this.cmbChannel2Color_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(286, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "速度给定：";
            // 
            // cmbChannel3Color
            // 
            this.cmbChannel3Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel3Color.FormattingEnabled = true;
            this.cmbChannel3Color.Location = new System.Drawing.Point(351, 7);
            this.cmbChannel3Color.Name = "cmbChannel3Color";
            this.cmbChannel3Color.Size = new System.Drawing.Size(70, 22);
            this.cmbChannel3Color.TabIndex = 5;
            this.cmbChannel3Color.SelectedIndexChanged += new System.EventHandler(this.cmbChannel3Color_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(426, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "速度反馈：";
            // 
            // cmbChannel4Color
            // 
            this.cmbChannel4Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel4Color.FormattingEnabled = true;
            this.cmbChannel4Color.Location = new System.Drawing.Point(491, 7);
            this.cmbChannel4Color.Name = "cmbChannel4Color";
            this.cmbChannel4Color.Size = new System.Drawing.Size(70, 22);
            this.cmbChannel4Color.TabIndex = 7;
            this.cmbChannel4Color.SelectedIndexChanged += new System.EventHandler(this.cmbChannel4Color_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(566, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "脉冲误差：";
            // 
            // cmbChannel5Color
            // 
            this.cmbChannel5Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel5Color.FormattingEnabled = true;
            this.cmbChannel5Color.Location = new System.Drawing.Point(631, 7);
            this.cmbChannel5Color.Name = "cmbChannel5Color";
            this.cmbChannel5Color.Size = new System.Drawing.Size(70, 22);
            this.cmbChannel5Color.TabIndex = 9;
            this.cmbChannel5Color.SelectedIndexChanged += new System.EventHandler(this.cmbChannel5Color_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(706, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 10;
            this.label8.Text = "速度误差：";
            // 
            // cmbChannel6Color
            // 
            this.cmbChannel6Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel6Color.FormattingEnabled = true;
            this.cmbChannel6Color.Location = new System.Drawing.Point(771, 7);
            this.cmbChannel6Color.Name = "cmbChannel6Color";
            this.cmbChannel6Color.Size = new System.Drawing.Size(70, 22);
            this.cmbChannel6Color.TabIndex = 11;
            this.cmbChannel6Color.SelectedIndexChanged += new System.EventHandler(this.cmbChannel6Color_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "采样点数：";
            // 
            // cmbRequestNumber
            // 
            this.cmbRequestNumber.FormattingEnabled = true;
            this.cmbRequestNumber.Items.AddRange(new object[] {
            "10",
            "20",
            "50",
            "100",
            "200",
            "500",
            "1000",
            "2000",
            "5000",
            "10000"});
            this.cmbRequestNumber.Location = new System.Drawing.Point(86, 39);
            this.cmbRequestNumber.Name = "cmbRequestNumber";
            this.cmbRequestNumber.Size = new System.Drawing.Size(90, 20);
            this.cmbRequestNumber.TabIndex = 13;
            this.cmbRequestNumber.SelectedIndexChanged += new System.EventHandler(this.cmbRequestNumber_SelectedIndexChanged);
            this.cmbRequestNumber.TextChanged += new System.EventHandler(this.cmbRequestNumber_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(186, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 14;
            this.label9.Text = "编码器线数：";
            // 
            // cmbEncoderRef
            // 
            this.cmbEncoderRef.FormattingEnabled = true;
            this.cmbEncoderRef.Items.AddRange(new object[] {
            "0-1000线",
            "1-2000线",
            "2-2500线",
            "3-4000线",
            "4-5000线",
            "5-8000线",
            "6-10000线",
            "7-20000线"});
            this.cmbEncoderRef.Location = new System.Drawing.Point(266, 39);
            this.cmbEncoderRef.Name = "cmbEncoderRef";
            this.cmbEncoderRef.Size = new System.Drawing.Size(90, 20);
            this.cmbEncoderRef.TabIndex = 15;
            this.cmbEncoderRef.SelectedIndexChanged += new System.EventHandler(this.cmbEncoderRef_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(366, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 12);
            this.label10.TabIndex = 16;
            this.label10.Text = "分频系数：";
            // 
            // cmbDivisionRef
            // 
            this.cmbDivisionRef.FormattingEnabled = true;
            this.cmbDivisionRef.Items.AddRange(new object[] {
            "1000",
            "2000",
            "2500",
            "4000",
            "5000",
            "8000",
            "10000",
            "20000"});
            this.cmbDivisionRef.Location = new System.Drawing.Point(446, 39);
            this.cmbDivisionRef.Name = "cmbDivisionRef";
            this.cmbDivisionRef.Size = new System.Drawing.Size(90, 20);
            this.cmbDivisionRef.TabIndex = 17;
            this.cmbDivisionRef.SelectedIndexChanged += new System.EventHandler(this.cmbDivisionRef_SelectedIndexChanged);
            // 
            // btnSignleAcquire
            // 
            this.btnSignleAcquire.Location = new System.Drawing.Point(560, 36);
            this.btnSignleAcquire.Name = "btnSignleAcquire";
            this.btnSignleAcquire.Size = new System.Drawing.Size(90, 26);
            this.btnSignleAcquire.TabIndex = 18;
            this.btnSignleAcquire.Text = "单次采样";
            this.btnSignleAcquire.UseVisualStyleBackColor = true;
            this.btnSignleAcquire.Click += new System.EventHandler(this.btnSignleAcquire_Click);
            // 
            // btnMultiAcquire
            // 
            this.btnMultiAcquire.Location = new System.Drawing.Point(656, 36);
            this.btnMultiAcquire.Name = "btnMultiAcquire";
            this.btnMultiAcquire.Size = new System.Drawing.Size(90, 26);
            this.btnMultiAcquire.TabIndex = 19;
            this.btnMultiAcquire.Text = "连续采样";
            this.btnMultiAcquire.UseVisualStyleBackColor = true;
            this.btnMultiAcquire.Click += new System.EventHandler(this.btnSignleAcquire_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(752, 36);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 26);
            this.button1.TabIndex = 20;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            this.saveFileDialog1.Filter = "CSV文件|*.csv";
            // 
            // ScopeModule_MC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ScopeModule_MC";
            this.Size = new System.Drawing.Size(860, 480);
            this.Load += new System.EventHandler(this.chartControl1_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
