/*
 * Drives the ESS42, MSM3 and BUS1 windows end to end over a serial link, clicking buttons, editing
 * grids and answering dialogs as a user would. Each test starts from settings written in the
 * constructor, usually opens a window with Open and connects with Connect, then acts and waits
 * with Pump until the window shows the result. State shared between tests lives in the settings
 * store, PublicInfo and the mediator instance. Dispose resets these in a fixed order: auto-connect
 * setting, mediator handlers, drive registers and port, and finally the window. Dialogs are
 * answered through dialogs.OnDialog, and dialog form names and message texts collect in shown for
 * exact-sequence checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
    /// ESS42Form and MSM3Form (FormBase1) through their own controls against the drive stand-in.
    /// Message boxes and modal dialogs are met by a DialogCloser.
    /// </summary>
    [Collection("drive")]
    public class FormTests : IDisposable
    {
        /// <summary>
        /// Supplies PortPath, the serial port that both the windows and Connect use.
        /// </summary>
        private readonly DriveFixture drive;
        /// <summary>
        /// ConnectAndDisconnectBySerialModule asserts that the register module holds this very
        /// object, so register writes made through it go over the same link the window uses.
        /// </summary>
        private readonly Mediator mediator = Mediator.CreateInstance();
        /// <summary>
        /// Captured when the test class is built, before any window exists; the returned Action
        /// runs early in Dispose.
        /// </summary>
        private readonly Action restoreMediator = KeepMediatorHandlers();
        private readonly DialogCloser dialogs = new DialogCloser();
        /// <summary>
        /// The same list as dialogs.Shown; tests compare it with the full expected sequence, so any
        /// extra or missing message fails the test.
        /// </summary>
        private readonly List<string> shown;
        /// <summary>
        /// Set by Open, or directly by a test, and closed and disposed in Dispose.
        /// </summary>
        private Form form;

        public FormTests(DriveFixture drive)
        {
            this.drive = drive;
            shown = dialogs.Shown;
            // Written before any window is created, so the window reads these values when it
            // opens; Connect "false" keeps a window from connecting on its own.
            GlobalHelper.WriteSettings("Connect", "false");
            GlobalHelper.WriteSettings("Language", "textcn");
            GlobalHelper.WriteSettings("FullName", "WELNORA.Forms.ESS42Form");
            GlobalHelper.WriteSettings("DefaultFile", "ESS42.db");
            // PublicInfo.PortName is static, so each test sets it again.
            PublicInfo.PortName = drive.PortPath;
        }

        public void Dispose()
        {
            // The finally block still disposes the dialog closer and restores language and default
            // file if closing the link or the window throws.
            try
            {
                // 先让窗口不再自动连接，关闭的窗口也不再收到断开
                GlobalHelper.WriteSettings("Connect", "false");
                restoreMediator();
                // SerialPort is non-null only while connected, so the register reset and Close run
                // only then.
                if (PublicInfo.SerialPort != null)
                {
                    // 驱动器回到出厂寄存器，下一个测试从同样的状态开始
                    mediator.Write(0x7E, 1);
                    mediator.Close();
                }
                // Lets queued window messages run before the form is closed.
                Pump(200);
                form?.Close();
                form?.Dispose();
            }
            finally
            {
                dialogs.Dispose();
                GlobalHelper.WriteSettings("Language", "textcn");
                GlobalHelper.WriteSettings("DefaultFile", "ESS42.db");
            }
        }

        private ToolStripItem Status(string name)
        {
            // Finding statusStrip1 fails if it is missing, while an unknown item name yields null
            // from the Items indexer.
            return Find<StatusStrip>(form, "statusStrip1").Items[name];
        }

        private ToolStripMenuItem Menu(string name)
        {
            // Searches top-level menu items and their direct drop-down items only, so deeper
            // submenus are never reached; First throws when no name matches.
            return Find<MenuStrip>(form, "menuStrip1").Items.Cast<ToolStripMenuItem>()
                .SelectMany(m => new[] { m }.Concat(m.DropDownItems.Cast<ToolStripMenuItem>())).First(m => m.Name == name);
        }

        private DataGridView Grid(string module)
        {
            // Each RegisterModule has its own dgvRegister grid, so the module name picks the
            // parameter page.
            return Find<DataGridView>(Find<RegisterModule>(form, module), "dgvRegister");
        }

        private static DataGridViewRow Row(DataGridView grid, string address)
        {
            // Addresses are strings such as "0x0012"; only visible rows count, so a hidden row
            // with the same address is passed over.
            return grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Address"].Value == address && r.Visible);
        }

        private T Open<T>() where T : Form, new()
        {
            var window = new T();
            // form is set before Show, so Dispose still closes the window if Show throws.
            form = window;
            window.Show();
            // Lets the window finish loading before the test acts on it.
            Pump(300);
            return window;
        }

        /// <summary>
        /// 连接：选串口和波特率，点"连接"，等两页参数都读完
        /// </summary>
        private void Connect()
        {
            SerialModule serial = Find<SerialModule>(form, "serialModule1");
            Find<ComboBox>(serial, "cmbPortName").Text = drive.PortPath;
            Find<ComboBox>(serial, "cmbBaudRate").Text = "115200";
            Find<Button>(serial, "btnConnect").PerformClick();
            // State 0 is the connected state (the disconnect test waits for 1), and ReadDone turns
            // true only once the second page has been read.
            Assert.True(Pump(() => serial.State == 0 && ReadDone()));
        }

        private bool ReadDone()
        {
            // Rows without an address are ignored; the page counts as read once every visible
            // addressed row has a Tag on its SetValue cell.
            return Grid("registerModule2").Rows.Cast<DataGridViewRow>().Where(r => r.Visible && r.Cells["Address"].Value != null)
                .All(r => r.Cells["SetValue"].Tag != null);
        }

        /// <summary>
        /// Mono 的文件对话框：在文件名框里填入名字(多个时各加引号)，再按"打开/保存"
        /// </summary>
        private static bool FileDialog(Form dialog, params string[] files)
        {
            // Any dialog that is not a DialogForm is left untouched and reported with false.
            if (dialog.GetType().Name != "DialogForm")
            {
                return false;
            }
            // The exact-type check skips classes derived from ComboBox, and the DropDown style
            // picks the editable file-name box.
            ComboBox name = All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = files.Length == 1 ? files[0] : string.Join(" ", files.Select(f => "\"" + f + "\""));
            ((Button)dialog.AcceptButton).PerformClick();
            return true;
        }

        private static IEnumerable<Control> All(Control root)
        {
            // Walks depth-first, each control before its children, so controls nested at any depth
            // are reached.
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static void UserClick(Control control)
        {
            // OnClick is protected and Control has no public way to raise Click, so reflection
            // runs the control's own click handling as a real click would.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Theory]
        [InlineData("WELNORA.Forms.ESS42Form", "ESS42 V1.0")]
        public void ProgramMainOpensTheWindowNamedInSettings(string fullName, string softwareNo)
        {
            // Main opens the window whose full name is stored in FullName, so the name is saved
            // before the call.
            GlobalHelper.WriteSettings("FullName", fullName);
            string title = null;
            dialogs.OnDialog = null;
            var close = new System.Windows.Forms.Timer { Interval = 500 };
            // The timer ticks on the UI thread inside Main's message loop. It stops itself so it
            // fires once, records the title and closes the main window so that Main can return.
            close.Tick += (s, e) =>
            {
                close.Stop();
                Form main = Application.OpenForms.Cast<Form>().First(f => f.GetType().FullName == fullName);
                title = main.Text;
                main.Close();
            };
            close.Start();
            using (close)
            {
                // Main is non-public and static, so it is found by name; Invoke returns only after
                // the timer has closed the window and Main has finished.
                typeof(FormBase1).Assembly.GetType("WELNORA.Forms.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            // The expected title is the FormText setting followed by the software number, here
            // FormText + "ESS42 V1.0".
            Assert.Equal(GlobalHelper.ReadSettings("FormText") + softwareNo, title);
        }

        [Fact]
        public void ConnectAndDisconnectBySerialModule()
        {
            Open<ESS42Form>();
            Connect();
            SerialModule serial = Find<SerialModule>(form, "serialModule1");
            Assert.Same(mediator, Find<RegisterModule>(form, "registerModule1").Mediator);
            // A successful connect saves Connect as "true"; SavedConnectSettingConnectsAtStart
            // checks that this makes the next start connect automatically.
            Assert.Equal("true", GlobalHelper.ReadSettings("Connect"));

            Find<Button>(serial, "btnDisconnect").PerformClick();
            // State 1 marks disconnected; after it the module has dropped the mediator and
            // PublicInfo.SerialPort has been cleared.
            Assert.True(Pump(() => serial.State == 1));
            Assert.Null(Find<RegisterModule>(form, "registerModule1").Mediator);
            Assert.Null(PublicInfo.SerialPort);
        }
        [Fact]
        public void ConnectWithoutPortAsksForIt()
        {
            Open<ESS42Form>();
            SerialModule serial = Find<SerialModule>(form, "serialModule1");
            // An empty port name is refused with a message before any connect is tried.
            Find<ComboBox>(serial, "cmbPortName").Text = "";
            Find<Button>(serial, "btnConnect").PerformClick();
            // 手输的波特率不是正整数：同样提示，不保存
            string baudRate = GlobalHelper.ReadSettings("BaudRate");
            Find<ComboBox>(serial, "cmbPortName").Text = drive.PortPath;
            Find<ComboBox>(serial, "cmbBaudRate").Text = "abc";
            Find<Button>(serial, "btnConnect").PerformClick();
            // Both attempts show the same message and nothing else; the connect never starts, so
            // State stays 1 and the saved BaudRate is unchanged.
            Assert.Equal(new[] { "请先选择串口号和波特率！", "请先选择串口号和波特率！" }, shown);
            Assert.Equal(baudRate, GlobalHelper.ReadSettings("BaudRate"));
            Assert.Equal(1, serial.State);
        }

        [Fact]
        public void SavedConnectSettingConnectsAtStart()
        {
            // With Connect saved as "true" the window connects as it opens and no button is
            // clicked; MSM3 uses its own full name and database.
            GlobalHelper.WriteSettings("Connect", "true");
            GlobalHelper.WriteSettings("FullName", "WELNORA.Forms.MSM3Form");
            GlobalHelper.WriteSettings("DefaultFile", "MSM3.db");
            Open<MSM3Form>();
            Assert.True(Pump(() => Find<SerialModule>(form, "serialModule1").State == 0 && ReadDone()));
        }

        [Fact]
        public void StatusStripShowsTheDrive()
        {
            Open<ESS42Form>();
            Connect();
            // Type, model and version come from the reads made at connect, and both PublicInfo
            // indices become 1 for this drive.
            Assert.Equal("驱动器类型：闭环步进", Status("txtDriverType").Text);
            Assert.Equal("驱动器型号：ESS42-R", Status("txtDriverModel").Text);
            Assert.Equal("驱动器版本号：101", Status("txtVersionNo").Text);
            Assert.Equal(new[] { 1, 1 }, new[] { PublicInfo.TypeIndex, PublicInfo.ModeIndex });
            // Position is polled after connect, so its text starts as "NULL" and the test waits
            // for the first reading.
            Assert.True(Pump(() => Status("txtPosition").Text != "位置误差：NULL"));
            // The patterns fix the formats: voltage 23.xx or 24.xx with two decimals, speed as an
            // optional minus and digits in rpm, feedback pulses as any digits, and given pulses as
            // one to seven digits.
            Assert.Matches(@"^母线电压：2[34]\.\d\dV$", Status("txtBusVoltage").Text);
            Assert.Matches(@"^给定转速：-?\d+rpm$", Status("txtGivenSpeed").Text);
            Assert.Matches(@"^反馈脉冲：\d+$", Status("txtOutputPulse").Text);
            Assert.Matches(@"^给定脉冲：\d{1,7}$", Status("txtInputPulse").Text);
        }

        [Fact]
        public void ParametersUploadDownloadAndClamp()
        {
            Open<ESS42Form>();
            Connect();
            RegisterModule module = Find<RegisterModule>(form, "registerModule1");
            DataGridView grid = Grid("registerModule1");
            // The register is changed behind the window's back, so only the read can bring 4000
            // into CurValue.
            mediator.Write(0x0012, 4000);
            Find<Button>(module, "btnRead").PerformClick();
            Assert.Equal("4000", Row(grid, "0x0012").Cells["CurValue"].Value);

            grid.CurrentCell = Row(grid, "0x0012").Cells["SetValue"];
            grid.BeginEdit(true);
            // 60000 is above the parameter's top value; EndEdit clamps it to 51200 before anything
            // is written.
            grid.EditingControl.Text = "60000";
            grid.EndEdit();
            Assert.Equal("51200", Row(grid, "0x0012").Cells["SetValue"].Value);
            Find<Button>(module, "btnWrite").PerformClick();
            // Register(0x0012) must now hold the clamped value, and shown must hold just the two
            // success messages.
            Assert.Equal(51200, Register(0x0012));
            Assert.Equal(new[] { "读取参数成功！！！", "写入参数成功！！！" }, shown);
        }

        [Theory]
        [InlineData(typeof(ESS42Form))]
        [InlineData(typeof(MSM3Form))]
        [InlineData(typeof(BUS1Form))]
        public void ParameterPagesListOnlyTheWindowsOwnRegisters(Type window)
        {
            // DefaultFile points at the window's own parameter database, looked up in the driver
            // table by full name before the window is created.
            GlobalHelper.WriteSettings("DefaultFile", WELNORA.Models.DriverManage.Driver.Infos[window.FullName].ParamPath);
            // The window type comes from the test data, so it is built with Activator rather than
            // Open<T>; setting form still lets Dispose close it.
            form = (Form)Activator.CreateInstance(window);
            form.Show();
            Pump(300);
            var rows = form.Controls.Find("dgvRegister", true).Cast<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>()).ToList();
            Assert.NotEmpty(rows);
            // The ?? fallback counts rows with a null FormName as the window's own; a row holding
            // any other window's name fails.
            Assert.All(rows, r => Assert.Equal(window.Name, r.Cells["FormName"].Value ?? window.Name));
        }

        [Fact]
        public void ParametersExportAndImportOneCsv()
        {
            Open<ESS42Form>();
            Connect();
            // A new Guid in the name keeps a file left over from an earlier run out of the way.
            string file = Path.Combine(Path.GetTempPath(), "partF-params-" + Guid.NewGuid().ToString("N") + ".csv");
            Row(Grid("registerModule1"), "0x0012").Cells["SetValue"].Value = "1600";
            Row(Grid("registerModule2"), "0x0020").Cells["SetValue"].Value = "1234";
            // The same handler answers both the export and the import file dialog with this path.
            dialogs.OnDialog = dialog => FileDialog(dialog, file);
            Find<Button>(Find<RegisterModule>(form, "registerModule1"), "btnExport").PerformClick();
            DataTable csv = FileHelper.ReadCSV(file);
            // One CSV holds both pages, told apart by the "参数类型" column, and its distinct values
            // must appear in page order.
            Assert.Equal(new[] { "基础参数", "整定参数" }, csv.Rows.Cast<DataRow>().Select(r => r["参数类型"].ToString()).Distinct());

            Row(Grid("registerModule1"), "0x0012").Cells["SetValue"].Value = "0";
            Row(Grid("registerModule2"), "0x0020").Cells["SetValue"].Value = "0";
            // Import reads the file back into both pages' SetValue cells, overwriting the zeros.
            Find<Button>(Find<RegisterModule>(form, "registerModule1"), "btnImport").PerformClick();
            Assert.Equal("1600", Row(Grid("registerModule1"), "0x0012").Cells["SetValue"].Value);
            Assert.Equal("1234", Row(Grid("registerModule2"), "0x0020").Cells["SetValue"].Value);
            File.Delete(file);
            dialogs.Forget();
            // After the file is removed and dialogs.Forget() is called, exporting again must still
            // create the same path.
            Find<Button>(Find<RegisterModule>(form, "registerModule1"), "btnExport").PerformClick();
            Assert.True(File.Exists(file));
            File.Delete(file);
        }

        [Fact]
        public void RestoreSavedParametersReReadsThem()
        {
            Open<ESS42Form>();
            Connect();
            mediator.Write(0x0012, 1600);
            // 0x7D is written between 1600 and 800; the button must bring back 1600, not the later
            // 800.
            mediator.Write(0x7D, 1);
            mediator.Write(0x0012, 800);
            Find<Button>(Find<TableLayoutPanel>(form, "tableLayoutPanel21"), "btnReadEEPROMFlag").PerformClick();
            Assert.Equal("1600", Row(Grid("registerModule1"), "0x0012").Cells["CurValue"].Value);
            Assert.Equal(new[] { "读取掉电参数成功！" }, shown);
        }

        [Fact]
        public void TqDirReadsOnConnectAndWritesOnToggle()
        {
            Open<ESS42Form>();
            SwitchControl tqDir = Find<SwitchControl>(form, "swtichControl5");
            // The switch is turned on before connecting, so only the read made at connect can turn
            // it off.
            tqDir.State = true;
            Connect();
            Assert.False(tqDir.State);
            // Register 0x0070 must be 1 after the simulated user click.
            UserClick(tqDir);
            Assert.Equal(1, Register(0x0070));
        }

        [Fact]
        public void TuningTabNeedsThePasswordOnce()
        {
            Open<ESS42Form>();
            TabControl tabs = Find<TabControl>(form, "tabControl1");
            string attempt = "000";
            dialogs.OnDialog = dialog =>
            {
                Find<TextBox>(dialog, "txtPassword").Text = attempt;
                Find<Button>(dialog, "btnOK").PerformClick();
                // A wrong password leaves the dialog open with DialogResult None, so the handler
                // cancels it to end the modal loop.
                if (dialog.DialogResult == DialogResult.None)
                {
                    Find<Button>(dialog, "btnCancel").PerformClick();
                }
                return true;
            };
            tabs.SelectedIndex = 1;
            Pump(300);
            // The rejected attempt sends the selection back to tab 0.
            Assert.Equal(0, tabs.SelectedIndex);
            attempt = GlobalHelper.ReadSettings("Password");
            tabs.SelectedIndex = 1;
            Pump(300);
            Assert.Equal(1, tabs.SelectedIndex);
            tabs.SelectedIndex = 0;
            // After one success, leaving and reselecting the tab asks nothing more: shown lists
            // only two password dialogs around the one error.
            tabs.SelectedIndex = 1;
            Pump(300);
            Assert.Equal(new[] { "PasswordForm", "密码错误！", "PasswordForm" }, shown);
        }

        [Fact]
        public void ScopeSingleShotPlotsTheDriveBuffer()
        {
            Open<ESS42Form>();
            Connect();
            ScopeModule_TEST scope = Find<ScopeModule_TEST>(form, "scopeModule1");
            ChartControl2 chart = Find<ChartControl2>(scope, "chartControl1");
            // Tab 2 is selected first so the scope page is showing when acquisition starts.
            Find<TabControl>(form, "tabControl1").SelectedIndex = 2;
            Find<Button>(scope, "btnSignleAcquire").PerformClick();
            // One shot fills 500 rows across 6 channels.
            Assert.True(Pump(() => chart.GetDataTable().Rows.Count == 500));
            DataTable table = chart.GetDataTable();
            Assert.Equal(6, table.Columns.Count);
            // Worked: 1000 * sin(2π * 60 / 250) ≈ 998.03, which the cast to short truncates to
            // 998, so channel 0 is a sine with a period of 250 rows and an amplitude of 1000 cut
            // to whole numbers.
            Assert.Equal((short)(1000 * Math.Sin(2 * Math.PI * 60 / 250)), (double)table.Rows[60][0]);
        }

        [Fact]
        public void MessageLogShowsModuleLinesAndClears()
        {
            Open<ESS42Form>();
            Connect();
            MessageModule2 log = Find<MessageModule2>(form, "messageModule1");
            RichTextBox text = Find<RichTextBox>(log, "richTextBox1");
            // Reads made after connect are logged, so the test waits for the line for address
            // 0x0020.
            Assert.True(Pump(() => text.Text.Contains("Read Address:0x0020")));
            int changed = 0, moved = 0;
            text.TextChanged += (s, e) => changed++;
            text.SelectionChanged += (s, e) => moved++;
            // Clear leaves only the ">>" prompt and must raise TextChanged.
            Find<Button>(log, "btnClear").PerformClick();
            Assert.Equal(">>", text.Text);
            Assert.NotEqual(0, changed);
            moved = 0;
            text.SelectionStart = 0;
            // Moving the caret after the clear must still raise SelectionChanged.
            Assert.NotEqual(0, moved);
        }

        [Fact]
        public void EnglishIsAppliedAndSaved()
        {
            Open<ESS42Form>();
            Connect();
            // The language menu saves its code in settings at once and retranslates the status
            // strip, title, menus, tab pages and buttons; the Chinese item reverses all of it.
            Menu("englishToolStripMenuItem").PerformClick();
            Assert.Equal("texten", GlobalHelper.ReadSettings("Language"));
            Assert.Equal("Drive type: Closed-loop stepper", Status("txtDriverType").Text);
            Assert.Equal("WELNORA Drive Tuning Software ESS42 V1.0", form.Text);
            Assert.Equal("File", Menu("tsmiFile").Text);
            Assert.Equal("Tuning Parameters", Find<TabPage>(form, "tabPage3").Text);
            Assert.Equal("Connect", Find<Button>(form, "btnConnect").Text);
            Menu("中文ToolStripMenuItem").PerformClick();
            Assert.Equal("连接", Find<Button>(form, "btnConnect").Text);
            Assert.Equal("驱动器类型：闭环步进", Status("txtDriverType").Text);
            Assert.Equal("textcn", GlobalHelper.ReadSettings("Language"));
        }

        [Fact]
        public void AboutShowsNameAndVersionThenExitCloses()
        {
            Open<ESS42Form>();
            string about = null;
            dialogs.OnDialog = dialog =>
            {
                about = Find<Label>(dialog, "lblName").Text + " " + Find<Label>(dialog, "lblVersion").Text;
                return false;
            };
            Menu("tsmiAbout").PerformClick();
            Assert.Equal("名称：WELNORA 版本：1.0.0.0", about);
            // Exit hides the window, so Visible turns false.
            Menu("tsmiExit").PerformClick();
            Assert.False(form.Visible);
        }

        [Fact]
        public void SerialToolShowsTheDriveReply()
        {
            Open<ESS42Form>();
            Connect();
            // A function-3 request to station 1 for one register at 0x2001, with its CRC appended
            // before it is typed into the box.
            var request = new byte[] { 1, 3, 0x20, 0x01, 0, 1 };
            string reply = null;
            dialogs.OnDialog = dialog =>
            {
                Find<TextBox>(dialog, "txtSend").Text = ByteHelper.BytesToHexString(request.Concat(CRCHelper.CalculateCrc(request)).ToArray());
                Find<Button>(dialog, "btnSend").PerformClick();
                reply = Find<TextBox>(dialog, "txtReceive").Text;
                return false;
            };
            Menu("串口工具ToolStripMenuItem").PerformClick();
            // The expected answer carries byte count 2 and value 101, the version the status strip
            // shows, followed by its CRC.
            var answer = new byte[] { 1, 3, 2, 0, 101 };
            Assert.Contains("接收：" + ByteHelper.BytesToHexString(answer.Concat(CRCHelper.CalculateCrc(answer)).ToArray()), reply);
        }

        [Fact]
        public void SerialToolAnswersAnEmptyBoxAndAFrameWithoutReply()
        {
            Open<ESS42Form>();
            Connect();
            string reply = null;
            dialogs.OnDialog = dialog =>
            {
                // Sending with an empty box raises a message; the frame sent after it, ending in
                // two zero bytes, gets no reply.
                Find<Button>(dialog, "btnSend").PerformClick();
                Find<TextBox>(dialog, "txtSend").Text = "01 03 00 00 00 01 00 00";
                Find<Button>(dialog, "btnSend").PerformClick();
                reply = Find<TextBox>(dialog, "txtReceive").Text;
                return false;
            };
            Menu("串口工具ToolStripMenuItem").PerformClick();
            Assert.Contains("接收：无应答", reply);
            // shown lists the tool dialog itself first, then the empty-box message.
            Assert.Equal(new[] { "ScriptForm1", "请输入十六进制字节，以空格分隔！" }, shown);
        }

        [Fact]
        public void WaveCompareOfAFileWithoutCurvesDrawsNothing()
        {
            Open<ESS42Form>();
            string file = Path.Combine(Path.GetTempPath(), "partK-" + Guid.NewGuid().ToString("N") + ".csv");
            // The file has one text column and no numbers, so there is nothing to plot.
            File.WriteAllText(file, "名称\r\nabc\r\n");
            DataTable drawn = null;
            // The WaveForm dialog is met first; its open button then raises the file dialog, which
            // reaches FileDialog through this same handler.
            dialogs.OnDialog = dialog =>
            {
                if (dialog is WELNORA.Dialogs.WaveForm)
                {
                    Find<ToolStrip>(dialog, "toolStrip1").Items["btnOpen"].PerformClick();
                    drawn = Find<ChartControl2>(dialog, "chartControl1").GetDataTable();
                    return false;
                }
                return FileDialog(dialog, file);
            };
            Menu("波形比较ToolStripMenuItem").PerformClick();
            Assert.Empty(drawn.Columns);
            File.Delete(file);
        }

        [Fact]
        public void WaveCompareDrawsTwoExportsTogether()
        {
            Open<ESS42Form>();
            string dir = Path.Combine(Path.GetTempPath(), "partF-waves-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string name in new[] { "a", "b" })
            {
                var table = new DataTable();
                table.Columns.Add("脉冲给定", typeof(double));
                table.Columns.Add("脉冲反馈", typeof(double));
                // File a gets 10 rows and file b gets 5, each row holding (i, -i).
                for (int i = 0; i < (name == "a" ? 10 : 5); i++)
                {
                    table.Rows.Add(i, -i);
                }
                FileHelper.WriteCSV(Path.Combine(dir, name + ".csv"), table);
            }
            DataTable drawn = null;
            dialogs.OnDialog = dialog =>
            {
                if (dialog is WELNORA.Dialogs.WaveForm)
                {
                    ((ToolStrip)Find<ToolStrip>(dialog, "toolStrip1")).Items["btnOpen"].PerformClick();
                    drawn = Find<ChartControl2>(dialog, "chartControl1").GetDataTable();
                    return false;
                }
                return FileDialog(dialog, Path.Combine(dir, "a.csv"), Path.Combine(dir, "b.csv"));
            };
            Menu("波形比较ToolStripMenuItem").PerformClick();
            // Columns are grouped by curve name, each prefixed with its file name, with file a
            // first.
            Assert.Equal(new[] { "a:脉冲给定", "b:脉冲给定", "a:脉冲反馈", "b:脉冲反馈" }, drawn.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Row 9 exists only in file a, and the shorter file's cells read 0.0 there.
            Assert.Equal(new object[] { 9.0, 0.0, -9.0, 0.0 }, drawn.Rows[9].ItemArray);
            Directory.Delete(dir, true);
        }
    }
}
