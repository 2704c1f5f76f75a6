namespace WELNORA.Forms
{
    partial class FormBase1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBase1));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.txtVersionNo = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtDriverType = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtDriverModel = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtBusVoltage = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtGivenSpeed = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtReportSpeed = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtInputPulse = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtOutputPulse = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtPosition = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.参数管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTool = new System.Windows.Forms.ToolStripMenuItem();
            this.串口工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.中文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExplain = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.panel11 = new System.Windows.Forms.Panel();
            this.serialModule1 = new WELNORA.Module.SerialModule();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.panel888 = new System.Windows.Forms.Panel();
            this.swtichControl6 = new WELNORA.Controls.SwitchControl();
            this.panel777 = new System.Windows.Forms.Panel();
            this.swtichControl5 = new WELNORA.Controls.SwitchControl();
            this.panel666 = new System.Windows.Forms.Panel();
            this.swtichControl4 = new WELNORA.Controls.SwitchControl();
            this.panel555 = new System.Windows.Forms.Panel();
            this.swtichControl3 = new WELNORA.Controls.SwitchControl();
            this.panel444 = new System.Windows.Forms.Panel();
            this.swtichControl2 = new WELNORA.Controls.SwitchControl();
            this.panel333 = new System.Windows.Forms.Panel();
            this.swtichControl1 = new WELNORA.Controls.SwitchControl();
            this.panel222 = new System.Windows.Forms.Panel();
            this.switchControl2 = new WELNORA.Controls.SwitchControl();
            this.panel61 = new System.Windows.Forms.Panel();
            this.btnClearFlashFlag = new System.Windows.Forms.Button();
            this.panel51 = new System.Windows.Forms.Panel();
            this.btnSaveFlashFlag = new System.Windows.Forms.Button();
            this.panel41 = new System.Windows.Forms.Panel();
            this.btnReadEEPROMFlag = new System.Windows.Forms.Button();
            this.panel31 = new System.Windows.Forms.Panel();
            this.btnUpdateFlag = new System.Windows.Forms.Button();
            this.panel21 = new System.Windows.Forms.Panel();
            this.btnUpdateProgram = new System.Windows.Forms.Button();
            this.panel111 = new System.Windows.Forms.Panel();
            this.switchControl1 = new WELNORA.Controls.SwitchControl();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.波形比较ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.panel888.SuspendLayout();
            this.panel777.SuspendLayout();
            this.panel666.SuspendLayout();
            this.panel555.SuspendLayout();
            this.panel444.SuspendLayout();
            this.panel333.SuspendLayout();
            this.panel222.SuspendLayout();
            this.panel61.SuspendLayout();
            this.panel51.SuspendLayout();
            this.panel41.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel111.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtVersionNo,
            this.txtDriverType,
            this.txtDriverModel,
            this.txtBusVoltage,
            this.txtGivenSpeed,
            this.txtReportSpeed,
            this.txtInputPulse,
            this.txtOutputPulse,
            this.txtPosition});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1308, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // txtVersionNo
            // 
            this.txtVersionNo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.txtVersionNo.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.txtVersionNo.Name = "txtVersionNo";
            this.txtVersionNo.Size = new System.Drawing.Size(127, 21);
            this.txtVersionNo.Text = "驱动器版本号：NULL";
            this.txtVersionNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtVersionNo.Visible = false;
            // 
            // txtDriverType
            // 
            this.txtDriverType.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.txtDriverType.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.txtDriverType.Name = "txtDriverType";
            this.txtDriverType.Size = new System.Drawing.Size(115, 21);
            this.txtDriverType.Text = "驱动器类型：NULL";
            this.txtDriverType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDriverType.Visible = false;
            // 
            // txtDriverModel
            // 
            this.txtDriverModel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.txtDriverModel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.txtDriverModel.Name = "txtDriverModel";
            this.txtDriverModel.Size = new System.Drawing.Size(115, 21);
            this.txtDriverModel.Text = "驱动器型号：NULL";
            this.txtDriverModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDriverModel.Visible = false;
            // 
            // txtBusVoltage
            // 
            this.txtBusVoltage.AutoSize = false;
            this.txtBusVoltage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.txtBusVoltage.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.txtBusVoltage.Name = "txtBusVoltage";
            this.txtBusVoltage.Size = new System.Drawing.Size(130, 21);
            this.txtBusVoltage.Text = "母线电压：NULL";
            this.txtBusVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtBusVoltage.Visible = false;
            // 
            // txtGivenSpeed
            // 
            this.txtGivenSpeed.AutoSize = false;
            this.txtGivenSpeed.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.txtGivenSpeed.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.txtGivenSpeed.Name = "txtGivenSpeed";
            this.txtGivenSpeed.Size = new System.Drawing.Size(133, 21);
            this.txtGivenSpeed.Text = "给定转速：NULL";
            this.txtGivenSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtGivenSpeed.Visible = false;
            // 
            // txtReportSpeed
            // 
            this.txtReportSpeed.AutoSize = false;
            this.txtReportSpeed.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.txtReportSpeed.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.txtReportSpeed.Name = "txtReportSpeed";
            this.txtReportSpeed.Size = new System.Drawing.Size(148, 21);
            this.txtReportSpeed.Text = "反馈转速：NULL";
            this.txtReportSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtReportSpeed.Visible = false;
            // 
            // txtInputPulse
            // 
            this.txtInputPulse.AutoSize = false;
            this.txtInputPulse.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.txtInputPulse.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.txtInputPulse.Name = "txtInputPulse";
            this.txtInputPulse.Size = new System.Drawing.Size(140, 21);
            this.txtInputPulse.Text = "给定脉冲：NULL";
            this.txtInputPulse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtInputPulse.Visible = false;
            // 
            // txtOutputPulse
            // 
            this.txtOutputPulse.AutoSize = false;
            this.txtOutputPulse.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.txtOutputPulse.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.txtOutputPulse.Name = "txtOutputPulse";
            this.txtOutputPulse.Size = new System.Drawing.Size(140, 21);
            this.txtOutputPulse.Text = "反馈脉冲：NULL";
            this.txtOutputPulse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtOutputPulse.Visible = false;
            // 
            // txtPosition
            // 
            this.txtPosition.AutoSize = false;
            this.txtPosition.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.txtPosition.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.txtPosition.Name = "txtPosition";
            this.txtPosition.Size = new System.Drawing.Size(134, 21);
            this.txtPosition.Text = "位置误差：NULL";
            this.txtPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPosition.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiEdit,
            this.tsmiView,
            this.tsmiTool,
            this.toolStripMenuItem1,
            this.tsmiHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1308, 25);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.tsmiSave,
            this.tsmiSaveAs,
            this.tsmiExit});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Size = new System.Drawing.Size(44, 21);
            this.tsmiFile.Text = "文件";
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Size = new System.Drawing.Size(112, 22);
            this.tsmiOpen.Text = "打开";
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // tsmiSave
            // 
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.Size = new System.Drawing.Size(112, 22);
            this.tsmiSave.Text = "保存";
            this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
            // 
            // tsmiSaveAs
            // 
            this.tsmiSaveAs.Name = "tsmiSaveAs";
            this.tsmiSaveAs.Size = new System.Drawing.Size(112, 22);
            this.tsmiSaveAs.Text = "另存为";
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(112, 22);
            this.tsmiExit.Text = "退出";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.参数管理ToolStripMenuItem});
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Size = new System.Drawing.Size(44, 21);
            this.tsmiEdit.Text = "编辑";
            // 
            // 参数管理ToolStripMenuItem
            // 
            this.参数管理ToolStripMenuItem.Name = "参数管理ToolStripMenuItem";
            this.参数管理ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.参数管理ToolStripMenuItem.Text = "参数管理";
            this.参数管理ToolStripMenuItem.Visible = false;
            this.参数管理ToolStripMenuItem.Click += new System.EventHandler(this.参数管理ToolStripMenuItem_Click);
            // 
            // tsmiView
            // 
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(44, 21);
            this.tsmiView.Text = "视图";
            // 
            // tsmiTool
            // 
            this.tsmiTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.串口工具ToolStripMenuItem,
            this.波形比较ToolStripMenuItem});
            this.tsmiTool.Name = "tsmiTool";
            this.tsmiTool.Size = new System.Drawing.Size(44, 21);
            this.tsmiTool.Text = "工具";
            // 
            // 串口工具ToolStripMenuItem
            // 
            this.串口工具ToolStripMenuItem.Name = "串口工具ToolStripMenuItem";
            this.串口工具ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.串口工具ToolStripMenuItem.Text = "串口工具";
            this.串口工具ToolStripMenuItem.Click += new System.EventHandler(this.串口工具ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.中文ToolStripMenuItem,
            this.englishToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(109, 21);
            this.toolStripMenuItem1.Text = "Language(语言)";
            // 
            // 中文ToolStripMenuItem
            // 
            this.中文ToolStripMenuItem.Name = "中文ToolStripMenuItem";
            this.中文ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.中文ToolStripMenuItem.Text = "中文";
            this.中文ToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.englishToolStripMenuItem_CheckStateChanged);
            this.中文ToolStripMenuItem.Click += new System.EventHandler(this.中文ToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.englishToolStripMenuItem_CheckStateChanged);
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.中文ToolStripMenuItem_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExplain,
            this.tsmiAbout});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(44, 21);
            this.tsmiHelp.Text = "帮助";
            // 
            // tsmiExplain
            // 
            this.tsmiExplain.Name = "tsmiExplain";
            this.tsmiExplain.Size = new System.Drawing.Size(124, 22);
            this.tsmiExplain.Text = "操作说明";
            this.tsmiExplain.Click += new System.EventHandler(this.tsmiExplain_Click);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Size = new System.Drawing.Size(124, 22);
            this.tsmiAbout.Text = "关于";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.serialModule1);
            this.panel11.Controls.Add(this.tableLayoutPanel21);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(5, 5);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1298, 64);
            this.panel11.TabIndex = 6;
            // 
            // serialModule1
            // 
            this.serialModule1.Dock = System.Windows.Forms.DockStyle.Left;
            this.serialModule1.Location = new System.Drawing.Point(0, 0);
            this.serialModule1.Name = "serialModule1";
            this.serialModule1.Size = new System.Drawing.Size(325, 64);
            this.serialModule1.State = 1;
            this.serialModule1.TabIndex = 0;
            this.serialModule1.Type = WELNORA.Models.LayoutType.Horizontal;
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.ColumnCount = 13;
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel21.Controls.Add(this.panel888, 9, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel777, 8, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel666, 7, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel555, 6, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel444, 5, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel333, 4, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel222, 3, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel61, 12, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel51, 11, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel41, 10, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel31, 1, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel21, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.panel111, 2, 0);
            this.tableLayoutPanel21.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel21.Location = new System.Drawing.Point(77, 0);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel21.RowCount = 1;
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel21.Size = new System.Drawing.Size(1221, 64);
            this.tableLayoutPanel21.TabIndex = 7;
            // 
            // panel888
            // 
            this.panel888.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel888.Controls.Add(this.swtichControl6);
            this.panel888.Location = new System.Drawing.Point(869, 8);
            this.panel888.Margin = new System.Windows.Forms.Padding(0);
            this.panel888.Name = "panel888";
            this.panel888.Padding = new System.Windows.Forms.Padding(1);
            this.panel888.Size = new System.Drawing.Size(83, 47);
            this.panel888.TabIndex = 30;
            // 
            // swtichControl6
            // 
            this.swtichControl6.Address = "0x000A";
            this.swtichControl6.BackColor = System.Drawing.Color.Gray;
            this.swtichControl6.BitIndex = 7;
            this.swtichControl6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.swtichControl6.Content = "刹车控制\\到位控制";
            this.swtichControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.swtichControl6.Enabled = false;
            this.swtichControl6.Length = 1;
            this.swtichControl6.Location = new System.Drawing.Point(1, 1);
            this.swtichControl6.Margin = new System.Windows.Forms.Padding(2);
            this.swtichControl6.MaximumSize = new System.Drawing.Size(500, 47);
            this.swtichControl6.Name = "swtichControl6";
            this.swtichControl6.Orientation = WELNORA.Controls.Orientation.Horizontal;
            this.swtichControl6.Size = new System.Drawing.Size(81, 45);
            this.swtichControl6.State = false;
            this.swtichControl6.TabIndex = 19;
            this.swtichControl6.Title = "PEND功能";
            // 
            // panel777
            // 
            this.panel777.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel777.Controls.Add(this.swtichControl5);
            this.panel777.Location = new System.Drawing.Point(781, 8);
            this.panel777.Margin = new System.Windows.Forms.Padding(0);
            this.panel777.Name = "panel777";
            this.panel777.Padding = new System.Windows.Forms.Padding(1);
            this.panel777.Size = new System.Drawing.Size(88, 47);
            this.panel777.TabIndex = 28;
            // 
            // swtichControl5
            // 
            this.swtichControl5.Address = "0x000A";
            this.swtichControl5.BackColor = System.Drawing.Color.Gray;
            this.swtichControl5.BitIndex = 6;
            this.swtichControl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.swtichControl5.Content = "光耦断开\\光耦导通";
            this.swtichControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.swtichControl5.Enabled = false;
            this.swtichControl5.Length = 1;
            this.swtichControl5.Location = new System.Drawing.Point(1, 1);
            this.swtichControl5.Margin = new System.Windows.Forms.Padding(2);
            this.swtichControl5.MaximumSize = new System.Drawing.Size(500, 47);
            this.swtichControl5.Name = "swtichControl5";
            this.swtichControl5.Orientation = WELNORA.Controls.Orientation.Horizontal;
            this.swtichControl5.Size = new System.Drawing.Size(86, 45);
            this.swtichControl5.State = false;
            this.swtichControl5.TabIndex = 18;
            this.swtichControl5.Title = "PEND输出极性";
            // 
            // panel666
            // 
            this.panel666.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel666.Controls.Add(this.swtichControl4);
            this.panel666.Location = new System.Drawing.Point(698, 8);
            this.panel666.Margin = new System.Windows.Forms.Padding(0);
            this.panel666.Name = "panel666";
            this.panel666.Padding = new System.Windows.Forms.Padding(1);
            this.panel666.Size = new System.Drawing.Size(83, 47);
            this.panel666.TabIndex = 26;
            // 
            // swtichControl4
            // 
            this.swtichControl4.Address = "0x000A";
            this.swtichControl4.BackColor = System.Drawing.Color.Gray;
            this.swtichControl4.BitIndex = 4;
            this.swtichControl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.swtichControl4.Content = "电机释放\\电机锁机";
            this.swtichControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.swtichControl4.Enabled = false;
            this.swtichControl4.Length = 2;
            this.swtichControl4.Location = new System.Drawing.Point(1, 1);
            this.swtichControl4.Margin = new System.Windows.Forms.Padding(2);
            this.swtichControl4.MaximumSize = new System.Drawing.Size(500, 47);
            this.swtichControl4.Name = "swtichControl4";
            this.swtichControl4.Orientation = WELNORA.Controls.Orientation.Horizontal;
            this.swtichControl4.Size = new System.Drawing.Size(81, 45);
            this.swtichControl4.State = false;
            this.swtichControl4.TabIndex = 17;
            this.swtichControl4.Title = "MF功能选择";
            // 
            // panel555
            // 
            this.panel555.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel555.Controls.Add(this.swtichControl3);
            this.panel555.Location = new System.Drawing.Point(615, 8);
            this.panel555.Margin = new System.Windows.Forms.Padding(0);
            this.panel555.Name = "panel555";
            this.panel555.Padding = new System.Windows.Forms.Padding(1);
            this.panel555.Size = new System.Drawing.Size(83, 47);
            this.panel555.TabIndex = 24;
            // 
            // swtichControl3
            // 
            this.swtichControl3.Address = "0x000A";
            this.swtichControl3.BackColor = System.Drawing.Color.Gray;
            this.swtichControl3.BitIndex = 3;
            this.swtichControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.swtichControl3.Content = "光耦断开\\光耦导通";
            this.swtichControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.swtichControl3.Enabled = false;
            this.swtichControl3.Length = 1;
            this.swtichControl3.Location = new System.Drawing.Point(1, 1);
            this.swtichControl3.Margin = new System.Windows.Forms.Padding(2);
            this.swtichControl3.MaximumSize = new System.Drawing.Size(500, 47);
            this.swtichControl3.Name = "swtichControl3";
            this.swtichControl3.Orientation = WELNORA.Controls.Orientation.Horizontal;
            this.swtichControl3.Size = new System.Drawing.Size(81, 45);
            this.swtichControl3.State = false;
            this.swtichControl3.TabIndex = 16;
            this.swtichControl3.Title = "MF输入极性";
            // 
            // panel444
            // 
            this.panel444.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel444.Controls.Add(this.swtichControl2);
            this.panel444.Location = new System.Drawing.Point(532, 8);
            this.panel444.Margin = new System.Windows.Forms.Padding(0);
            this.panel444.Name = "panel444";
            this.panel444.Padding = new System.Windows.Forms.Padding(1);
            this.panel444.Size = new System.Drawing.Size(83, 47);
            this.panel444.TabIndex = 22;
            // 
            // swtichControl2
            // 
            this.swtichControl2.Address = "0x000A";
            this.swtichControl2.BackColor = System.Drawing.Color.Gray;
            this.swtichControl2.BitIndex = 2;
            this.swtichControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.swtichControl2.Content = "光耦断开\\光耦导通";
            this.swtichControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.swtichControl2.Enabled = false;
            this.swtichControl2.Length = 1;
            this.swtichControl2.Location = new System.Drawing.Point(1, 1);
            this.swtichControl2.Margin = new System.Windows.Forms.Padding(2);
            this.swtichControl2.MaximumSize = new System.Drawing.Size(500, 47);
            this.swtichControl2.Name = "swtichControl2";
            this.swtichControl2.Orientation = WELNORA.Controls.Orientation.Horizontal;
            this.swtichControl2.Size = new System.Drawing.Size(81, 45);
            this.swtichControl2.State = false;
            this.swtichControl2.TabIndex = 15;
            this.swtichControl2.Title = "ALM输出极性";
            // 
            // panel333
            // 
            this.panel333.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel333.Controls.Add(this.swtichControl1);
            this.panel333.Location = new System.Drawing.Point(444, 8);
            this.panel333.Margin = new System.Windows.Forms.Padding(0);
            this.panel333.Name = "panel333";
            this.panel333.Padding = new System.Windows.Forms.Padding(1);
            this.panel333.Size = new System.Drawing.Size(88, 47);
            this.panel333.TabIndex = 20;
            // 
            // swtichControl1
            // 
            this.swtichControl1.Address = "0x000A";
            this.swtichControl1.BackColor = System.Drawing.Color.Gray;
            this.swtichControl1.BitIndex = 1;
            this.swtichControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.swtichControl1.Content = "下降沿\\上升沿";
            this.swtichControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.swtichControl1.Enabled = false;
            this.swtichControl1.Length = 1;
            this.swtichControl1.Location = new System.Drawing.Point(1, 1);
            this.swtichControl1.Margin = new System.Windows.Forms.Padding(2);
            this.swtichControl1.MaximumSize = new System.Drawing.Size(500, 47);
            this.swtichControl1.Name = "swtichControl1";
            this.swtichControl1.Orientation = WELNORA.Controls.Orientation.Horizontal;
            this.swtichControl1.Size = new System.Drawing.Size(86, 45);
            this.swtichControl1.State = false;
            this.swtichControl1.TabIndex = 14;
            this.swtichControl1.Title = "脉冲有效沿";
            // 
            // panel222
            // 
            this.panel222.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel222.Controls.Add(this.switchControl2);
            this.panel222.Location = new System.Drawing.Point(361, 8);
            this.panel222.Margin = new System.Windows.Forms.Padding(0);
            this.panel222.Name = "panel222";
            this.panel222.Padding = new System.Windows.Forms.Padding(1);
            this.panel222.Size = new System.Drawing.Size(83, 47);
            this.panel222.TabIndex = 18;
            // 
            // switchControl2
            // 
            this.switchControl2.Address = "0x000A";
            this.switchControl2.BackColor = System.Drawing.Color.Gray;
            this.switchControl2.BitIndex = 1;
            this.switchControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.switchControl2.Content = "模式二\\模式一";
            this.switchControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switchControl2.Enabled = false;
            this.switchControl2.Length = 1;
            this.switchControl2.Location = new System.Drawing.Point(1, 1);
            this.switchControl2.Margin = new System.Windows.Forms.Padding(2);
            this.switchControl2.MaximumSize = new System.Drawing.Size(500, 47);
            this.switchControl2.Name = "switchControl2";
            this.switchControl2.Orientation = WELNORA.Controls.Orientation.Horizontal;
            this.switchControl2.Size = new System.Drawing.Size(81, 45);
            this.switchControl2.State = false;
            this.switchControl2.TabIndex = 15;
            this.switchControl2.Title = "到位信号模式";
            // 
            // panel61
            // 
            this.panel61.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel61.Controls.Add(this.btnClearFlashFlag);
            this.panel61.Location = new System.Drawing.Point(1128, 8);
            this.panel61.Margin = new System.Windows.Forms.Padding(0);
            this.panel61.Name = "panel61";
            this.panel61.Size = new System.Drawing.Size(93, 47);
            this.panel61.TabIndex = 15;
            // 
            // btnClearFlashFlag
            // 
            this.btnClearFlashFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClearFlashFlag.Location = new System.Drawing.Point(0, 0);
            this.btnClearFlashFlag.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnClearFlashFlag.Name = "btnClearFlashFlag";
            this.btnClearFlashFlag.Size = new System.Drawing.Size(93, 47);
            this.btnClearFlashFlag.TabIndex = 9;
            this.btnClearFlashFlag.Text = "清除程序段";
            this.btnClearFlashFlag.UseVisualStyleBackColor = true;
            this.btnClearFlashFlag.Click += new System.EventHandler(this.btnUpdateFlag_Click);
            // 
            // panel51
            // 
            this.panel51.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel51.Controls.Add(this.btnSaveFlashFlag);
            this.panel51.Location = new System.Drawing.Point(1040, 8);
            this.panel51.Margin = new System.Windows.Forms.Padding(0);
            this.panel51.Name = "panel51";
            this.panel51.Size = new System.Drawing.Size(88, 47);
            this.panel51.TabIndex = 14;
            // 
            // btnSaveFlashFlag
            // 
            this.btnSaveFlashFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveFlashFlag.Location = new System.Drawing.Point(0, 0);
            this.btnSaveFlashFlag.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnSaveFlashFlag.Name = "btnSaveFlashFlag";
            this.btnSaveFlashFlag.Size = new System.Drawing.Size(88, 47);
            this.btnSaveFlashFlag.TabIndex = 7;
            this.btnSaveFlashFlag.Text = "上传程序段";
            this.btnSaveFlashFlag.UseVisualStyleBackColor = true;
            this.btnSaveFlashFlag.Click += new System.EventHandler(this.btnUpdateFlag_Click);
            // 
            // panel41
            // 
            this.panel41.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel41.Controls.Add(this.btnReadEEPROMFlag);
            this.panel41.Location = new System.Drawing.Point(952, 8);
            this.panel41.Margin = new System.Windows.Forms.Padding(0);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(88, 47);
            this.panel41.TabIndex = 13;
            // 
            // btnReadEEPROMFlag
            // 
            this.btnReadEEPROMFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReadEEPROMFlag.Location = new System.Drawing.Point(0, 0);
            this.btnReadEEPROMFlag.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnReadEEPROMFlag.Name = "btnReadEEPROMFlag";
            this.btnReadEEPROMFlag.Size = new System.Drawing.Size(88, 47);
            this.btnReadEEPROMFlag.TabIndex = 8;
            this.btnReadEEPROMFlag.Text = "下载程序段";
            this.btnReadEEPROMFlag.UseVisualStyleBackColor = true;
            this.btnReadEEPROMFlag.Click += new System.EventHandler(this.btnUpdateFlag_Click);
            // 
            // panel31
            // 
            this.panel31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel31.Controls.Add(this.btnUpdateFlag);
            this.panel31.Location = new System.Drawing.Point(139, 8);
            this.panel31.Margin = new System.Windows.Forms.Padding(0);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(139, 47);
            this.panel31.TabIndex = 12;
            // 
            // btnUpdateFlag
            // 
            this.btnUpdateFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpdateFlag.Location = new System.Drawing.Point(0, 0);
            this.btnUpdateFlag.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnUpdateFlag.Name = "btnUpdateFlag";
            this.btnUpdateFlag.Size = new System.Drawing.Size(139, 47);
            this.btnUpdateFlag.TabIndex = 10;
            this.btnUpdateFlag.Text = "执行程序段";
            this.btnUpdateFlag.UseVisualStyleBackColor = true;
            this.btnUpdateFlag.Click += new System.EventHandler(this.btnUpdateFlag_Click);
            // 
            // panel21
            // 
            this.panel21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel21.Controls.Add(this.btnUpdateProgram);
            this.panel21.Location = new System.Drawing.Point(0, 8);
            this.panel21.Margin = new System.Windows.Forms.Padding(0);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(139, 47);
            this.panel21.TabIndex = 11;
            // 
            // btnUpdateProgram
            // 
            this.btnUpdateProgram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpdateProgram.Location = new System.Drawing.Point(0, 0);
            this.btnUpdateProgram.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnUpdateProgram.Name = "btnUpdateProgram";
            this.btnUpdateProgram.Size = new System.Drawing.Size(139, 47);
            this.btnUpdateProgram.TabIndex = 11;
            this.btnUpdateProgram.Text = "升级固件";
            this.btnUpdateProgram.UseVisualStyleBackColor = true;
            this.btnUpdateProgram.Visible = false;
            this.btnUpdateProgram.Click += new System.EventHandler(this.btnUpdateFlag_Click);
            // 
            // panel111
            // 
            this.panel111.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel111.Controls.Add(this.switchControl1);
            this.panel111.Location = new System.Drawing.Point(278, 8);
            this.panel111.Margin = new System.Windows.Forms.Padding(0);
            this.panel111.Name = "panel111";
            this.panel111.Padding = new System.Windows.Forms.Padding(1);
            this.panel111.Size = new System.Drawing.Size(83, 47);
            this.panel111.TabIndex = 16;
            // 
            // switchControl1
            // 
            this.switchControl1.Address = "0x000A";
            this.switchControl1.BackColor = System.Drawing.Color.Gray;
            this.switchControl1.BitIndex = 0;
            this.switchControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.switchControl1.Content = "脉冲加方向\\双脉冲";
            this.switchControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.switchControl1.Enabled = false;
            this.switchControl1.Length = 1;
            this.switchControl1.Location = new System.Drawing.Point(1, 1);
            this.switchControl1.Margin = new System.Windows.Forms.Padding(2);
            this.switchControl1.MaximumSize = new System.Drawing.Size(500, 47);
            this.switchControl1.Name = "switchControl1";
            this.switchControl1.Orientation = WELNORA.Controls.Orientation.Horizontal;
            this.switchControl1.Size = new System.Drawing.Size(81, 45);
            this.switchControl1.State = false;
            this.switchControl1.TabIndex = 15;
            this.switchControl1.Title = "单双脉冲选择";
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.Controls.Add(this.panel11, 0, 0);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 1;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(1308, 74);
            this.tableLayoutPanel11.TabIndex = 7;
            // 
            // 波形比较ToolStripMenuItem
            // 
            this.波形比较ToolStripMenuItem.Name = "波形比较ToolStripMenuItem";
            this.波形比较ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.波形比较ToolStripMenuItem.Text = "波形比较";
            this.波形比较ToolStripMenuItem.Click += new System.EventHandler(this.波形比较ToolStripMenuItem_Click);
            // 
            // FormBase1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1308, 700);
            this.Controls.Add(this.tableLayoutPanel11);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBase1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormBase";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBase1_FormClosing);
            this.Load += new System.EventHandler(this.FormBase_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.tableLayoutPanel21.ResumeLayout(false);
            this.panel888.ResumeLayout(false);
            this.panel777.ResumeLayout(false);
            this.panel666.ResumeLayout(false);
            this.panel555.ResumeLayout(false);
            this.panel444.ResumeLayout(false);
            this.panel333.ResumeLayout(false);
            this.panel222.ResumeLayout(false);
            this.panel61.ResumeLayout(false);
            this.panel51.ResumeLayout(false);
            this.panel41.ResumeLayout(false);
            this.panel31.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel111.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStripStatusLabel txtVersionNo;
        private System.Windows.Forms.ToolStripStatusLabel txtDriverType;
        private System.Windows.Forms.ToolStripStatusLabel txtDriverModel;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiView;
        private System.Windows.Forms.ToolStripMenuItem tsmiTool;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmiExplain;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private WELNORA.Module.SerialModule serialModule1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.ToolStripStatusLabel txtBusVoltage;
        private System.Windows.Forms.Panel panel11;
        protected System.Windows.Forms.ToolStripMenuItem tsmiFile;
        protected System.Windows.Forms.Button btnClearFlashFlag;
        protected System.Windows.Forms.Button btnReadEEPROMFlag;
        protected System.Windows.Forms.Button btnSaveFlashFlag;
        protected System.Windows.Forms.Button btnUpdateProgram;
        protected System.Windows.Forms.StatusStrip statusStrip1;
        protected System.Windows.Forms.MenuStrip menuStrip1;
        protected System.Windows.Forms.ToolStripMenuItem tsmiOpen;
        protected System.Windows.Forms.ToolStripMenuItem tsmiSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveAs;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        protected System.Windows.Forms.Button btnUpdateFlag;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel61;
        private System.Windows.Forms.Panel panel51;
        private System.Windows.Forms.Panel panel41;
        private System.Windows.Forms.Panel panel31;
        protected System.Windows.Forms.ToolStripStatusLabel txtReportSpeed;
        protected System.Windows.Forms.ToolStripStatusLabel txtGivenSpeed;
        private System.Windows.Forms.Panel panel888;
        private System.Windows.Forms.Panel panel777;
        private System.Windows.Forms.Panel panel666;
        private System.Windows.Forms.Panel panel555;
        private System.Windows.Forms.Panel panel444;
        private System.Windows.Forms.Panel panel333;
        private System.Windows.Forms.Panel panel222;
        private System.Windows.Forms.Panel panel111;
        protected WELNORA.Controls.SwitchControl swtichControl6;
        protected WELNORA.Controls.SwitchControl swtichControl5;
        protected WELNORA.Controls.SwitchControl swtichControl4;
        protected WELNORA.Controls.SwitchControl swtichControl3;
        protected WELNORA.Controls.SwitchControl swtichControl2;
        protected WELNORA.Controls.SwitchControl swtichControl1;
        protected WELNORA.Controls.SwitchControl switchControl2;
        protected WELNORA.Controls.SwitchControl switchControl1;
        private System.Windows.Forms.ToolStripStatusLabel txtInputPulse;
        private System.Windows.Forms.ToolStripStatusLabel txtOutputPulse;
        private System.Windows.Forms.ToolStripStatusLabel txtPosition;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 中文ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 参数管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 串口工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 波形比较ToolStripMenuItem;
    }
}
