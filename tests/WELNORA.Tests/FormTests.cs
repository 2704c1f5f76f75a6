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
using WELNORA.Models;
using WELNORA.Module;
using Xunit;

namespace WELNORA.Tests
{
    /// <summary>
    /// ESS42Form and MSM3Form (FormBase1) through their own controls against the drive stand-in.
    /// Message boxes and modal dialogs are met by a timer on the test thread: it hands each new
    /// one to OnDialog (default: note its text and close it).
    /// </summary>
    [Collection("drive")]
    public class FormTests : IDisposable
    {
        private readonly DriveFixture drive;
        private readonly Mediator mediator = Mediator.CreateInstance();
        private readonly Action<bool> stateHandlers, workHandlers;
        private readonly System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private readonly List<string> shown = new List<string>();
        private Func<Form, bool> onDialog;
        private Form form;

        public FormTests(DriveFixture drive)
        {
            this.drive = drive;
            stateHandlers = mediator.ObserverStateHandler;
            workHandlers = mediator.ObserverWorkTypeHandler;
            GlobalHelper.WriteSettings("Connect", "false");
            GlobalHelper.WriteSettings("Language", "textcn");
            GlobalHelper.WriteSettings("FullName", "WELNORA.Forms.ESS42Form");
            PublicInfo.PortName = drive.PortPath;
            watcher.Tick += Watch;
            watcher.Start();
        }

        public void Dispose()
        {
            try
            {
                if (PublicInfo.SerialPort != null)
                {
                    mediator.Write(0x7E, 1);
                    mediator.Close();
                }
                Pump(200);
                form?.Close();
                form?.Dispose();
            }
            finally
            {
                watcher.Dispose();
                mediator.ObserverStateHandler = stateHandlers;
                mediator.ObserverWorkTypeHandler = workHandlers;
                mediator.SetWorkType(WorkType.None);
                GlobalHelper.WriteSettings("Connect", "false");
                GlobalHelper.WriteSettings("Language", "textcn");
            }
        }

        private void Watch(object sender, EventArgs e)
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                if (dialog is FormBase1 || !dialog.Visible || dialog is WELNORA.Dialogs.ProgressDialog || !handled.Add(dialog))
                {
                    continue;
                }
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                shown.Add(text != null ? (string)text.GetValue(dialog) : dialog.GetType().Name);
                // 在消息循环里处理，回调里再弹出的对话框由下一次计时处理
                dialog.BeginInvoke(new Action(() =>
                {
                    if (text != null || onDialog == null || !onDialog(dialog))
                    {
                        dialog.Close();
                    }
                }));
            }
        }

        private static void Pump(int ms)
        {
            Pump(() => false, ms);
        }

        private static bool Pump(Func<bool> until, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until())
                {
                    return true;
                }
                Thread.Sleep(20);
            }
            return until();
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            return root.Controls.Find(name, true).OfType<T>().First();
        }

        private ToolStripItem Status(string name)
        {
            return Find<StatusStrip>(form, "statusStrip1").Items[name];
        }

        private ToolStripMenuItem Menu(string name)
        {
            return (ToolStripMenuItem)Find<MenuStrip>(form, "menuStrip1").Items.Find(name, true).First();
        }

        private DataGridView Grid(string module)
        {
            return Find<DataGridView>(Find<RegisterModule>(form, module), "dgvRegister");
        }

        private static DataGridViewRow Row(DataGridView grid, string address)
        {
            return grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Address"].Value == address && r.Visible);
        }

        private T Open<T>() where T : Form, new()
        {
            var window = new T();
            form = window;
            window.Show();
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
            Assert.True(Pump(() => serial.State == 0 && ReadDone()));
        }

        private bool ReadDone()
        {
            return Grid("registerModule2").Rows.Cast<DataGridViewRow>().Where(r => r.Visible && r.Cells["Address"].Value != null)
                .All(r => r.Cells["SetValue"].Tag != null);
        }

        private static int Register(ushort address)
        {
            ushort value = 0;
            Assert.Equal(0, Mediator.CreateInstance().Read(address, ref value));
            return value;
        }

        [Theory]
        [InlineData("WELNORA.Forms.ESS42Form", "ESS42 V1.0")]
        [InlineData("WELNORA.Forms.MSM3Form", "MSM3 V1.2")]
        public void ProgramMainOpensTheWindowNamedInSettings(string fullName, string softwareNo)
        {
            GlobalHelper.WriteSettings("FullName", fullName);
            string title = null;
            onDialog = null;
            var close = new System.Windows.Forms.Timer { Interval = 500 };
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
                typeof(FormBase1).Assembly.GetType("WELNORA.Forms.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            Assert.Equal(GlobalHelper.ReadSettings("FormText") + softwareNo, title);
        }

        [Fact]
        public void ConnectAndDisconnectBySerialModule()
        {
            Open<ESS42Form>();
            Connect();
            SerialModule serial = Find<SerialModule>(form, "serialModule1");
            Assert.Same(mediator, Find<RegisterModule>(form, "registerModule1").Mediator);
            Assert.Equal("true", GlobalHelper.ReadSettings("Connect"));

            Find<Button>(serial, "btnDisconnect").PerformClick();
            Assert.True(Pump(() => serial.State == 1));
            Assert.Null(Find<RegisterModule>(form, "registerModule1").Mediator);
            Assert.Null(PublicInfo.SerialPort);
        }
    }
}
