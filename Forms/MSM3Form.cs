/*
 * A drive configuration window whose two register tables, scope view and message log are wired
 * together in the constructor. Each of these modules raises its messages into ShowMessage, which
 * puts them on the log. Operation requests from either register table go to RegisterCallback. That
 * method reads or writes both tables, merges them into one CSV or loads one CSV, and can also
 * write 1 to one command register through the inherited mediator. After such a command write it
 * waits in a modal dialog and then reads the tables back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WELNORA.BLL;
using WELNORA.Common;
using WELNORA.Controls;
using WELNORA.Dialogs;
using WELNORA.Models;
using WELNORA.Module;

namespace WELNORA.Forms
{
    /// <summary>
    /// Drive configuration window with basic and tuning register tabs, a scope tab, a message log
    /// and two torque switches.
    /// </summary>
    public class MSM3Form : FormBase1
    {
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private RegisterModule registerModule1;
        private ScopeModule_TEST scopeModule1;
        private TableLayoutPanel tableLayoutPanel1;
        private MessageModule2 messageModule1;
        private TabPage tabPage3;
        private RegisterModule registerModule2;

        public MSM3Form()
        {
            InitializeComponent();
            this.registerModule1.Callback += ShowMessage;
            this.registerModule2.Callback += ShowMessage;
            // Both register modules share this one handler, so a request raised from either tab
            // runs the same switch and usually acts on both tables.
            this.registerModule1.OperateHandler += this.RegisterCallback;
            this.registerModule2.OperateHandler += this.RegisterCallback;
            this.scopeModule1.Callback += ShowMessage;
            this.Callback += ShowMessage;

            // These overwrite the ParamType values set in InitializeComponent, where
            // registerModule2 also gets "基础参数". They must run after InitializeComponent and before
            // StartModule.
            this.registerModule1.ParamType = "基础参数";
            this.registerModule2.ParamType = "整定参数";
            this.registerModule1.StartModule();
            this.registerModule2.StartModule();
            this.scopeModule1.StartModule();

            // Keys come from nameof, so renaming a field keeps its key in step with it.
            this.Modules.Add(nameof(registerModule1), registerModule1);
            this.Modules.Add(nameof(registerModule2), registerModule2);
            this.Modules.Add(nameof(scopeModule1), scopeModule1);
            this.Modules.Add(nameof(messageModule1), messageModule1);

            // Only the torque direction and enable switches are registered. The other inherited
            // switches are hidden in InitializeComponent.
            this.Switchs.Add(nameof(swtichControl5), swtichControl5);
            this.Switchs.Add(nameof(swtichControl6), swtichControl6);

            // These calls come after all registration, so the Modules and Switchs collections are
            // complete when they run.
            this.InitConnectThread();
            this.InitFormBaseText();
        }

        protected override void ShowMessage(object sender, EventArgs e)
        {
            // Callbacks can be raised off the UI thread, so the message is queued onto the form's
            // thread without blocking the caller.
            this.BeginInvoke(new Action(() => { this.messageModule1.ShowMessage(sender, e); }));
        }

        /// <summary>
        /// Callers must pass an OperateArgs. Any other EventArgs makes args null, and the switch
        /// then throws on args.Type.
        /// </summary>
        private void RegisterCallback(object obj, EventArgs e)
        {
            var args = e as OperateArgs;
            switch (args.Type)
            {
                // Unlike Read, each of these two cases refreshes only one table: FaultRead
                // refreshes the basic table and AlarmRead refreshes the tuning table.
                case OperateEnum.FaultRead:
                    this.registerModule1.ReadRegisterFunc();
                    break;

                case OperateEnum.AlarmRead:
                    this.registerModule2.ReadRegisterFunc();
                    break;

                case OperateEnum.Save:
                    DataTable table = this.registerModule1.WriteDataTable();
                    DataTable table2 = this.registerModule2.WriteDataTable();
                    // Rows from the second table are appended to the first so one CSV holds both
                    // parameter sets. This assumes table2 has the same column layout as table. An
                    // empty table2 adds nothing.
                    var objs = new object[table2.Columns.Count];
                    for (int i = 0; i < table2.Rows.Count; i++)
                    {
                        // The objs buffer is reused for every row. Rows.Add copies the values into
                        // a new row, so refilling the buffer on the next pass does not change rows
                        // already added.
                        table2.Rows[i].ItemArray.CopyTo(objs, 0);
                        table.Rows.Add(objs);
                    }
                    // For example, 30 basic rows and 12 tuning rows give a 42-row table. The basic
                    // rows come first, and the whole table is written to the single file named in
                    // args.
                    FileHelper.WriteCSV(args.FileName, table);
                    break;

                case OperateEnum.Load:
                    // Both modules read the same file because Save writes both parameter sets into
                    // one CSV.
                    this.registerModule1.ReadDataTable(args.FileName);
                    this.registerModule2.ReadDataTable(args.FileName);
                    break;

                // The confirmation box is modal and appears only after both read calls have
                // returned.
                case OperateEnum.Read:
                    this.registerModule1.ReadRegisterFunc();
                    this.registerModule2.ReadRegisterFunc();
                    MessageBox.Show("读取参数成功！！！");
                    break;

                case OperateEnum.Write:
                    this.registerModule1.WriteRegisterFunc();
                    this.registerModule2.WriteRegisterFunc();
                    MessageBox.Show("写入参数成功！！！");
                    break;

                case OperateEnum.Factory:
                    // The three command cases write the value 1 to neighbouring addresses 0x7C,
                    // 0x7D and 0x7E. They differ only in that address, in the wait and in whether
                    // the tables are written or read around it.
                    ushort factoryAddress = 0x7e;
                    this.mediator.Write(factoryAddress, 1);
                    // Waits 10 s before reading back, so the tables show the reset values rather
                    // than the values from before the reset.
                    this.ProgressDialog(10000);
                    this.registerModule1.ReadRegisterFunc();
                    this.registerModule2.ReadRegisterFunc();
                    MessageBox.Show("恢复出厂设置成功！");
                    break;

                case OperateEnum.ReadEPPROM:
                    ushort readAddress = 0x7C;
                    this.mediator.Write(readAddress, 1);
                    // Same read-back pattern with a shorter 2 s wait.
                    this.ProgressDialog(2000);
                    this.registerModule1.ReadRegisterFunc();
                    this.registerModule2.ReadRegisterFunc();
                    MessageBox.Show("读取掉电参数成功！");
                    break;

                // Registers are written first so the values saved to non-volatile memory are the
                // ones currently on screen.
                case OperateEnum.SaveEPPROM:
                    this.registerModule1.WriteRegisterFunc();
                    this.registerModule2.WriteRegisterFunc();
                    ushort saveAddress = 0x7D;
                    this.mediator.Write(saveAddress, 1);
                    this.ProgressDialog(10000);
                    MessageBox.Show("保存掉电参数成功！");
                    break;

                default:
                    break;
            }
        }

        private void ProgressDialog(int milliSecond)
        {
            // The work type stays CustomLongTime for the whole modal wait. Because ShowDialog
            // blocks, it is set back to Normal only after the dialog closes.
            this.mediator.SetWorkType(WorkType.CustomLongTime);
            // The dialog is disposed by hand because a form shown with ShowDialog is not disposed
            // when it closes.
            var dlg = new ProgressDialog(milliSecond);
            dlg.ShowDialog();
            dlg.Dispose();
            this.mediator.SetWorkType(WorkType.Normal);
        }

        /// <summary>
        /// The whole form is passed in, rather than each module on its own.
        /// </summary>
        public override void LanguageChanged()
        {
            FormHelper.ForeachAllControls(this);
        }

        /// <summary>
        /// InitializeComponent wires this method to tabControl1.Selecting. It only forwards to the
        /// base handler, which gets the cancel args and so can stop the tab change.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            base.tabControl1_Selecting(sender, e);
        }

        /// <summary>
        /// The designer container is disposed only on the disposing path, and base.Dispose always
        /// runs after it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A 256-pixel left column holds the message log, and the right column holds the tab
        /// control. The tabs are added in the order tabPage1, tabPage3, tabPage2, so the tuning tab
        /// shows before the scope tab. The two visible switches are given addresses 0x0070 and
        /// 0x0075, bit 0 and length 16. SetChildIndex 0 puts the fill-docked panel at the front of
        /// the z-order, so it is docked last and takes whatever space remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.registerModule1 = new RegisterModule();
            this.tabPage3 = new TabPage();
            this.registerModule2 = new RegisterModule();
            this.tabPage2 = new TabPage();
            this.scopeModule1 = new ScopeModule_TEST();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.messageModule1 = new MessageModule2();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClearFlashFlag
            // 
            this.btnClearFlashFlag.Visible = false;
            // 
            // btnReadEEPROMFlag
            // 
            this.btnReadEEPROMFlag.Visible = false;
            // 
            // btnSaveFlashFlag
            // 
            this.btnSaveFlashFlag.Visible = false;
            // 
            // btnUpdateFlag
            // 
            this.btnUpdateFlag.Visible = false;
            // 
            // swtichControl6
            // 
            this.swtichControl6.Address = "0x0075";
            this.swtichControl6.BitIndex = 0;
            this.swtichControl6.Content = "True\\False";
            this.swtichControl6.Length = 16;
            this.swtichControl6.Title = "TQ Enable";
            // 
            // swtichControl5
            // 
            this.swtichControl5.Address = "0x0070";
            this.swtichControl5.BitIndex = 0;
            this.swtichControl5.Content = "CW\\CCW";
            this.swtichControl5.Length = 16;
            this.swtichControl5.Title = "TQ Dir";
            // 
            // swtichControl4
            // 
            this.swtichControl4.Visible = false;
            // 
            // swtichControl3
            // 
            this.swtichControl3.Visible = false;
            // 
            // swtichControl2
            // 
            this.swtichControl2.Visible = false;
            // 
            // swtichControl1
            // 
            this.swtichControl1.Visible = false;
            // 
            // switchControl2
            // 
            this.switchControl2.Visible = false;
            // 
            // switchControl1
            // 
            this.switchControl1.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(259, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(974, 618);
            this.tabControl1.TabIndex = 8;
            this.tabControl1.Selecting += new TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = SystemColors.Control;
            this.tabPage1.Controls.Add(this.registerModule1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Margin = new Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(966, 592);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基础参数";
            // 
            // registerModule1
            // 
            this.registerModule1.Dock = DockStyle.Fill;
            this.registerModule1.Location = new Point(0, 0);
            this.registerModule1.Margin = new Padding(0);
            this.registerModule1.Name = "registerModule1";
            this.registerModule1.ParamType = "基础参数";
            this.registerModule1.Size = new Size(966, 592);
            this.registerModule1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = SystemColors.Control;
            this.tabPage3.Controls.Add(this.registerModule2);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(966, 592);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "整定参数";
            // 
            // registerModule2
            // 
            this.registerModule2.Dock = DockStyle.Fill;
            this.registerModule2.Location = new Point(0, 0);
            this.registerModule2.Name = "registerModule2";
            this.registerModule2.ParamType = "基础参数";
            this.registerModule2.Size = new Size(966, 592);
            this.registerModule2.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = SystemColors.Control;
            this.tabPage2.Controls.Add(this.scopeModule1);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(966, 592);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "图形监控";
            // 
            // scopeModule1
            // 
            this.scopeModule1.Dock = DockStyle.Fill;
            this.scopeModule1.Location = new Point(3, 3);
            this.scopeModule1.Name = "scopeModule1";
            this.scopeModule1.Size = new Size(960, 586);
            this.scopeModule1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 256F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.messageModule1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 99);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(1236, 624);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // messageModule1
            // 
            this.messageModule1.Dock = DockStyle.Fill;
            this.messageModule1.Format = false;
            this.messageModule1.Location = new Point(0, 0);
            this.messageModule1.Margin = new Padding(0);
            this.messageModule1.Name = "messageModule1";
            this.messageModule1.ReadOnly = true;
            this.messageModule1.Size = new Size(256, 624);
            this.messageModule1.TabIndex = 9;
            // 
            // MSM3Form
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1236, 745);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MSM3Form";
            this.Text = "MSM3Form";
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
