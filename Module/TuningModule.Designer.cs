using WELNORA.Controls;
namespace WELNORA.Module
{
    partial class TuningModule
    {
        #region [=====已生成的代码=====]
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
            WELNORA.Controls.Bit bit15 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit14 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit5 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit4 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit3 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit2 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit1 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit6 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit7 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit8 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit9 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit19 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit18 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit17 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit16 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit10 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit11 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit12 = new WELNORA.Controls.Bit();
            WELNORA.Controls.Bit bit13 = new WELNORA.Controls.Bit();
            this.inputControl1 = new WELNORA.Controls.InputControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.inputControl15 = new WELNORA.Controls.InputControl();
            this.inputControl14 = new WELNORA.Controls.InputControl();
            this.inputControl5 = new WELNORA.Controls.InputControl();
            this.inputControl4 = new WELNORA.Controls.InputControl();
            this.inputControl3 = new WELNORA.Controls.InputControl();
            this.inputControl2 = new WELNORA.Controls.InputControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.inputControl6 = new WELNORA.Controls.InputControl();
            this.inputControl7 = new WELNORA.Controls.InputControl();
            this.inputControl8 = new WELNORA.Controls.InputControl();
            this.inputControl9 = new WELNORA.Controls.InputControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.inputControl19 = new WELNORA.Controls.InputControl();
            this.inputControl18 = new WELNORA.Controls.InputControl();
            this.inputControl17 = new WELNORA.Controls.InputControl();
            this.inputControl16 = new WELNORA.Controls.InputControl();
            this.inputControl10 = new WELNORA.Controls.InputControl();
            this.inputControl11 = new WELNORA.Controls.InputControl();
            this.inputControl12 = new WELNORA.Controls.InputControl();
            this.inputControl13 = new WELNORA.Controls.InputControl();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // inputControl1
            // 
            this.inputControl1.Address = "0x001B";
            this.inputControl1.Default = "256";
            this.inputControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputControl1.Items = null;
            this.inputControl1.Location = new System.Drawing.Point(3, 17);
            this.inputControl1.Name = "inputControl1";
            this.inputControl1.Range = "0-1024";
            this.inputControl1.Size = new System.Drawing.Size(305, 27);
            this.inputControl1.TabIndex = 0;
            this.inputControl1.Title = "输入脉冲平滑滤波";
            bit1.Length = 16;
            bit1.Real = 0;
            bit1.Show = 0;
            bit1.Start = 0;
            this.inputControl1.Value = bit1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.inputControl15);
            this.groupBox2.Controls.Add(this.inputControl14);
            this.groupBox2.Controls.Add(this.inputControl5);
            this.groupBox2.Controls.Add(this.inputControl4);
            this.groupBox2.Controls.Add(this.inputControl3);
            this.groupBox2.Controls.Add(this.inputControl2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 47);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(311, 173);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "电流环参数";
            // 
            // inputControl15
            // 
            this.inputControl15.Address = "0x0030";
            this.inputControl15.Default = "256";
            this.inputControl15.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl15.Items = null;
            this.inputControl15.Location = new System.Drawing.Point(3, 132);
            this.inputControl15.Name = "inputControl15";
            this.inputControl15.Range = "0-65535";
            this.inputControl15.Size = new System.Drawing.Size(305, 23);
            this.inputControl15.TabIndex = 6;
            this.inputControl15.Title = "电流环Kc";
            bit15.Length = 16;
            bit15.Real = 0;
            bit15.Show = 0;
            bit15.Start = 0;
            this.inputControl15.Value = bit15;
            // 
            // inputControl14
            // 
            this.inputControl14.Address = "0x002F";
            this.inputControl14.Default = "200";
            this.inputControl14.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl14.Items = null;
            this.inputControl14.Location = new System.Drawing.Point(3, 109);
            this.inputControl14.Name = "inputControl14";
            this.inputControl14.Range = "0-65535";
            this.inputControl14.Size = new System.Drawing.Size(305, 23);
            this.inputControl14.TabIndex = 5;
            this.inputControl14.Title = "电流环Ki";
            bit14.Length = 16;
            bit14.Real = 0;
            bit14.Show = 0;
            bit14.Start = 0;
            this.inputControl14.Value = bit14;
            // 
            // inputControl5
            // 
            this.inputControl5.Address = "0x002E";
            this.inputControl5.Default = "1200";
            this.inputControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl5.Items = null;
            this.inputControl5.Location = new System.Drawing.Point(3, 86);
            this.inputControl5.Name = "inputControl5";
            this.inputControl5.Range = "0-65535";
            this.inputControl5.Size = new System.Drawing.Size(305, 23);
            this.inputControl5.TabIndex = 4;
            this.inputControl5.Title = "电流环Kp";
            bit5.Length = 16;
            bit5.Real = 0;
            bit5.Show = 0;
            bit5.Start = 0;
            this.inputControl5.Value = bit5;
            // 
            // inputControl4
            // 
            this.inputControl4.Address = "0x002D";
            this.inputControl4.Default = "1536";
            this.inputControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl4.Items = null;
            this.inputControl4.Location = new System.Drawing.Point(3, 63);
            this.inputControl4.Name = "inputControl4";
            this.inputControl4.Range = "1024-4096";
            this.inputControl4.Size = new System.Drawing.Size(305, 23);
            this.inputControl4.TabIndex = 3;
            this.inputControl4.Title = "电流环KpScale";
            bit4.Length = 16;
            bit4.Real = 0;
            bit4.Show = 0;
            bit4.Start = 0;
            this.inputControl4.Value = bit4;
            // 
            // inputControl3
            // 
            this.inputControl3.Address = "0x0021";
            this.inputControl3.Default = "15";
            this.inputControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl3.Items = null;
            this.inputControl3.Location = new System.Drawing.Point(3, 40);
            this.inputControl3.Name = "inputControl3";
            this.inputControl3.Range = "1-50";
            this.inputControl3.Size = new System.Drawing.Size(305, 23);
            this.inputControl3.TabIndex = 2;
            this.inputControl3.Title = "电流速度节点2";
            bit3.Length = 16;
            bit3.Real = 0;
            bit3.Show = 0;
            bit3.Start = 0;
            this.inputControl3.Value = bit3;
            // 
            // inputControl2
            // 
            this.inputControl2.Address = "0x0020";
            this.inputControl2.Default = "5";
            this.inputControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl2.Items = null;
            this.inputControl2.Location = new System.Drawing.Point(3, 17);
            this.inputControl2.Name = "inputControl2";
            this.inputControl2.Range = "0-50";
            this.inputControl2.Size = new System.Drawing.Size(305, 23);
            this.inputControl2.TabIndex = 1;
            this.inputControl2.Title = "电流速度节点1";
            bit2.Length = 16;
            bit2.Real = 0;
            bit2.Show = 0;
            bit2.Start = 0;
            this.inputControl2.Value = bit2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.inputControl1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(311, 47);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "脉冲平滑滤波设置";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.inputControl6);
            this.groupBox3.Controls.Add(this.inputControl7);
            this.groupBox3.Controls.Add(this.inputControl8);
            this.groupBox3.Controls.Add(this.inputControl9);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 220);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(311, 116);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "算法1整定参数";
            // 
            // inputControl6
            // 
            this.inputControl6.Address = "0x0036";
            this.inputControl6.Default = "0";
            this.inputControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl6.Items = null;
            this.inputControl6.Location = new System.Drawing.Point(3, 86);
            this.inputControl6.Name = "inputControl6";
            this.inputControl6.Range = "0-65535";
            this.inputControl6.Size = new System.Drawing.Size(305, 23);
            this.inputControl6.TabIndex = 4;
            this.inputControl6.Title = "算法1位置Ki";
            bit6.Length = 16;
            bit6.Real = 0;
            bit6.Show = 0;
            bit6.Start = 0;
            this.inputControl6.Value = bit6;
            // 
            // inputControl7
            // 
            this.inputControl7.Address = "0x0035";
            this.inputControl7.Default = "0";
            this.inputControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl7.Items = null;
            this.inputControl7.Location = new System.Drawing.Point(3, 63);
            this.inputControl7.Name = "inputControl7";
            this.inputControl7.Range = "0-65535";
            this.inputControl7.Size = new System.Drawing.Size(305, 23);
            this.inputControl7.TabIndex = 3;
            this.inputControl7.Title = "算法1速度前馈Kvff";
            bit7.Length = 16;
            bit7.Real = 0;
            bit7.Show = 0;
            bit7.Start = 0;
            this.inputControl7.Value = bit7;
            // 
            // inputControl8
            // 
            this.inputControl8.Address = "0x0034";
            this.inputControl8.Default = "0";
            this.inputControl8.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl8.Items = null;
            this.inputControl8.Location = new System.Drawing.Point(3, 40);
            this.inputControl8.Name = "inputControl8";
            this.inputControl8.Range = "0-65535";
            this.inputControl8.Size = new System.Drawing.Size(305, 23);
            this.inputControl8.TabIndex = 2;
            this.inputControl8.Title = "算法1速度反馈Kv";
            bit8.Length = 16;
            bit8.Real = 0;
            bit8.Show = 0;
            bit8.Start = 0;
            this.inputControl8.Value = bit8;
            // 
            // inputControl9
            // 
            this.inputControl9.Address = "0x0033";
            this.inputControl9.Default = "819";
            this.inputControl9.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl9.Items = null;
            this.inputControl9.Location = new System.Drawing.Point(3, 17);
            this.inputControl9.Name = "inputControl9";
            this.inputControl9.Range = "0-65535";
            this.inputControl9.Size = new System.Drawing.Size(305, 23);
            this.inputControl9.TabIndex = 1;
            this.inputControl9.Title = "算法1位置Kp";
            bit9.Length = 16;
            bit9.Real = 0;
            bit9.Show = 0;
            bit9.Start = 0;
            this.inputControl9.Value = bit9;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.inputControl19);
            this.groupBox4.Controls.Add(this.inputControl18);
            this.groupBox4.Controls.Add(this.inputControl17);
            this.groupBox4.Controls.Add(this.inputControl16);
            this.groupBox4.Controls.Add(this.inputControl10);
            this.groupBox4.Controls.Add(this.inputControl11);
            this.groupBox4.Controls.Add(this.inputControl12);
            this.groupBox4.Controls.Add(this.inputControl13);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(0, 336);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(311, 210);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "算法2整定参数";
            // 
            // inputControl19
            // 
            this.inputControl19.Address = "0x003F";
            this.inputControl19.Default = "512";
            this.inputControl19.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl19.Items = null;
            this.inputControl19.Location = new System.Drawing.Point(3, 178);
            this.inputControl19.Name = "inputControl19";
            this.inputControl19.Range = "0-65535";
            this.inputControl19.Size = new System.Drawing.Size(305, 23);
            this.inputControl19.TabIndex = 8;
            this.inputControl19.Title = "重力补偿";
            bit19.Length = 16;
            bit19.Real = 0;
            bit19.Show = 0;
            bit19.Start = 0;
            this.inputControl19.Value = bit19;
            // 
            // inputControl18
            // 
            this.inputControl18.Address = "0x003E";
            this.inputControl18.Default = "0";
            this.inputControl18.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl18.Items = null;
            this.inputControl18.Location = new System.Drawing.Point(3, 155);
            this.inputControl18.Name = "inputControl18";
            this.inputControl18.Range = "0-65535";
            this.inputControl18.Size = new System.Drawing.Size(305, 23);
            this.inputControl18.TabIndex = 7;
            this.inputControl18.Title = "加速度前馈Kaff";
            bit18.Length = 16;
            bit18.Real = 0;
            bit18.Show = 0;
            bit18.Start = 0;
            this.inputControl18.Value = bit18;
            // 
            // inputControl17
            // 
            this.inputControl17.Address = "0x003D";
            this.inputControl17.Default = "2408";
            this.inputControl17.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl17.Items = null;
            this.inputControl17.Location = new System.Drawing.Point(3, 132);
            this.inputControl17.Name = "inputControl17";
            this.inputControl17.Range = "0-65535";
            this.inputControl17.Size = new System.Drawing.Size(305, 23);
            this.inputControl17.TabIndex = 6;
            this.inputControl17.Title = "速度前馈Kvff";
            bit17.Length = 16;
            bit17.Real = 0;
            bit17.Show = 0;
            bit17.Start = 0;
            this.inputControl17.Value = bit17;
            // 
            // inputControl16
            // 
            this.inputControl16.Address = "0x003C";
            this.inputControl16.Default = "0";
            this.inputControl16.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl16.Items = null;
            this.inputControl16.Location = new System.Drawing.Point(3, 109);
            this.inputControl16.Name = "inputControl16";
            this.inputControl16.Range = "0-65535";
            this.inputControl16.Size = new System.Drawing.Size(305, 23);
            this.inputControl16.TabIndex = 5;
            this.inputControl16.Title = "速度反馈Kv2";
            bit16.Length = 16;
            bit16.Real = 0;
            bit16.Show = 0;
            bit16.Start = 0;
            this.inputControl16.Value = bit16;
            // 
            // inputControl10
            // 
            this.inputControl10.Address = "0x003B";
            this.inputControl10.Default = "2408";
            this.inputControl10.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl10.Items = null;
            this.inputControl10.Location = new System.Drawing.Point(3, 86);
            this.inputControl10.Name = "inputControl10";
            this.inputControl10.Range = "0-65535";
            this.inputControl10.Size = new System.Drawing.Size(305, 23);
            this.inputControl10.TabIndex = 4;
            this.inputControl10.Title = "速度反馈Kv1";
            bit10.Length = 16;
            bit10.Real = 0;
            bit10.Show = 0;
            bit10.Start = 0;
            this.inputControl10.Value = bit10;
            // 
            // inputControl11
            // 
            this.inputControl11.Address = "0x003A";
            this.inputControl11.Default = "256";
            this.inputControl11.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl11.Items = null;
            this.inputControl11.Location = new System.Drawing.Point(3, 63);
            this.inputControl11.Name = "inputControl11";
            this.inputControl11.Range = "0-65535";
            this.inputControl11.Size = new System.Drawing.Size(305, 23);
            this.inputControl11.TabIndex = 3;
            this.inputControl11.Title = "算法2位置Kc";
            bit11.Length = 16;
            bit11.Real = 0;
            bit11.Show = 0;
            bit11.Start = 0;
            this.inputControl11.Value = bit11;
            // 
            // inputControl12
            // 
            this.inputControl12.Address = "0x0039";
            this.inputControl12.Default = "1000";
            this.inputControl12.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl12.Items = null;
            this.inputControl12.Location = new System.Drawing.Point(3, 40);
            this.inputControl12.Name = "inputControl12";
            this.inputControl12.Range = "0-65535";
            this.inputControl12.Size = new System.Drawing.Size(305, 23);
            this.inputControl12.TabIndex = 2;
            this.inputControl12.Title = "算法2位置Ki";
            bit12.Length = 16;
            bit12.Real = 0;
            bit12.Show = 0;
            bit12.Start = 0;
            this.inputControl12.Value = bit12;
            // 
            // inputControl13
            // 
            this.inputControl13.Address = "0x0038";
            this.inputControl13.Default = "10000";
            this.inputControl13.Dock = System.Windows.Forms.DockStyle.Top;
            this.inputControl13.Items = null;
            this.inputControl13.Location = new System.Drawing.Point(3, 17);
            this.inputControl13.Name = "inputControl13";
            this.inputControl13.Range = "0-65535";
            this.inputControl13.Size = new System.Drawing.Size(305, 23);
            this.inputControl13.TabIndex = 1;
            this.inputControl13.Title = "算法2位置Kp";
            bit13.Length = 16;
            bit13.Real = 0;
            bit13.Show = 0;
            bit13.Start = 0;
            this.inputControl13.Value = bit13;
            // 
            // btnRead
            // 
            this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead.Location = new System.Drawing.Point(116, 579);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(93, 37);
            this.btnRead.TabIndex = 6;
            this.btnRead.Text = "读取参数";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWrite.Location = new System.Drawing.Point(215, 579);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(93, 37);
            this.btnWrite.TabIndex = 7;
            this.btnWrite.Text = "写入参数";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // TuningModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "TuningModule";
            this.Size = new System.Drawing.Size(311, 619);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private InputControl inputControl5;
        private InputControl inputControl4;
        private InputControl inputControl3;
        private InputControl inputControl2;
        private System.Windows.Forms.GroupBox groupBox1;
        private InputControl inputControl1;
        private System.Windows.Forms.GroupBox groupBox3;
        private InputControl inputControl6;
        private InputControl inputControl7;
        private InputControl inputControl8;
        private InputControl inputControl9;
        private System.Windows.Forms.GroupBox groupBox4;
        private InputControl inputControl10;
        private InputControl inputControl11;
        private InputControl inputControl12;
        private InputControl inputControl13;
        private InputControl inputControl15;
        private InputControl inputControl14;
        private InputControl inputControl19;
        private InputControl inputControl18;
        private InputControl inputControl17;
        private InputControl inputControl16;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
    }
}
