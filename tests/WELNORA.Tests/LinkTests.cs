/*
 * Runs the mediator and the Modbus layer against the drive on DriveFixture's port. The constructor
 * opens a mediator after attaching handlers that collect its connection states and trace lines,
 * and Dispose closes it and clears the filter and work type the tests change. Results are checked
 * through return codes, values read back and the collected lists. SerialbusTests uses the serial
 * bus directly, including reply bytes left on the port by another writer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using WELNORA.BLL;
using WELNORA.Common;
using WELNORA.Models;
using WELNORA.Protocol;
using Xunit;

namespace WELNORA.Tests
{
    /// <summary>
    /// The drive link: Mediator -> Modbus -> RTU master -> serial port -> drive stand-in.
    /// </summary>
    [Collection("drive")]
    public class LinkTests : IDisposable
    {
        private readonly DriveFixture drive;
        private readonly Mediator mediator = Mediator.CreateInstance();
        private readonly List<bool> states = new List<bool>();
        private readonly List<string> lines = new List<string>();

        public LinkTests(DriveFixture drive)
        {
            this.drive = drive;
            PublicInfo.PortName = drive.PortPath;
            // Both handlers are attached before Open so that the connected state Open raises is
            // caught. The first test expects to see exactly one true.
            mediator.ObserverStateHandler += states.Add;
            mediator.CallBack += Trace;
            Assert.True(mediator.Open());
        }

        public void Dispose()
        {
            mediator.Close();
            mediator.ObserverStateHandler -= states.Add;
            mediator.CallBack -= Trace;
            // The filter and work type are reset so the next test does not start with an address
            // hidden from the trace, or with reads and writes refused.
            mediator.SetFilter(new Dictionary<ushort, string>());
            mediator.SetWorkType(WorkType.None);
        }

        private void Trace(object sender, EventArgs e)
        {
            lines.Add(((MessageArgs)e).Message);
        }

        [Fact]
        public void OpenRaisesConnectedAndWrittenValueReadsBack()
        {
            Assert.Equal(new List<bool> { true }, states);
            // Write and Read return 0 on success and -1 when refused or unanswered, as the later
            // tests show.
            Assert.Equal(0, mediator.Write(0x0100, 1234));
            ushort value = 0;
            Assert.Equal(0, mediator.Read(0x0100, ref value));
            Assert.Equal(1234, value);
        }

        [Fact]
        public void LongReadComesBackWhole()
        {
            // 250 registers go out as reads of 100, 100 and 50; the scope area is filled by
            // DataLogFlag=1, a sine wave of period 250.
            Assert.Equal(0, mediator.Write(108, 1));
            var data = new ushort[250];
            Assert.Equal(0, mediator.Read(200, ref data, 250));
            for (int k = 0; k < 250; k++)
            {
                // The cast to short turns the negative half of the wave back into negatives. Near
                // k = 187 the drive holds about -1000 as 64536, which reads as -1000 here.
                Assert.InRange((short)data[k] - 1000 * Math.Sin(2 * Math.PI * k / 250), -1, 1);
            }
        }

        [Fact]
        public void BusyRefusesPlainWritesButNotWriteInBusy()
        {
            mediator.SetWorkType(WorkType.Busy);
            ushort value = 0;
            Assert.Equal(-1, mediator.Write(0x0101, 7));
            Assert.Equal(-1, mediator.Read(0x0101, ref value));
            Assert.Equal(0, mediator.WriteInBusy(0x0101, 7));
            mediator.SetWorkType(WorkType.Idle);
            // Reading 7 back after the switch to Idle shows that WriteInBusy reached the drive.
            Assert.Equal(0, mediator.Read(0x0101, ref value));
            Assert.Equal(7, value);
        }

        [Fact]
        public void WriteSendsLengthValuesAndFailsWithoutAnAnswer()
        {
            // The mediator has no many-register write: the protocol's own, on the mediator's port.
            var bus = new WELNORA.Protocol.Modbus();
            Assert.Equal(0, mediator.Write(0x0105, 9));
            // Only the first 2 of the 3 values go out, to 0x0103 and 0x0104. Since 0x0105 keeps
            // the 9 written above, the count sets how many registers are written, not the array
            // length.
            Assert.Equal(0, bus.Write(0x0103, new ushort[] { 1, 2, 3 }, 2));
            Assert.Equal(2, Ui.Register(0x0104));
            Assert.Equal(9, Ui.Register(0x0105));
            // No drive answers slave 2.
            PublicInfo.SlaveId = 2;
            try
            {
                Assert.Equal(-1, bus.Write(0x0103, 5));
                Assert.Equal(-1, bus.Write(0x0103, new ushort[] { 5 }, 1));
            }
            finally
            {
                // The slave id is restored even when an assert fails, so later tests in the
                // collection still address the answering drive.
                PublicInfo.SlaveId = 1;
            }
        }

        [Fact]
        public void TraceSkipsFilteredAddresses()
        {
            mediator.SetFilter(new Dictionary<ushort, string> { { 7, "" } });
            ushort value = 0;
            mediator.Read(7, ref value);
            mediator.Write(0x0102, 5);
            // The read of the filtered address 7 adds no line. The write line shows the address in
            // hex and the value in decimal.
            Assert.Equal(new List<string> { "写 0x0102 = 5" }, lines);
        }

        [Fact]
        public void MissingPortDoesNotOpen()
        {
            PublicInfo.PortName = "/tmp/no-such-port";
            Assert.False(mediator.Open());
            // Open on a missing port returns false and raises the disconnected state after the
            // true from the constructor's open.
            Assert.Equal(new List<bool> { true, false }, states);
        }
    }

    [Collection("drive")]
    public class SerialbusTests
    {
        private readonly DriveFixture drive;

        public SerialbusTests(DriveFixture drive)
        {
            this.drive = drive;
        }

        [Fact]
        public void OpenDrainCloseOnThePort()
        {
            var bus = new Serialbus(drive.PortPath, 115200, 1);
            Assert.True(bus.Open());
            Assert.True(bus.State());
            // A second bus on another port leaves this one's port open.
            Assert.False(new Serialbus("/tmp/no-such-port", 115200, 1).Open());
            Assert.True(bus.State());
            // A request written beside the bus makes the drive send 7 reply bytes to the port;
            // Read drops them one at a time, 10 ms each.
            using (var other = new FileStream(drive.PortPath, FileMode.Open, FileAccess.Write))
            {
                byte[] request = { 1, 3, 0, 0, 0, 1, 0x84, 0x0A };
                other.Write(request, 0, request.Length);
            }
            // The pause gives the drive time to put its 7-byte reply on the port: address,
            // function, byte count, two data bytes and two CRC bytes.
            Thread.Sleep(300);
            ushort result = 0;
            var watch = Stopwatch.StartNew();
            Assert.Equal(0, bus.Read(0, ref result));
            // Seven bytes at 10 ms each come to about 70 ms, so the 60 ms bound shows the drain
            // happened, with some margin.
            Assert.True(watch.ElapsedMilliseconds >= 60);
            bus.Close();
            Assert.False(bus.State());
        }
    }
}
