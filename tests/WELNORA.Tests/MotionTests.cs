/*
 * Runs the motion, scope, terminal-setting, status and switch modules with the motion card and the
 * drive on DriveFixture's port. Hosts come from ModuleHostForm, and private fields and handlers
 * are reached by reflection. Each test ends in a finally that resets and closes the drive and
 * undoes the host's mediator subscriptions. Moves are checked by card positions, captures by the
 * scope's callbacks and data table, and register fields by the exact words left in the drive.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WELNORA.BLL;
using WELNORA.Common;
using WELNORA.Controls;
using WELNORA.Examples;
using WELNORA.Models;
using WELNORA.Module;
using WELNORA.Motion;
using Xunit;
using static WELNORA.Tests.Ui;

namespace WELNORA.Tests
{
    [Collection("drive")]
    public class MotionTests
    {
        private readonly Mediator mediator = Mediator.CreateInstance();
        /// <summary>
        /// This is created with the test instance, before any host subscribes to the mediator, and
        /// CloseHost invokes it last.
        /// </summary>
        private readonly Action restoreMediator = KeepMediatorHandlers();

        public MotionTests(DriveFixture drive)
        {
            PublicInfo.PortName = drive.PortPath;
        }

        // 驱动器回到出厂寄存器后断开
        private void CloseDrive()
        {
            mediator.Write(0x7E, 1);
            mediator.Close();
        }

        private static T Field<T>(object obj, string name)
        {
            // With these flags GetField sees only fields declared on the runtime type, not private
            // fields of base classes. A wrong name yields null and a NullReferenceException here.
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        private static void Call(object obj, string name, params object[] args)
        {
            // Invoke wraps anything the handler throws in a TargetInvocationException.
            obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
        }

        // 宿主启动时MotionModule弹出"打开控制板成功"，由计时器关掉
        private static ModuleHostForm Host(params string[] names)
        {
            using (new DialogCloser())
            {
                // The form is built and shown inside the using, so the closer is active while the
                // start-up box appears.
                ModuleHostForm host = new ModuleHostForm(names);
                host.Show();
                return host;
            }
        }

        // 先断开（宿主收到断开），再关窗并解除宿主在中介者上的订阅
        private void CloseHost(ModuleHostForm host)
        {
            CloseDrive();
            // DoEvents lets the host handle the disconnect before it is closed.
            Application.DoEvents();
            host.Close();
            restoreMediator();
        }

        [Fact]
        public void SingleAxisMoveEndsAtTargetAndMcCaptureReportsBack()
        {
            ModuleHostForm host = Host("MotionModule", "ScopeModule_MC");
            try
            {
                MotionModule motion = (MotionModule)host.Modules["MotionModule"];
                ModuleBase scope = host.Modules["ScopeModule_MC"];
                int reports = 0;
                scope.Callback += (s, e) => reports++;
                Field<TextBox>(motion, "txtPulse").Text = "10000";
                Field<TextBox>(motion, "txtSpeed").Text = "50000";
                Call(motion, "btnSingleAxisMotion_Click", null, EventArgs.Empty);
                // The module stays disabled while the move runs, and Enabled coming back marks the
                // end of the move.
                Assert.False(motion.Enabled);
                // 采样中再点"单次采样"，不另起一次采样
                Call(scope, "btnSignleAcquire_Click", Field<Button>(scope, "btnSignleAcquire"), EventArgs.Empty);
                // 采样结束前不画图：图上每行的速度都要是它那一遍的，不是结束时的
                Assert.True(SpinWait.SpinUntil(() => reports == 1, 60000));
                Assert.True(Pump(() => motion.Enabled, 60000));
                double cur = 0, fb = 0;
                MotionObject.CInstance().GetAxisPosition(ref cur, ref fb);
                Assert.Equal(10000, cur);
                Assert.Equal(10000, fb);
                Pump(500);
                // After another half second of pumping the count is still 1, so the second acquire
                // click started no capture of its own.
                Assert.Equal(1, reports);
                DataTable captured = Field<ChartControl2>(scope, "chartControl1").GetDataTable();
                Assert.True(captured.Rows.Cast<DataRow>().Select(row => row["速度给定"]).Distinct().Count() > 1);
                // 运动中的速度约为 50000 pulse/s * 60 / 分频系数
                double[] moving = captured.Rows.Cast<DataRow>().Where(row => (double)row["脉冲给定"] < 10000).Select(row => (double)row["速度给定"]).OrderBy(v => v).ToArray();
                double expected = 50000 * 60.0 / Convert.ToDouble(Field<ComboBox>(scope, "cmbDivisionRef").Text);
                // Rows short of the target are the moving ones. Their median is used so the ramps
                // at either end do not sway it. With a division of 10 the expected value is
                // 300000, so the median must lie between 150000 and 600000. An empty list throws
                // here.
                Assert.InRange(moving[moving.Length / 2], expected / 2, expected * 2);

                // 目标不是10000（默认4000）：采样在到达目标后同样结束
                Field<TextBox>(motion, "txtPulse").Text = "4000";
                Call(motion, "btnSingleAxisMotion_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => motion.Enabled, 60000));
                Assert.Equal(2, reports);

                // 正反转（要先连上）：目标2000.5、延时0.25 s，轴到目标、停顿后回0，再出去
                Assert.True(mediator.Open());
                // The wait is for the host to pass the new connection on to the module.
                Assert.True(Pump(() => motion.Mediator != null));
                Field<TextBox>(motion, "txtPulse").Text = "2000.5";
                Field<TextBox>(motion, "txtSpeed").Text = "5000";
                Field<TextBox>(motion, "txtDelay").Text = "0.25";
                Call(motion, "btnRepeatMotion_Click", null, EventArgs.Empty);
                Func<double> position = () => { MotionObject.CInstance().GetAxisPosition(ref cur, ref fb); return cur; };
                // The axis starts at 4000 from the last move, goes to 2000.5, pauses 0.25 s and
                // heads back to 0. It first drops under 500, then passes 1500 on the next trip
                // out.
                Assert.True(Pump(() => position() < 500));
                Assert.True(Pump(() => position() > 1500));
                Call(motion, "btnStopMotion_Click", null, EventArgs.Empty);
                // 只接通所选的输出口
                MotionObject.CInstance().SetOutput(5);
                // Only output 5 reads 1, while its neighbours 4 and 6 read 0.
                Assert.Equal(new[] { 0, 1, 0 }, new[] { 4, 5, 6 }.Select(i => MCN420.YK_read_outbit(0, i)));
            }
            finally
            {
                CloseHost(host);
            }
        }

        [Fact]
        public void StartSamplingRunsScopeTestCapture()
        {
            // 保存的Connect=true让宿主（FormBase1）自己连上驱动器
            GlobalHelper.WriteSettings("Connect", "true");
            ModuleHostForm host = Host("MotionModule", "ScopeModule_TEST");
            string file = "speed 1000pulse time 0.1s";
            try
            {
                ModuleBase scope = host.Modules["ScopeModule_TEST"];
                Assert.True(Pump(() => scope.Mediator != null, 60000));
                var messages = new List<string>();
                scope.Callback += (s, e) => messages.Add(((MessageArgs)e).Message);
                MotionModule motion = (MotionModule)host.Modules["MotionModule"];
                Call(motion, "btnSingleAxisMotion_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => motion.Enabled, 60000));
                Assert.Equal(new List<string> { "停止采样成功" }, messages);
                // 一行表头加Controller选定点数的行
                int count = int.Parse(Field<ComboBox>(scope, "cmbRequestNumber").Text);
                Assert.Equal(count + 1, File.ReadAllLines(file + ".csv").Length);
            }
            finally
            {
                // Connect is set back to false before closing, so later hosts do not connect on
                // their own.
                GlobalHelper.WriteSettings("Connect", "false");
                CloseHost(host);
                // File.Delete does not throw on a missing file, so cleanup also works after a
                // capture that never wrote.
                File.Delete(file + ".csv");
                File.Delete(file + ".png");
            }
        }

        [Fact]
        public void QConfigWritesTerminalFunctionToDriveAndTable()
        {
            Assert.True(mediator.Open());
            QConfigModule module = new QConfigModule();
            Form form = new Form();
            form.Controls.Add(module);
            try
            {
                module.StartModule();
                form.Show();
                module.SetMediator(mediator);
                // X0 的功能选为"4-故障清除"，如用户在下拉框中所选
                Field<ComboBox>(Field<InputControl1>(module, "inputControl11"), "cmbFunc").SelectedIndex = 4;
                Assert.Equal(4, Register(0x0047));
                module.CloseModule();
                // Select takes a filter expression, and [0] throws if no row has that title.
                DataRow row = SqliteHelper1.GetTableData("IOParamTable").Select("title='X0：'")[0];
                Assert.Equal("4", row["functype"].ToString());
            }
            finally
            {
                CloseDrive();
                form.Close();
            }
        }

        [Fact]
        public void StatusLampsFollowMotorStatusWord()
        {
            Assert.True(mediator.Open());
            StatusModule module = new StatusModule();
            try
            {
                // The status word is written before the module is attached, so its first read
                // already sees 0x24.
                Assert.Equal(0, mediator.Write(0x200A, 0x24));
                module.SetMediator(mediator);
                module.StartModule();
                StateControl underVoltage = Field<StateControl>(module, "sttUnderVoltage");
                // The under-voltage lamp leaving state 1 is taken as the sign that the status has
                // been read.
                Assert.True(Pump(() => underVoltage.State != 1, 60000));
                Assert.Equal(new[] { 0, -1, -1, 0 }, new[] { "sttWrongPhase", "sttUnderVoltage", "sttOverCurrent", "sttEncoder" }.Select(n => Field<StateControl>(module, n).State));
            }
            finally
            {
                module.SetMediator(null);
                CloseDrive();
            }
        }

        [Fact]
        public void SwitchToggleWritesOnlyItsField()
        {
            Assert.True(mediator.Open());
            SwitchModule module = new SwitchModule();
            try
            {
                module.SetMediator(mediator);
                Assert.Equal(0, mediator.Write(0x000A, 0xFF));
                // MF功能选择：位4起2位；用户拨到开
                Call(Field<SwitchControl>(module, "swtichControl4"), "OnClick", EventArgs.Empty);
                // The 2-bit field at bit 4 goes from 3 to 1, so 0xFF becomes 0xDF with only bit 5
                // cleared.
                Assert.Equal(0xDF, Register(0x000A));
            }
            finally
            {
                CloseDrive();
            }
        }
        [Fact]
        public void CardInitAndPositionMoveEndsAtTarget()
        {
            MCN420Object card = MCN420Object.Instance();
            Assert.Equal(1, card.InitBoard());
            card.InitParam();
            card.SetAxisNo(0);
            card.ClearPos();
            card.PosMoveStart(0.1, 60000, 3000, true);
            Assert.True(card.WaitMotionStop());
            // Both the command position and encoder 1 end exactly on 3000 once WaitMotionStop
            // returns true.
            Assert.Equal(3000, card.GetCurrentPos());
            Assert.Equal(3000, card.GetEncoder1Pos());
        }

        [Fact]
        public void MoveWhileRunningIsRefused()
        {
            MCN420Object card = MCN420Object.Instance();
            var messages = new List<string>();
            card.InitBoard();
            card.SetAxisNo(1);
            card.ClearPos();
            card.PosMoveStart(0.1, 1000, 500, true);
            // The callback is set after the first move starts, so only the refused second start
            // adds a message.
            card.CallBack = (s, e) => messages.Add(((MessageArgs)e).Message);
            card.PosMoveStart(0.1, 1000, 9000, true);
            card.WaitMotionStop();
            // The callback is cleared so later card calls do not write into this test's list.
            card.CallBack = null;
            Assert.Contains("错误警告:系统检测到第1轴正在运动中，请停止后下发!", messages);
            // Ending at 500 shows that the 9000 move never took over.
            Assert.Equal(500, card.GetCurrentPos());
        }
    }
}
