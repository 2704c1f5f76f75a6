namespace WELNORA.Module
{
    partial class IOConfigModule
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.inputControl214 = new WELNORA.Controls.InputControl2();
            this.inputControl213 = new WELNORA.Controls.InputControl2();
            this.inputControl212 = new WELNORA.Controls.InputControl2();
            this.inputControl211 = new WELNORA.Controls.InputControl2();
            this.panel1 = new System.Windows.Forms.Panel();
            this.inputControl210 = new WELNORA.Controls.InputControl2();
            this.inputControl29 = new WELNORA.Controls.InputControl2();
            this.inputControl28 = new WELNORA.Controls.InputControl2();
            this.inputControl27 = new WELNORA.Controls.InputControl2();
            this.inputControl26 = new WELNORA.Controls.InputControl2();
            this.inputControl25 = new WELNORA.Controls.InputControl2();
            this.inputControl24 = new WELNORA.Controls.InputControl2();
            this.inputControl23 = new WELNORA.Controls.InputControl2();
            this.inputControl22 = new WELNORA.Controls.InputControl2();
            this.inputControl21 = new WELNORA.Controls.InputControl2();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(906, 555);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.inputControl214);
            this.groupBox1.Controls.Add(this.inputControl213);
            this.groupBox1.Controls.Add(this.inputControl212);
            this.groupBox1.Controls.Add(this.inputControl211);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.inputControl210);
            this.groupBox1.Controls.Add(this.inputControl29);
            this.groupBox1.Controls.Add(this.inputControl28);
            this.groupBox1.Controls.Add(this.inputControl27);
            this.groupBox1.Controls.Add(this.inputControl26);
            this.groupBox1.Controls.Add(this.inputControl25);
            this.groupBox1.Controls.Add(this.inputControl24);
            this.groupBox1.Controls.Add(this.inputControl23);
            this.groupBox1.Controls.Add(this.inputControl22);
            this.groupBox1.Controls.Add(this.inputControl21);
            this.groupBox1.Location = new System.Drawing.Point(206, 75);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(494, 404);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "输入输出端子配置";
            // 
            // inputControl214
            // 
            this.inputControl214.Checked = false;
            this.inputControl214.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl214.EnableAddr = "0x004B";
            this.inputControl214.EnableBit = 3;
            this.inputControl214.FuncAddr = "0x004F";
            this.inputControl214.FuncType = 0;
            this.inputControl214.Items = new string[] {
        "未定义",
        "报警信号",
        "刹车信号",
        "驱动器状态信号",
        "回原点完成信号",
        "到位信号",
        "PT模式中"};
            this.inputControl214.Location = new System.Drawing.Point(3, 360);
            this.inputControl214.Name = "inputControl214";
            this.inputControl214.Size = new System.Drawing.Size(488, 25);
            this.inputControl214.TabIndex = 14;
            this.inputControl214.Title = "输出端子Y3端子：";
            this.inputControl214.Load += new System.EventHandler(this.inputControl214_Load);
            // 
            // inputControl213
            // 
            this.inputControl213.Checked = false;
            this.inputControl213.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl213.EnableAddr = "0x004B";
            this.inputControl213.EnableBit = 2;
            this.inputControl213.FuncAddr = "0x004E";
            this.inputControl213.FuncType = 0;
            this.inputControl213.Items = new string[] {
        "未定义",
        "报警信号",
        "刹车信号",
        "驱动器状态信号",
        "回原点完成信号",
        "到位信号",
        "PT模式中"};
            this.inputControl213.Location = new System.Drawing.Point(3, 335);
            this.inputControl213.Name = "inputControl213";
            this.inputControl213.Size = new System.Drawing.Size(488, 25);
            this.inputControl213.TabIndex = 13;
            this.inputControl213.Title = "输出端子Y2端子：";
            // 
            // inputControl212
            // 
            this.inputControl212.Checked = false;
            this.inputControl212.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl212.EnableAddr = "0x004B";
            this.inputControl212.EnableBit = 1;
            this.inputControl212.FuncAddr = "0x004D";
            this.inputControl212.FuncType = 0;
            this.inputControl212.Items = new string[] {
        "未定义",
        "报警信号",
        "刹车信号",
        "驱动器状态信号",
        "回原点完成信号",
        "到位信号",
        "PT模式中"};
            this.inputControl212.Location = new System.Drawing.Point(3, 310);
            this.inputControl212.Name = "inputControl212";
            this.inputControl212.Size = new System.Drawing.Size(488, 25);
            this.inputControl212.TabIndex = 12;
            this.inputControl212.Title = "输出端子Y1端子：";
            // 
            // inputControl211
            // 
            this.inputControl211.Checked = false;
            this.inputControl211.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl211.EnableAddr = "0x004B";
            this.inputControl211.EnableBit = 0;
            this.inputControl211.FuncAddr = "0x004C";
            this.inputControl211.FuncType = 0;
            this.inputControl211.Items = new string[] {
        "未定义",
        "报警信号",
        "刹车信号",
        "驱动器状态信号",
        "回原点完成信号",
        "到位信号",
        "PT模式中"};
            this.inputControl211.Location = new System.Drawing.Point(3, 285);
            this.inputControl211.Name = "inputControl211";
            this.inputControl211.Size = new System.Drawing.Size(488, 25);
            this.inputControl211.TabIndex = 11;
            this.inputControl211.Title = "输出端子Y0端子：";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 267);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(488, 18);
            this.panel1.TabIndex = 10;
            // 
            // inputControl210
            // 
            this.inputControl210.Checked = false;
            this.inputControl210.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl210.EnableAddr = "0x0040";
            this.inputControl210.EnableBit = 9;
            this.inputControl210.FuncAddr = "0x004A";
            this.inputControl210.FuncType = 0;
            this.inputControl210.Items = new string[] {
        "未定义",
        "原点信号",
        "正限位信号",
        "反限位信号",
        "电机MF信号",
        "报警清除信号",
        "PV使能信号",
        "PV方向信号",
        "停止信号",
        "急停信号",
        "位置模式运动",
        "速度模式运动",
        "JOG+点位运动",
        "JOG-点位运动",
        "14：回原点使能信号",
        "15：PT使能信号",
        "16：PIN0",
        "17：PIN1",
        "18：PIN2",
        "19：PIN3",
        "20：PIN4"};
            this.inputControl210.Location = new System.Drawing.Point(3, 242);
            this.inputControl210.Name = "inputControl210";
            this.inputControl210.Size = new System.Drawing.Size(488, 25);
            this.inputControl210.TabIndex = 9;
            this.inputControl210.Title = "输入端子X7端子：";
            // 
            // inputControl29
            // 
            this.inputControl29.Checked = false;
            this.inputControl29.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl29.EnableAddr = "0x0040";
            this.inputControl29.EnableBit = 8;
            this.inputControl29.FuncAddr = "0x0049";
            this.inputControl29.FuncType = 0;
            this.inputControl29.Items = new string[] {
        "未定义",
        "原点信号",
        "正限位信号",
        "反限位信号",
        "电机MF信号",
        "报警清除信号",
        "PV使能信号",
        "PV方向信号",
        "停止信号",
        "急停信号",
        "位置模式运动",
        "速度模式运动",
        "JOG+点位运动",
        "JOG-点位运动",
        "14：回原点使能信号",
        "15：PT使能信号",
        "16：PIN0",
        "17：PIN1",
        "18：PIN2",
        "19：PIN3",
        "20：PIN4"};
            this.inputControl29.Location = new System.Drawing.Point(3, 217);
            this.inputControl29.Name = "inputControl29";
            this.inputControl29.Size = new System.Drawing.Size(488, 25);
            this.inputControl29.TabIndex = 8;
            this.inputControl29.Title = "输入端子X6端子：";
            // 
            // inputControl28
            // 
            this.inputControl28.Checked = false;
            this.inputControl28.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl28.EnableAddr = "0x0040";
            this.inputControl28.EnableBit = 7;
            this.inputControl28.FuncAddr = "0x0048";
            this.inputControl28.FuncType = 0;
            this.inputControl28.Items = new string[] {
        "未定义",
        "原点信号",
        "正限位信号",
        "反限位信号",
        "电机MF信号",
        "报警清除信号",
        "PV使能信号",
        "PV方向信号",
        "停止信号",
        "急停信号",
        "位置模式运动",
        "速度模式运动",
        "JOG+点位运动",
        "JOG-点位运动",
        "14：回原点使能信号",
        "15：PT使能信号",
        "16：PIN0",
        "17：PIN1",
        "18：PIN2",
        "19：PIN3",
        "20：PIN4"};
            this.inputControl28.Location = new System.Drawing.Point(3, 192);
            this.inputControl28.Name = "inputControl28";
            this.inputControl28.Size = new System.Drawing.Size(488, 25);
            this.inputControl28.TabIndex = 7;
            this.inputControl28.Title = "输入端子X5端子：";
            // 
            // inputControl27
            // 
            this.inputControl27.Checked = false;
            this.inputControl27.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl27.EnableAddr = "0x0040";
            this.inputControl27.EnableBit = 6;
            this.inputControl27.FuncAddr = "0x0047";
            this.inputControl27.FuncType = 0;
            this.inputControl27.Items = new string[] {
        "未定义",
        "原点信号",
        "正限位信号",
        "反限位信号",
        "电机MF信号",
        "报警清除信号",
        "PV使能信号",
        "PV方向信号",
        "停止信号",
        "急停信号",
        "位置模式运动",
        "速度模式运动",
        "JOG+点位运动",
        "JOG-点位运动",
        "14：回原点使能信号",
        "15：PT使能信号",
        "16：PIN0",
        "17：PIN1",
        "18：PIN2",
        "19：PIN3",
        "20：PIN4"};
            this.inputControl27.Location = new System.Drawing.Point(3, 167);
            this.inputControl27.Name = "inputControl27";
            this.inputControl27.Size = new System.Drawing.Size(488, 25);
            this.inputControl27.TabIndex = 6;
            this.inputControl27.Title = "输入端子X4端子：";
            // 
            // inputControl26
            // 
            this.inputControl26.Checked = false;
            this.inputControl26.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl26.EnableAddr = "0x0040";
            this.inputControl26.EnableBit = 5;
            this.inputControl26.FuncAddr = "0x0046";
            this.inputControl26.FuncType = 0;
            this.inputControl26.Items = new string[] {
        "未定义",
        "原点信号",
        "正限位信号",
        "反限位信号",
        "电机MF信号",
        "报警清除信号",
        "PV使能信号",
        "PV方向信号",
        "停止信号",
        "急停信号",
        "位置模式运动",
        "速度模式运动",
        "JOG+点位运动",
        "JOG-点位运动",
        "14：回原点使能信号",
        "15：PT使能信号",
        "16：PIN0",
        "17：PIN1",
        "18：PIN2",
        "19：PIN3",
        "20：PIN4"};
            this.inputControl26.Location = new System.Drawing.Point(3, 142);
            this.inputControl26.Name = "inputControl26";
            this.inputControl26.Size = new System.Drawing.Size(488, 25);
            this.inputControl26.TabIndex = 5;
            this.inputControl26.Title = "输入端子X3端子：";
            // 
            // inputControl25
            // 
            this.inputControl25.Checked = false;
            this.inputControl25.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl25.EnableAddr = "0x0040";
            this.inputControl25.EnableBit = 4;
            this.inputControl25.FuncAddr = "0x0045";
            this.inputControl25.FuncType = 0;
            this.inputControl25.Items = new string[] {
        "未定义",
        "原点信号",
        "正限位信号",
        "反限位信号",
        "电机MF信号",
        "报警清除信号",
        "PV使能信号",
        "PV方向信号",
        "停止信号",
        "急停信号",
        "位置模式运动",
        "速度模式运动",
        "JOG+点位运动",
        "JOG-点位运动",
        "14：回原点使能信号",
        "15：PT使能信号",
        "16：PIN0",
        "17：PIN1",
        "18：PIN2",
        "19：PIN3",
        "20：PIN4"};
            this.inputControl25.Location = new System.Drawing.Point(3, 117);
            this.inputControl25.Name = "inputControl25";
            this.inputControl25.Size = new System.Drawing.Size(488, 25);
            this.inputControl25.TabIndex = 4;
            this.inputControl25.Title = "输入端子X2端子：";
            // 
            // inputControl24
            // 
            this.inputControl24.Checked = false;
            this.inputControl24.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl24.EnableAddr = "0x0040";
            this.inputControl24.EnableBit = 3;
            this.inputControl24.FuncAddr = "0x0044";
            this.inputControl24.FuncType = 0;
            this.inputControl24.Items = new string[] {
        "未定义",
        "原点信号",
        "正限位信号",
        "反限位信号",
        "电机MF信号",
        "报警清除信号",
        "PV使能信号",
        "PV方向信号",
        "停止信号",
        "急停信号",
        "位置模式运动",
        "速度模式运动",
        "JOG+点位运动",
        "JOG-点位运动",
        "14：回原点使能信号",
        "15：PT使能信号",
        "16：PIN0",
        "17：PIN1",
        "18：PIN2",
        "19：PIN3",
        "20：PIN4"};
            this.inputControl24.Location = new System.Drawing.Point(3, 92);
            this.inputControl24.Name = "inputControl24";
            this.inputControl24.Size = new System.Drawing.Size(488, 25);
            this.inputControl24.TabIndex = 3;
            this.inputControl24.Title = "输入端子X1端子：";
            // 
            // inputControl23
            // 
            this.inputControl23.Checked = false;
            this.inputControl23.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl23.EnableAddr = "0x0040";
            this.inputControl23.EnableBit = 2;
            this.inputControl23.FuncAddr = "0x0043";
            this.inputControl23.FuncType = 0;
            this.inputControl23.Items = new string[] {
        "未定义",
        "原点信号",
        "正限位信号",
        "反限位信号",
        "电机MF信号",
        "报警清除信号",
        "PV使能信号",
        "PV方向信号",
        "停止信号",
        "急停信号",
        "位置模式运动",
        "速度模式运动",
        "JOG+点位运动",
        "JOG-点位运动",
        "14：回原点使能信号",
        "15：PT使能信号",
        "16：PIN0",
        "17：PIN1",
        "18：PIN2",
        "19：PIN3",
        "20：PIN4"};
            this.inputControl23.Location = new System.Drawing.Point(3, 67);
            this.inputControl23.Name = "inputControl23";
            this.inputControl23.Size = new System.Drawing.Size(488, 25);
            this.inputControl23.TabIndex = 2;
            this.inputControl23.Title = "输入端子X0端子：";
            // 
            // inputControl22
            // 
            this.inputControl22.Checked = false;
            this.inputControl22.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl22.EnableAddr = "0x0040";
            this.inputControl22.EnableBit = 1;
            this.inputControl22.FuncAddr = "0x0042";
            this.inputControl22.FuncType = 0;
            this.inputControl22.Items = new string[] {
        "未定义",
        "原点信号",
        "正限位信号",
        "反限位信号",
        "电机MF信号",
        "报警清除信号",
        "PV使能信号",
        "PV方向信号",
        "停止信号",
        "急停信号",
        "位置模式运动",
        "速度模式运动",
        "JOG+点位运动",
        "JOG-点位运动",
        "14：回原点使能信号",
        "15：PT使能信号",
        "16：PIN0",
        "17：PIN1",
        "18：PIN2",
        "19：PIN3",
        "20：PIN4"};
            this.inputControl22.Location = new System.Drawing.Point(3, 42);
            this.inputControl22.Name = "inputControl22";
            this.inputControl22.Size = new System.Drawing.Size(488, 25);
            this.inputControl22.TabIndex = 1;
            this.inputControl22.Title = "输入端子DR功能：";
            // 
            // inputControl21
            // 
            this.inputControl21.Checked = false;
            this.inputControl21.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl21.EnableAddr = "0x0040";
            this.inputControl21.EnableBit = 0;
            this.inputControl21.FuncAddr = "0x0041";
            this.inputControl21.FuncType = 0;
            this.inputControl21.Items = new string[] {
        "未定义",
        "原点信号",
        "正限位信号",
        "反限位信号",
        "电机MF信号",
        "报警清除信号",
        "PV使能信号",
        "PV方向信号",
        "停止信号",
        "急停信号",
        "位置模式运动",
        "速度模式运动",
        "JOG+点位运动",
        "JOG-点位运动",
        "14：回原点使能信号",
        "15：PT使能信号",
        "16：PIN0",
        "17：PIN1",
        "18：PIN2",
        "19：PIN3",
        "20：PIN4"};
            this.inputControl21.Location = new System.Drawing.Point(3, 17);
            this.inputControl21.Name = "inputControl21";
            this.inputControl21.Size = new System.Drawing.Size(488, 25);
            this.inputControl21.TabIndex = 0;
            this.inputControl21.Title = "输入端子PU功能：";
            // 
            // IOConfigModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "IOConfigModule";
            this.Size = new System.Drawing.Size(906, 555);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private WELNORA.Controls.InputControl2 inputControl21;
        private WELNORA.Controls.InputControl2 inputControl24;
        private WELNORA.Controls.InputControl2 inputControl23;
        private WELNORA.Controls.InputControl2 inputControl22;
        private WELNORA.Controls.InputControl2 inputControl214;
        private WELNORA.Controls.InputControl2 inputControl213;
        private WELNORA.Controls.InputControl2 inputControl212;
        private WELNORA.Controls.InputControl2 inputControl211;
        private System.Windows.Forms.Panel panel1;
        private WELNORA.Controls.InputControl2 inputControl210;
        private WELNORA.Controls.InputControl2 inputControl29;
        private WELNORA.Controls.InputControl2 inputControl28;
        private WELNORA.Controls.InputControl2 inputControl27;
        private WELNORA.Controls.InputControl2 inputControl26;
        private WELNORA.Controls.InputControl2 inputControl25;
    }
}
