/*
 * Drives BUS1Form end to end against the test drive, with every test running through WithForm, and
 * xUnit runs the tests of the drive collection one at a time. WithForm saves the settings it
 * changes, forces BUS1Form with Connect on, shows the window and waits until the window has stored
 * a drive model. It then runs the test, and its finally block resets the drive, closes everything
 * and puts the settings back. Tests prepare and check drive registers through their own mediator
 * field, find controls by name, and compare boxes with the exact list of message texts they
 * expect.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WELNORA.BLL;
using WELNORA.Common;
using WELNORA.Controls;
using WELNORA.Forms;
using WELNORA.Module;
using Xunit;
using static WELNORA.Tests.Ui;

namespace WELNORA.Tests
{
    /// <summary>
    /// BUS1Form as Program.Main opens it (FullName BUS1Form, Connect=true) against the drive
    /// stand-in. Modal message boxes are answered by a timer, which keeps their texts.
    /// </summary>
    [Collection("drive")]
    public class Bus1FormTests
    {
        /// <summary>
        /// Gives the drive's serial port path and the QLog file that the script test reads the sent
        /// commands back from.
        /// </summary>
        private readonly DriveFixture drive;
        private readonly Mediator mediator = Mediator.CreateInstance();
        /// <summary>
        /// Set by WithForm to the closer's Shown list. Tests compare it whole, so an extra or
        /// missing message box fails them.
        /// </summary>
        private List<string> boxes;
        /// <summary>
        /// One-shot script for the next ScriptForm dialog. WithForm clears it before running it, so
        /// a second dialog is left alone, and a test can assert null to know the dialog appeared.
        /// </summary>
        private Action<Form> onScript;

        public Bus1FormTests(DriveFixture drive)
        {
            this.drive = drive;
        }

        /// <summary>
        /// Cast throws if the module's first child holds anything but StateControl, and First
        /// throws when no lamp has the title, so a missing lamp fails the test instead of yielding
        /// null.
        /// </summary>
        private static StateControl Lamp(BUS1Form form, string module, string title)
        {
            return Find<StatusModule3>(form, module).Controls[0].Controls.Cast<StateControl>().First(l => l.Title == title);
        }

        /// <summary>
        /// Modal boxes raised by the click are closed by the timer, so PerformClick returns with
        /// their texts already in boxes.
        /// </summary>
        private void ClickTool(BUS1Form form, string name)
        {
            Find<Button>(Find<ToolBarModule>(form, "ToolBarModule"), name).PerformClick();
        }

        /// <summary>
        /// Writes registers of the drive before the window connects.
        /// </summary>
        private void Prepare(params ushort[] addressValues)
        {
            Assert.True(mediator.Open());
            for (int i = 0; i < addressValues.Length; i += 2)
            {
                Assert.Equal(0, mediator.Write(addressValues[i], addressValues[i + 1]));
            }
            mediator.Close();
        }

        /// <summary>
        /// Opens the window with Connect=true, waits until it has connected and stored the drive
        /// model, runs the test, then disconnects and closes the window.
        /// </summary>
        private void WithForm(Action<BUS1Form> test)
        {
            string fullName = GlobalHelper.ReadSettings("FullName");
            string defaultFile = GlobalHelper.ReadSettings("DefaultFile");
            string portName = GlobalHelper.ReadSettings("PortName");
            // The settings saved here come back in finally even when the test throws. Connect is
            // set back to false, not to its earlier value.
            Action restoreMediator = KeepMediatorHandlers();
            GlobalHelper.WriteSettings("FullName", "WELNORA.Forms.BUS1Form");
            GlobalHelper.WriteSettings("DefaultFile", "BUS1.db");
            GlobalHelper.WriteSettings("Connect", "true");
            // Reset so that only this window storing the drive model can end the wait below for a
            // nonzero ModeIndex.
            PublicInfo.ModeIndex = 0;
            DialogCloser closer = new DialogCloser();
            boxes = closer.Shown;
            closer.OnDialog = dialog =>
            {
                if (dialog is ScriptForm && onScript != null)
                {
                    Action<Form> script = onScript;
                    onScript = null;
                    script(dialog);
                }
                return false;
            };
            BUS1Form form = new BUS1Form();
            try
            {
                form.Show();
                Assert.True(Pump(() => PublicInfo.ModeIndex != 0, 20000));
                Pump(500);
                test(form);
            }
            finally
            {
                GlobalHelper.WriteSettings("Connect", "false");
                // 驱动器回到出厂寄存器，再断开
                mediator.Write(0x7E, 1);
                mediator.Close();
                form.Close();
                form.Dispose();
                closer.Dispose();
                restoreMediator();
                GlobalHelper.WriteSettings("FullName", fullName);
                GlobalHelper.WriteSettings("DefaultFile", defaultFile);
                GlobalHelper.WriteSettings("PortName", portName);
            }
        }

        [Fact]
        public void ToolbarSaveAndRestoreWriteRegister43()
        {
            WithForm(form =>
            {
                mediator.Write(0x0120, 77);
                // 保存掉电参数：43 = 2, the drive keeps its image with 77
                ClickTool(form, "btnSaveFlashFlag");
                mediator.Write(0x0120, 5);
                // 恢复出厂设置：43 = 1, the factory image has 0
                ClickTool(form, "btnClearFlashFlag");
                // After the restore, 0x0120 reads the factory 0. Writing 1 to 0x7C then brings
                // back the saved image, and reading 77 rather than the 5 written after saving
                // shows that the save kept its value.
                Assert.Equal(0, Register(0x0120));
                mediator.Write(0x7C, 1);
                Assert.Equal(77, Register(0x0120));
                Assert.Equal(new[] { "保存掉电参数成功！", "恢复出厂设置成功！" }, boxes);
            });
        }

        [Fact]
        public void LampsFollowTheWordsAndModel4HidesX5ToX7AndY3()
        {
            // 0x0008 = 5 lights DR and leaves PU dark, and writing 2 below swaps them. 0x0007 = 2
            // gives 使能 on and 报警 off.
            Prepare(0x0007, 0x0002, 0x0008, 0x0005, 0x0009, 0x0001);
            WithForm(form =>
            {
                Find<TabControl>(form, "tabControl1").SelectedIndex = 2;
                Assert.True(Pump(() => Lamp(form, "InputModule", "PU").State == 0 && Lamp(form, "InputModule", "X0").State == 0));
                Assert.Equal(1, Lamp(form, "InputModule", "DR").State);
                Assert.Equal(0, Lamp(form, "OutputModule", "Y0").State);
                Assert.Equal(0, Lamp(form, "statusModule21", "报警").State);
                Assert.Equal(1, Lamp(form, "statusModule21", "使能").State);
                Assert.True(Lamp(form, "InputModule", "X7").Visible && Lamp(form, "OutputModule", "Y3").Visible);

                mediator.Write(0x0008, 0x0002);
                Assert.True(Pump(() => Lamp(form, "InputModule", "DR").State == 0 && Lamp(form, "InputModule", "PU").State == 1));

                // model 4: reconnect so the window reads the new DriverNo
                mediator.Write(0x0000, 0x0104);
                Find<Button>(form, "btnDisconnect").PerformClick();
                // After disconnecting, the port box is set to the drive's port so that connecting
                // again reaches the same drive.
                Find<ComboBox>(form, "cmbPortName").Text = drive.PortPath;
                Find<Button>(form, "btnConnect").PerformClick();
                Assert.True(Pump(() => !Lamp(form, "OutputModule", "Y3").Visible));
                Assert.False(Lamp(form, "InputModule", "X5").Visible || Lamp(form, "InputModule", "X6").Visible || Lamp(form, "InputModule", "X7").Visible);
                Assert.True(Lamp(form, "InputModule", "X4").Visible && Lamp(form, "OutputModule", "Y2").Visible);
            });
        }

        [Fact]
        public void MonitorListsTheDriveValues()
        {
            WithForm(form =>
            {
                Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
                ListView list = Find<ListView>(Find<MonitorModule>(form, "monitorModule1"), "listView1");
                // Exactly these three rows, in this order. The bus voltage text is only checked
                // loosely, for a leading 2 and the V unit.
                Assert.Equal(new[] { "母线电压", "反馈转速", "报警状态" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.True(Pump(() => list.Items[0].SubItems[1].Text.StartsWith("2") && list.Items[0].SubItems[1].Text.EndsWith("V")));
            });
        }

        [Fact]
        public void DemoAndSegmentPagesReadThenSave()
        {
            // 0x0120 and 0x0121 form one 32-bit value, low word first: 0x0001_5678 = 87672 on the
            // demo page. 0x0142 = 300 is the segment page's first cell.
            Prepare(0x0120, 0x5678, 0x0121, 0x0001, 0x0142, 300);
            WithForm(form =>
            {
                DataGridView demo = Find<DataGridView>(Find<DemoModule>(form, "demoModule1"), "dataGridView1");
                DataGridView segment = Find<DataGridView>(Find<SegmentModule>(form, "segmentModule1"), "dataGridView1");
                // both pages read on connect
                Assert.True(Pump(() => "87672".Equals(demo.Rows[0].Cells[1].Value + "")));
                Assert.Equal("300", segment.Rows[0].Cells[2].Value.ToString());
                // Changed behind the window's back, so only a fresh read can show 310.
                mediator.Write(0x0142, 310);
                // 读取掉电参数 reads both pages
                ClickTool(form, "btnReadEEPROMFlag");
                Assert.Equal("87672", demo.Rows[0].Cells[1].Value.ToString());
                Assert.Equal("310", segment.Rows[0].Cells[2].Value.ToString());

                // -5 is written as 0xFFFFFFFB: low word 0xFFFB to 0x0122 and high word 0xFFFF to
                // 0x0123. Row 7, column 3 of the segment page lands at 0x015F, and the untouched
                // first demo row writes back 0x5678.
                demo.Rows[1].Cells[1].Value = "-5";
                segment.Rows[7].Cells[3].Value = "250";
                // 下载全部参数 writes the parameters and saves both pages
                ClickTool(form, "btnUpdateParam");
                Assert.Equal(0xFFFB, Register(0x0122));
                Assert.Equal(0xFFFF, Register(0x0123));
                Assert.Equal(250, Register(0x015F));
                Assert.Equal(0x5678, Register(0x0120));
                Assert.Equal(new[] { "读取掉电参数成功！", "下载参数完成" }, boxes);
            });
        }

        [Fact]
        public void TeachPageRefusesATypedBadValueAndWritesNothing()
        {
            WithForm(form =>
            {
                DataGridView demo = Find<DataGridView>(Find<DemoModule>(form, "demoModule1"), "dataGridView1");
                Find<TabControl>(form, "tabControl2").SelectedIndex = 1;
                // 0x0122 belongs to the second demo row, so its unchanged 9 shows that no row was
                // written, not only the bad one.
                Assert.Equal(0, mediator.Write(0x0122, 9));
                demo.CurrentCell = demo.Rows[0].Cells[1];
                // The bad text is still uncommitted in the editing control when the toolbar button
                // is clicked.
                demo.BeginEdit(true);
                demo.EditingControl.Text = "abc";
                ClickTool(form, "btnUpdateParam");
                Assert.Equal(9, Register(0x0122));
                Assert.Equal(new[] { "下载数据异常，请重新下载" }, boxes);
            });
        }

        [Fact]
        public void IOConfigReadsOnConnectAndWritesAChangedFunction()
        {
            // With 0x0040 = 1 only inputControl21 is checked, and 0x0041 = 2 is its function.
            Prepare(0x0040, 0x0001, 0x0041, 2, 0x0042, 0);
            WithForm(form =>
            {
                IOConfigModule io = Find<IOConfigModule>(form, "ioConfigModule1");
                Assert.True(Pump(() => Find<InputControl2>(io, "inputControl21").FuncType == 2));
                Assert.True(Find<InputControl2>(io, "inputControl21").Checked);
                Assert.False(Find<InputControl2>(io, "inputControl22").Checked);

                // Setting FuncType writes 0x0042 at once, with no toolbar click.
                Find<InputControl2>(io, "inputControl22").FuncType = 3;
                Assert.Equal(3, Register(0x0042));

                // 读失败（忙时中介者拒读）：控件保留读到的值，并提示
                mediator.SetWorkType(WorkType.Busy);
                io.ReadParameter();
                mediator.SetWorkType(WorkType.Idle);
                Assert.Equal(2, Find<InputControl2>(io, "inputControl21").FuncType);
                Assert.True(Find<InputControl2>(io, "inputControl21").Checked);
                Assert.Contains("参数读取失败！", boxes);
            });
        }

        [Fact]
        public void CommandPrintListsWritesAndLeavesOutFilteredAddresses()
        {
            Prepare(0x0007, 0x0001);
            WithForm(form =>
            {
                RichTextBox print = Find<RichTextBox>(Find<MessageModule2>(form, "messageModule2"), "richTextBox1");
                // Waiting for 使能 to follow 0x0007 = 1 proves that 0x0007 has been polled, so its
                // absence from the print below means it is filtered out.
                Assert.True(Pump(() => Lamp(form, "statusModule21", "使能").State == 0));
                mediator.Write(0x0120, 9);
                Assert.True(Pump(() => print.Text.Contains("写 0x0120 = 9")));
                Assert.DoesNotContain("0x0007", print.Text);
                // 状态栏轮询的母线电压不打印
                Assert.True(Pump(() => Find<StatusStrip>(form, "statusStrip1").Items["txtBusVoltage"].Text.EndsWith("V")));
                // The address is formatted the way the print shows it, as four hex digits after
                // 0x.
                Assert.DoesNotContain("0x" + WELNORA.Models.DriverManage.Driver.Infos["WELNORA.Forms.BUS1Form"].BusVoltage.ToString("X4"), print.Text);
            });
        }

        [Fact]
        public void ScriptSendsQCommandsAsFrames()
        {
            WithForm(form =>
            {
                bool toolbarEnabled = true;
                onScript = script =>
                {
                    // Taken while the script dialog is open, when every toolbar control must be
                    // disabled.
                    toolbarEnabled = Find<ToolBarModule>(form, "ToolBarModule").Controls.Cast<Control>().Any(c => c.Enabled);
                    Find<TextBox>(script, "txtScript").Text = "G0 X100\r\nM30";
                    Find<Button>(script, "btnSend").PerformClick();
                };
                Find<Button>(Find<MessageModule2>(form, "messageModule2"), "btnScript").PerformClick();
                // Null shows that the dialog appeared and ran the script.
                Assert.Null(onScript);
                Assert.False(toolbarEnabled);
                // The log holds the script with spaces dropped and each CRLF line end turned into
                // LF.
                Assert.True(Pump(() => File.Exists(drive.QLog) && File.ReadAllText(drive.QLog).Contains("G0X100\nM30\n")));
            });
        }
    }
}
