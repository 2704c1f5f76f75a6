/*
 * Hosts register and tuning modules on a form against the drive on DriveFixture's port. Each test
 * checks how a module reads one register into several fields and writes a single field back.
 * Registers are seeded through the mediator, and the module is started in the order the windows
 * use. The test waits for the read to reach the grid, then edits a cell or control and checks the
 * register word and the traced writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELNORA.BLL;
using WELNORA.Common;
using WELNORA.Controls;
using WELNORA.Models;
using WELNORA.Module;
using Xunit;
using static WELNORA.Tests.Ui;

namespace WELNORA.Tests
{
    /// <summary>
    /// Modules on the drive stand-in, joined as the windows join them: hosted on a form,
    /// StartModule, SetMediator, then their buttons' handlers or public methods.
    /// </summary>
    [Collection("drive")]
    public class ModuleTests : IDisposable
    {
        private readonly Mediator mediator = Mediator.CreateInstance();
        private readonly Form host = new Form();
        private readonly List<string> writes = new List<string>();

        public ModuleTests(DriveFixture drive)
        {
            PublicInfo.PortName = drive.PortPath;
            Assert.True(mediator.Open());
        }

        public void Dispose()
        {
            mediator.CallBack -= Trace;
            host.Dispose();
            mediator.Close();
        }

        private void Trace(object sender, EventArgs e)
        {
            string line = ((MessageArgs)e).Message;
            // Only lines beginning with "写" are kept, which is how the mediator's trace formats
            // writes.
            if (line.StartsWith("写"))
            {
                writes.Add(line);
            }
        }

        private T Host<T>(T module) where T : Control
        {
            module.Dock = DockStyle.Fill;
            host.Size = new System.Drawing.Size(1000, 700);
            host.Controls.Add(module);
            host.Show();
            return module;
        }

        private static DataGridViewRow Row(DataGridView grid, string name)
        {
            // Rows with a null Address are group rows and are skipped. First throws
            // InvalidOperationException when no row has that name.
            return grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Address"].Value != null && Convert.ToString(r.Cells["ParamName"].Value) == name);
        }

        /// <summary>
        /// A 基础参数 page that reads when the mediator is set and writes on 下载参数, as ESS42Form
        /// wires its OperateHandler.
        /// </summary>
        private RegisterModule StartRegister(RegisterModule module)
        {
            Host(module);
            module.ParamType = "基础参数";
            // The handler is attached before StartModule, so the Default operation raised when the
            // mediator is set already triggers a read.
            module.OperateHandler += (s, e) =>
            {
                OperateEnum type = ((OperateArgs)e).Type;
                if (type == OperateEnum.Default)
                {
                    module.ReadRegisterFunc();
                }
                else if (type == OperateEnum.Write)
                {
                    module.WriteRegisterFunc();
                }
            };
            module.StartModule();
            return module;
        }

        private static void WaitRead(DataGridView grid)
        {
            // SetMediator queues the read; it runs whole in one pass of the message loop.
            Assert.True(Pump(() => Row(grid, "控制模式").Cells["SetValue"].Tag != null, 20000));
        }

        [Fact]
        public void RegisterReadsGridAndWritesOneBitFieldLeavingTheOthers()
        {
            // 0x0011: fields at bit 0, 1, 2 and 4-7; bit 3 and the high byte belong to none.
            Assert.Equal(0, mediator.Write(0x0011, 0xFF09));
            RegisterModule module = StartRegister(new RegisterModule());
            DataGridView grid = Find<DataGridView>(module, "dgvRegister");
            module.SetMediator(mediator);
            WaitRead(grid);
            Assert.Equal("1", Row(grid, "脉冲输入方式").Cells["CurValue"].Value);
            Assert.Equal("0", Row(grid, "脉冲滤波时间").Cells["CurValue"].Value);

            Row(grid, "脉冲滤波时间").Cells["SetValue"].Value = "5";
            Find<Button>(module, "btnWrite").PerformClick();
            // Writing 5 into bits 4-7 turns 0xFF09 into 0xFF59, leaving bit 0, bit 3 and the high
            // byte as they were.
            Assert.Equal(0xFF59, Register(0x0011));

            // 行号-1：同地址的各行从一个字中取各自的位段（表格首行是无地址的分组行）
            module.ModifyValueByAddress(-1, "0x0011", 0x0032);
            // 0x0032 splits as bit 0 = 0, bit 1 = 1 and bits 4-7 = 3, which land in the SetValue
            // cells of the three rows.
            Assert.Equal(new[] { "0", "1", "3" }, new[] { "脉冲输入方式", "脉冲有效沿", "脉冲滤波时间" }.Select(n => (string)Row(grid, n).Cells["SetValue"].Value));
        }

        [Fact]
        public void RegisterNewSendsOnlyTheChangedField()
        {
            // The hidden 输出保留位 row shares 0x0018 and has no Tag.
            Assert.Equal(0, mediator.Write(0x0011, 0xFF09));
            Assert.Equal(0, mediator.Write(0x0018, 0xABC1));
            RegisterModule module = StartRegister(new RegisterModule_NEW());
            DataGridView grid = Find<DataGridView>(module, "dgvRegister");
            module.SetMediator(mediator);
            WaitRead(grid);
            // Trace is attached only after the read, so only the writes below are recorded.
            mediator.CallBack += Trace;

            module.WriteRegisterFunc();
            // With nothing edited, WriteRegisterFunc sends no write at all.
            Assert.Empty(writes);

            Row(grid, "方向取反").Cells["SetValue"].Value = "1";
            module.WriteRegisterFunc();
            // Setting bit 2 turns 0xFF09 into 0xFF0D, which appears in decimal because an int is
            // appended to the string. The single line shows that 0x0018 was not sent, and its
            // 0xABC1 survives.
            Assert.Equal(new List<string> { "写 0x0011 = " + 0xFF0D }, writes);
            Assert.Equal(0xABC1, Register(0x0018));
        }

        [Fact]
        public void TuningReadsAndWritesItsGains()
        {
            TuningModule module = Host(new TuningModule());
            module.SetMediator(mediator);
            InputControl first = module.ControlDict["1"];
            InputControl second = module.ControlDict["2"];
            Assert.Equal(0, mediator.Write(Convert.ToUInt16(first.Address, 16), 300));
            module.ReadRegister();
            Assert.Equal(300, first.Value.Show);

            Bit bit = second.Value;
            bit.Show = 7;
            // The control addresses are hex strings, parsed with base 16 in the asserts.
            second.Value = bit;
            module.WriteRegister();
            Assert.Equal(7, Register(Convert.ToUInt16(second.Address, 16)));
            // The first gain still holding 300 shows that WriteRegister did not overwrite it with
            // anything else.
            Assert.Equal(300, Register(Convert.ToUInt16(first.Address, 16)));
        }
    }
}
