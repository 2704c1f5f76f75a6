namespace WELNORA.Module
{
    partial class RegisterModule
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvRegister = new WELNORA.Controls.DataGridViewEx();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnClearFlashParaFlag = new System.Windows.Forms.Button();
            this.btnReadEEPROMFlag = new System.Windows.Forms.Button();
            this.btnSaveFlashFlag = new System.Windows.Forms.Button();
            this.btnUpdateFlag = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "csv文件 (*.csv)|*.csv|所有文件|*.*";
            this.openFileDialog1.Title = "导入文件";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "csv文件 (*.csv)|*.csv|所有文件|*.*";
            this.saveFileDialog1.Title = "导出文件";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(832, 538);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.dgvRegister, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 31);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(826, 504);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // dgvRegister
            // 
            this.dgvRegister.AllowUserToAddRows = false;
            this.dgvRegister.AllowUserToDeleteRows = false;
            this.dgvRegister.AllowUserToResizeColumns = false;
            this.dgvRegister.AllowUserToResizeRows = false;
            this.dgvRegister.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRegister.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRegister.ColumnHeadersHeight = 32;
            this.dgvRegister.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRegister.Location = new System.Drawing.Point(0, 0);
            this.dgvRegister.Margin = new System.Windows.Forms.Padding(0);
            this.dgvRegister.MultiSelect = false;
            this.dgvRegister.Name = "dgvRegister";
            this.dgvRegister.RowHeadersWidth = 52;
            this.dgvRegister.Size = new System.Drawing.Size(826, 504);
            this.dgvRegister.TabIndex = 1;
            this.dgvRegister.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvRegister_CellBeginEdit);
            this.dgvRegister.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRegister_CellEndEdit);
            this.dgvRegister.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvRegister_Scroll);
            this.dgvRegister.SelectionChanged += new System.EventHandler(this.dgvRegister_SelectionChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 9;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel3.Controls.Add(this.btnRead, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnWrite, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnClearFlashParaFlag, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnReadEEPROMFlag, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnSaveFlashFlag, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnUpdateFlag, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnImport, 7, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnExport, 8, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(832, 28);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // btnRead
            // 
            this.btnRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRead.Location = new System.Drawing.Point(3, 0);
            this.btnRead.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(90, 28);
            this.btnRead.TabIndex = 4;
            this.btnRead.Text = "上传参数";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnWrite.Location = new System.Drawing.Point(99, 0);
            this.btnWrite.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(90, 28);
            this.btnWrite.TabIndex = 5;
            this.btnWrite.Text = "下载参数";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnClearFlashParaFlag
            // 
            this.btnClearFlashParaFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClearFlashParaFlag.Location = new System.Drawing.Point(547, 0);
            this.btnClearFlashParaFlag.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnClearFlashParaFlag.Name = "btnClearFlashParaFlag";
            this.btnClearFlashParaFlag.Size = new System.Drawing.Size(90, 28);
            this.btnClearFlashParaFlag.TabIndex = 8;
            this.btnClearFlashParaFlag.Text = "恢复出厂设置";
            this.btnClearFlashParaFlag.UseVisualStyleBackColor = true;
            this.btnClearFlashParaFlag.Visible = false;
            this.btnClearFlashParaFlag.Click += new System.EventHandler(this.btnClearFlashParaFlag_Click);
            // 
            // btnReadEEPROMFlag
            // 
            this.btnReadEEPROMFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReadEEPROMFlag.Location = new System.Drawing.Point(451, 0);
            this.btnReadEEPROMFlag.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnReadEEPROMFlag.Name = "btnReadEEPROMFlag";
            this.btnReadEEPROMFlag.Size = new System.Drawing.Size(90, 28);
            this.btnReadEEPROMFlag.TabIndex = 10;
            this.btnReadEEPROMFlag.Text = "读取掉电参数";
            this.btnReadEEPROMFlag.UseVisualStyleBackColor = true;
            this.btnReadEEPROMFlag.Visible = false;
            this.btnReadEEPROMFlag.Click += new System.EventHandler(this.btnReadEEPROMFlag_Click);
            // 
            // btnSaveFlashFlag
            // 
            this.btnSaveFlashFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveFlashFlag.Location = new System.Drawing.Point(355, 0);
            this.btnSaveFlashFlag.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnSaveFlashFlag.Name = "btnSaveFlashFlag";
            this.btnSaveFlashFlag.Size = new System.Drawing.Size(90, 28);
            this.btnSaveFlashFlag.TabIndex = 9;
            this.btnSaveFlashFlag.Text = "保存掉电参数";
            this.btnSaveFlashFlag.UseVisualStyleBackColor = true;
            this.btnSaveFlashFlag.Visible = false;
            this.btnSaveFlashFlag.Click += new System.EventHandler(this.btnSaveFlashFlag_Click);
            // 
            // btnUpdateFlag
            // 
            this.btnUpdateFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpdateFlag.Location = new System.Drawing.Point(259, 0);
            this.btnUpdateFlag.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnUpdateFlag.Name = "btnUpdateFlag";
            this.btnUpdateFlag.Size = new System.Drawing.Size(90, 28);
            this.btnUpdateFlag.TabIndex = 11;
            this.btnUpdateFlag.Text = "更新参数";
            this.btnUpdateFlag.UseVisualStyleBackColor = true;
            this.btnUpdateFlag.Visible = false;
            this.btnUpdateFlag.Click += new System.EventHandler(this.btnUpdateFlag_Click);
            // 
            // btnImport
            // 
            this.btnImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImport.Location = new System.Drawing.Point(643, 0);
            this.btnImport.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 28);
            this.btnImport.TabIndex = 7;
            this.btnImport.Text = "导入参数";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExport.Location = new System.Drawing.Point(739, 0);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(90, 28);
            this.btnExport.TabIndex = 6;
            this.btnExport.Text = "导出参数";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // RegisterModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RegisterModule";
            this.Size = new System.Drawing.Size(832, 538);
            this.Load += new System.EventHandler(this.RegisterModule_Load);
            this.SizeChanged += new System.EventHandler(this.RegisterModule_SizeChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnClearFlashParaFlag;
        private System.Windows.Forms.Button btnSaveFlashFlag;
        private System.Windows.Forms.Button btnReadEEPROMFlag;
        private System.Windows.Forms.Button btnUpdateFlag;
        protected WELNORA.Controls.DataGridViewEx dgvRegister;
    }
}
