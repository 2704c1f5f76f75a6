using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using WELNORA.Common;
using Xunit;

namespace WELNORA.Tests
{
    /// <summary>
    /// Test classes that use the drive stand-in or open windows share this collection, so they run
    /// one after another.
    /// </summary>
    [CollectionDefinition("drive")]
    public class DriveCollection : ICollectionFixture<DriveFixture>
    {
    }

    /// <summary>
    /// Starts stubs/drive_sim.py on a port path of its own, points PublicInfo.PortName at it and
    /// stops it at the end. QLog receives each Q command the drive gets, one line each.
    /// </summary>
    public class DriveFixture : IDisposable
    {
        public string PortPath { get; } = "/tmp/ttyUSB-test-" + Process.GetCurrentProcess().Id;

        public string QLog { get; } = Path.Combine(Path.GetTempPath(), "drive-q-" + Process.GetCurrentProcess().Id + ".log");

        private readonly Process sim;

        public DriveFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "drive_sim.py")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            File.Delete(QLog);
            sim = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(dir, "stubs", "drive_sim.py")}\" {PortPath} --qlog \"{QLog}\"") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(PortPath); i++)
            {
                Thread.Sleep(50);
            }
            PublicInfo.PortName = PortPath;
            PublicInfo.BaudRate = 115200;
        }

        public void Dispose()
        {
            sim.Kill();
            sim.WaitForExit();
            File.Delete(PortPath);
            File.Delete(QLog);
        }
    }
}
