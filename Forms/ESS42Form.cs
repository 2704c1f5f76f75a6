/*
 * Builds a parameter-and-monitoring window for one device type. The window has two
 * register-parameter tabs, an oscilloscope tab and a message pane. The constructor wires every
 * module's message events into ShowMessage and both register modules' operation events into
 * RegisterCallback. It then starts the modules and registers them and two switches with the base
 * class by string key. RegisterCallback turns each requested operation into calls on both register
 * modules, and for the flash and reset operations into a single register write through the base
 * class's mediator. Each such write is followed by a timed modal wait and a re-read.
 */
using WELNORA.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using WELNORA.BLL;
using WELNORA.Module;
using WELNORA.Controls;
using WELNORA.Dialogs;
using WELNORA.Models;
using WELNORA.Common;

namespace WELNORA.Forms
{
    public class ESS42Form : FormBase1
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Both register modules raise OperateHandler into the same RegisterCallback, so an
        /// operation started from either tab acts on both modules.
        /// </summary>
        private WELNORA.Module.RegisterModule registerModule1;
        private WELNORA.Module.ScopeModule_TEST scopeModule1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private WELNORA.Module.MessageModule2 messageModule1;
        private System.Windows.Forms.TabPage tabPage3;
        private WELNORA.Module.RegisterModule registerModule2;

        public ESS42Form()
        {
            InitializeComponent();

            // Event wiring happens after InitializeComponent because the module fields are only
            // created there.
            registerModule1.Callback += new EventHandler(ShowMessage);
            registerModule2.Callback += new EventHandler(ShowMessage);
            registerModule1.OperateHandler += RegisterCallback;
            registerModule2.OperateHandler += RegisterCallback;
            scopeModule1.Callback += new EventHandler(ShowMessage);
            this.Callback += new EventHandler(ShowMessage);
            // ParamType is set again here after the designer code, which gives both modules the
            // same value; this replaces registerModule2's value.
            registerModule1.ParamType = "基础参数";
            registerModule2.ParamType = "整定参数";
            // Modules are started before they are registered and before InitConnectThread, so each
            // is running by the time the connection work begins.
            registerModule1.StartModule();
            registerModule2.StartModule();
            scopeModule1.StartModule();
            // The keys are the plain field names, so each key must be unique within Modules and
            // Switchs.
            Modules.Add("registerModule1", registerModule1);
            Modules.Add("registerModule2", registerModule2);
            Modules.Add("scopeModule1", scopeModule1);
            Modules.Add("messageModule1", messageModule1);
            Switchs.Add("swtichControl5", swtichControl5);
            Switchs.Add("swtichControl6", swtichControl6);

            InitConnectThread();
            InitFormBaseText();
        }

        protected override void ShowMessage(object sender, EventArgs e)
        {
            // BeginInvoke queues the message onto the form's UI thread and returns at once, so
            // modules can report from background threads without blocking.
            this.BeginInvoke(new Action(() => { this.messageModule1.ShowMessage(sender, e); }));
        }

