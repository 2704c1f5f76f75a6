namespace WELNORA.Module
{
    partial class SwitchModule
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

        private void InitializeComponent()
        {
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.swtichControl1 = new WELNORA.Controls.SwitchControl();
            this.panel7 = new System.Windows.Forms.Panel();
            this.swtichControl5 = new WELNORA.Controls.SwitchControl();
            this.panel6 = new System.Windows.Forms.Panel();
            this.swtichControl4 = new WELNORA.Controls.SwitchControl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.swtichControl3 = new WELNORA.Controls.SwitchControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.swtichControl2 = new WELNORA.Controls.SwitchControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.swtichControl6 = new WELNORA.Controls.SwitchControl();
            this.tableLayoutPanel21.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.ColumnCount = 6;
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel21.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel7, 4, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel6, 3, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel5, 2, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel1, 5, 0);
            this.tableLayoutPanel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel21.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel21.RowCount = 1;
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel21.Size = new System.Drawing.Size(473, 64);
            this.tableLayoutPanel21.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.swtichControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(80, 64);
            this.panel2.TabIndex = 22;
            // 
            // swtichControl1
            // 
            this.swtichControl1.Address = "0x000A";
            this.swtichControl1.BackColor = System.Drawing.Color.Transparent;
            this.swtichControl1.BitIndex = 1;
            this.swtichControl1.Content = "上升沿\\有效沿";
            this.swtichControl1.Length = 1;
            this.swtichControl1.Location = new System.Drawing.Point(0, 0);
            this.swtichControl1.Margin = new System.Windows.Forms.Padding(2);
            this.swtichControl1.Name = "swtichControl1";
            this.swtichControl1.Orientation = WELNORA.Controls.Orientation.Horizontal;
            this.swtichControl1.Padding = new System.Windows.Forms.Padding(2);
            this.swtichControl1.Size = new System.Drawing.Size(80, 64);
            this.swtichControl1.State = false;
            this.swtichControl1.TabIndex = 8;
            this.swtichControl1.Title = "脉冲有效沿";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.swtichControl5);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(320, 0);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(85, 64);
            this.panel7.TabIndex = 21;
            // 
            // swtichControl5
            // 
            this.swtichControl5.Address = "0x000A";
            this.swtichControl5.BackColor = System.Drawing.Color.Transparent;
            this.swtichControl5.BitIndex = 6;
            this.swtichControl5.Content = "光耦导通\\光耦断开";
            this.swtichControl5.Length = 1;
            this.swtichControl5.Location = new System.Drawing.Point(0, 0);
            this.swtichControl5.Margin = new System.Windows.Forms.Padding(2);
            this.swtichControl5.Name = "swtichControl5";
            this.swtichControl5.Orientation = WELNORA.Controls.Orientation.Horizontal;
            this.swtichControl5.Padding = new System.Windows.Forms.Padding(2);
            this.swtichControl5.Size = new System.Drawing.Size(85, 64);
            this.swtichControl5.State = false;
            this.swtichControl5.TabIndex = 12;
            this.swtichControl5.Title = "PEND输出极性";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.swtichControl4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(240, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(80, 64);
            this.panel6.TabIndex = 20;
            // 
            // swtichControl4
            // 
            this.swtichControl4.Address = "0x000A";
            this.swtichControl4.BackColor = System.Drawing.Color.Transparent;
            this.swtichControl4.BitIndex = 4;
            this.swtichControl4.Content = "电机锁机\\电机释放";
            this.swtichControl4.Length = 2;
            this.swtichControl4.Location = new System.Drawing.Point(0, 0);
            this.swtichControl4.Margin = new System.Windows.Forms.Padding(2);
            this.swtichControl4.Name = "swtichControl4";
            this.swtichControl4.Orientation = WELNORA.Controls.Orientation.Horizontal;
            this.swtichControl4.Padding = new System.Windows.Forms.Padding(2);
            this.swtichControl4.Size = new System.Drawing.Size(80, 64);
            this.swtichControl4.State = false;
            this.swtichControl4.TabIndex = 11;
            this.swtichControl4.Title = "MF功能选择";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.swtichControl3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(160, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(80, 64);
            this.panel5.TabIndex = 19;
            // 
            // swtichControl3
            // 
            this.swtichControl3.Address = "0x000A";
            this.swtichControl3.BackColor = System.Drawing.Color.Transparent;
            this.swtichControl3.BitIndex = 3;
            this.swtichControl3.Content = "光耦导通\\光耦断开";
            this.swtichControl3.Length = 1;
            this.swtichControl3.Location = new System.Drawing.Point(0, 0);
            this.swtichControl3.Margin = new System.Windows.Forms.Padding(2);
            this.swtichControl3.Name = "swtichControl3";
            this.swtichControl3.Orientation = WELNORA.Controls.Orientation.Horizontal;
            this.swtichControl3.Padding = new System.Windows.Forms.Padding(2);
            this.swtichControl3.Size = new System.Drawing.Size(80, 64);
            this.swtichControl3.State = false;
            this.swtichControl3.TabIndex = 10;
            this.swtichControl3.Title = "MF输入极性";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.swtichControl2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(80, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(80, 64);
            this.panel4.TabIndex = 18;
            // 
            // swtichControl2
            // 
            this.swtichControl2.Address = "0x000A";
            this.swtichControl2.BackColor = System.Drawing.Color.Transparent;
            this.swtichControl2.BitIndex = 2;
            this.swtichControl2.Content = "光耦导通\\光耦断开";
            this.swtichControl2.Length = 1;
            this.swtichControl2.Location = new System.Drawing.Point(0, 0);
            this.swtichControl2.Margin = new System.Windows.Forms.Padding(2);
            this.swtichControl2.Name = "swtichControl2";
            this.swtichControl2.Orientation = WELNORA.Controls.Orientation.Horizontal;
            this.swtichControl2.Padding = new System.Windows.Forms.Padding(2);
            this.swtichControl2.Size = new System.Drawing.Size(80, 64);
            this.swtichControl2.State = false;
            this.swtichControl2.TabIndex = 9;
            this.swtichControl2.Title = "ALM输出极性";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.swtichControl6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(405, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(70, 64);
            this.panel1.TabIndex = 16;
            // 
            // swtichControl6
            // 
            this.swtichControl6.Address = "0x000A";
            this.swtichControl6.BackColor = System.Drawing.Color.Transparent;
            this.swtichControl6.BitIndex = 7;
            this.swtichControl6.Content = "到位控制\\刹车控制";
            this.swtichControl6.Length = 1;
            this.swtichControl6.Location = new System.Drawing.Point(0, 0);
            this.swtichControl6.Margin = new System.Windows.Forms.Padding(2);
            this.swtichControl6.Name = "swtichControl6";
            this.swtichControl6.Orientation = WELNORA.Controls.Orientation.Horizontal;
            this.swtichControl6.Padding = new System.Windows.Forms.Padding(2);
            this.swtichControl6.Size = new System.Drawing.Size(70, 64);
            this.swtichControl6.State = false;
            this.swtichControl6.TabIndex = 13;
            this.swtichControl6.Title = "PEND功能";
            // 
            // SwitchModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel21);
            this.Name = "SwitchModule";
            this.Size = new System.Drawing.Size(473, 64);
            this.tableLayoutPanel21.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.Panel panel2;
        protected WELNORA.Controls.SwitchControl swtichControl1;
        private System.Windows.Forms.Panel panel7;
        protected WELNORA.Controls.SwitchControl swtichControl5;
        private System.Windows.Forms.Panel panel6;
        protected WELNORA.Controls.SwitchControl swtichControl4;
        private System.Windows.Forms.Panel panel5;
        protected WELNORA.Controls.SwitchControl swtichControl3;
        private System.Windows.Forms.Panel panel4;
        protected WELNORA.Controls.SwitchControl swtichControl2;
        private System.Windows.Forms.Panel panel1;
        protected WELNORA.Controls.SwitchControl swtichControl6;
    }
}