        protected override void btnUpdateFlag_Click(object sender, EventArgs e)
        {
            // Dispatch is by the control's Name, so sender must be a Button; names not listed fall
            // through to default and do nothing.
            Button btn = sender as Button;
            switch (btn.Name)
            {
                case "btnUpdateProgram":
                    // The IAP form is shown modally and disposed only after it closes.
                    IAPForm iapForm = new IAPForm();
                    iapForm.ShowDialog();
                    iapForm.Dispose();
                    break;
                case "btnClearFlashFlag":
                    // Every flag button except btnUpdateProgram is forwarded to registerModule1
                    // alone, with the original sender and arguments.
                    registerModule1.btnClearFlashParaFlag_Click(sender, e);
                    break;
                case "btnSaveFlashFlag":
                    registerModule1.btnSaveFlashFlag_Click(sender, e);
                    break;
                case "btnReadEEPROMFlag":
                    registerModule1.btnReadEEPROMFlag_Click(sender, e);
                    break;
                case "btnUpdateFlag":
                    registerModule1.btnUpdateFlag_Click(sender, e);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Handles operations raised by either register module; e must be an OperateArgs, whose
        /// Type selects the case and whose FileName is used by Save and Open.
        /// </summary>
        private void RegisterCallback(object obj, EventArgs e)
        {
            OperateArgs args = e as OperateArgs;
            switch (args.Type)
            {
                case OperateEnum.Default:
                    registerModule1.ReadRegisterFunc();
                    break;
                case OperateEnum.Read2:
                    registerModule2.ReadRegisterFunc();
                    break;
                case OperateEnum.Save://save data to a csv file
                    // Save merges the tables by appending registerModule2's rows after
                    // registerModule1's. For example, 3 rows and 5 rows give one 8-row table. That
                    // table is then written to the CSV file.
                    DataTable table1 = registerModule1.WriteDataTable();
                    DataTable table2 = registerModule2.WriteDataTable();
                    var rows = new object[table2.Columns.Count];
                    for (int i = 0; i < table2.Rows.Count; i++)
                    {
                        // One buffer is reused for every row; Rows.Add copies the values into a
                        // new row, so overwriting the buffer on the next pass does not change rows
                        // already added.
                        table2.Rows[i].ItemArray.CopyTo(rows, 0);
                        table1.Rows.Add(rows);
                    }
                    FileHelper.WriteCSV(args.FileName, table1);
                    break;
                case OperateEnum.Open://load a csv file and fill all register module
                    // Both modules read the same file, each filling its own grid from it.
                    registerModule1.ReadDataTable(args.FileName);
                    registerModule2.ReadDataTable(args.FileName);
                    break;
                case OperateEnum.Read:
                    registerModule1.ReadRegisterFunc();
                    registerModule2.ReadRegisterFunc();
                    MessageBox.Show("读取参数成功！！！");
                    break;
                case OperateEnum.Write:
                    registerModule1.WriteRegisterFunc();
                    registerModule2.WriteRegisterFunc();
                    MessageBox.Show("写入参数成功！！！");
                    break;
                case OperateEnum.Clear:
                    {
                        UInt16 addr = 0x007E;
                        // Writes 1 to a single register, waits 10 seconds in a modal progress
                        // dialog, then re-reads both modules so the grids show the device's values
                        // afterwards.
                        mediator.Write(addr, 1);
                        ProgressDialog(10000);
                        registerModule1.ReadRegisterFunc();
                        registerModule2.ReadRegisterFunc();
                        MessageBox.Show("恢复出厂设置成功！");
                        break;
                    }
                case OperateEnum.Read_Flash:
                    {
                        UInt16 addr = 0x007C;
                        mediator.Write(addr, 1);
                        // This case waits 2 seconds rather than 10 before the re-read.
                        ProgressDialog(2000);
                        registerModule1.ReadRegisterFunc();
                        registerModule2.ReadRegisterFunc();
                        MessageBox.Show("读取掉电参数成功！");
                        break;
                    }
                case OperateEnum.Write_Flash:
                    {
                        // Both modules' registers are written before the trigger write, so the
                        // current grid values are on the device when the address is set; the order
                        // matters.
                        registerModule1.WriteRegisterFunc();
                        registerModule2.WriteRegisterFunc();
                        UInt16 addr = 0x007D;
                        mediator.Write(addr, 1);
                        ProgressDialog(10000);
                        MessageBox.Show("保存掉电参数成功！");
                        break;
                    }
                default:
                    break;
            }
        }
        /// <summary>
        /// Marks the mediator Busy for as long as a modal progress dialog of the given length is
        /// shown, then sets it back to Normal. This blocks the UI thread's input for that time.
        /// </summary>
        private void ProgressDialog(int milliSecond)
        {
            mediator.SetWorkType(WorkType.Busy);
            ProgressDialog dialog = new ProgressDialog(milliSecond);
            dialog.ShowDialog();
            dialog.Dispose();
            mediator.SetWorkType(WorkType.Normal);
        }

        public override void LanguageChanged()
        {
            // Re-reads the language setting and translation table and re-applies texts to this
            // form and its nested controls.
            FormHelper.ForeachAllControls(this);
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Forwards to the base class's handler; the designer code hooks this private method to
            // tabControl1.Selecting.
            base.tabControl1_Selecting(sender, e);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column table: a 256-pixel message pane on the left and the tab control
        /// filling the rest, with the two register tabs and then the scope tab. It also hides the
        /// inherited switch controls this form does not use and sets swtichControl5 and
        /// swtichControl6 to bit 0 of a 16-bit value at their given addresses.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.registerModule1 = new WELNORA.Module.RegisterModule();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.registerModule2 = new WELNORA.Module.RegisterModule();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.scopeModule1 = new WELNORA.Module.ScopeModule_TEST();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.messageModule1 = new WELNORA.Module.MessageModule2();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClearFlashFlag
            // 
            this.btnClearFlashFlag.Text = "恢复出厂设置";
            // 
            // btnReadEEPROMFlag
            // 
            this.btnReadEEPROMFlag.Text = "恢复掉电参数";
            // 
            // btnSaveFlashFlag
            // 
            this.btnSaveFlashFlag.Text = "保存掉电参数";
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
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(259, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(974, 618);
            this.tabControl1.TabIndex = 8;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.registerModule1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(966, 592);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基础参数";
            // 
            // registerModule1
            // 
            this.registerModule1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.registerModule1.Location = new System.Drawing.Point(0, 0);
            this.registerModule1.Margin = new System.Windows.Forms.Padding(0);
            this.registerModule1.Name = "registerModule1";
            this.registerModule1.ParamType = "基础参数";
            this.registerModule1.Size = new System.Drawing.Size(966, 592);
            this.registerModule1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.registerModule2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(966, 592);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "整定参数";
            // 
            // registerModule2
            // 
            this.registerModule2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.registerModule2.Location = new System.Drawing.Point(0, 0);
            this.registerModule2.Name = "registerModule2";
            this.registerModule2.ParamType = "基础参数";
            this.registerModule2.Size = new System.Drawing.Size(966, 592);
            this.registerModule2.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.scopeModule1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(966, 592);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "图形监控";
            // 
            // scopeModule1
            // 
            this.scopeModule1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scopeModule1.Location = new System.Drawing.Point(3, 3);
            this.scopeModule1.Name = "scopeModule1";
            this.scopeModule1.Size = new System.Drawing.Size(960, 586);
            this.scopeModule1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 256F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.messageModule1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 99);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1236, 624);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // messageModule1
            // 
            this.messageModule1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageModule1.Format = false;
            this.messageModule1.Location = new System.Drawing.Point(0, 0);
            this.messageModule1.Margin = new System.Windows.Forms.Padding(0);
            this.messageModule1.Name = "messageModule1";
            this.messageModule1.ReadOnly = true;
            this.messageModule1.Size = new System.Drawing.Size(256, 624);
            this.messageModule1.TabIndex = 9;
            // 
            // ESS42Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1236, 745);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ESS42Form";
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
