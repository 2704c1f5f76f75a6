/*
 * Serves as the base main window of a drive-configuration tool, tying a shared Mediator to the
 * serial module, the registered modules and the register-bound switch controls. FormBase_Load
 * creates the Mediator and subscribes ConnectState, SetControlEnable and every module and switch,
 * so Modules and Switchs must be filled before Load. A connect or disconnect notification reaches
 * ConnectState, which hands the Mediator to the modules and starts or stops the switches. Two
 * background loops keep trying to connect and refresh the status strip, and the State and isExist
 * flags gate both loops. The language menu sets the localized label prefixes that every status
 * readout prepends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WELNORA.BLL;
using WELNORA.Common;
using WELNORA.Controls;
using WELNORA.Dialogs;
using WELNORA.Module;
using WELNORA.Models;
using System.Diagnostics;
using static WELNORA.Models.DriverManage;
using System.Threading;

namespace WELNORA.Forms
{
    public partial class FormBase1 : Form
    {
        /// <summary>
        /// Created in FormBase_Load and null before it, which is why the serial callback and the
        /// connect loop check for null.
        /// </summary>
        public Mediator mediator;

        //驱动器类型与型号对应关系
        public Dictionary<string, string[]> DriveTypes;

        //主窗口运行过程中。异常窗口会带来反馈
        public EventHandler Callback;

        //窗口是否存在标志位
        private bool isExist = false;

        //驱动器连接状态标志位
        private bool State = false;

        /// <summary>
        /// Once the password dialog is accepted in tabControl1_Selecting, this stays true, so the
        /// page is not guarded again while the form lives.
        /// </summary>
        private bool Unlock = false;

        /// <summary>
        /// On each connection change, every module receives the Mediator (or null) and a work-type
        /// callback. Entries added after Load get no callback.
        /// </summary>
        public Dictionary<string, Module.ModuleBase> Modules = new Dictionary<string, ModuleBase>();

        /// <summary>
        /// Every switch here routes its Click callback to swtichControl1_Click and is started or
        /// closed on connect or disconnect. Entries must exist before Load.
        /// </summary>
        public Dictionary<string, WELNORA.Controls.ControlBase> Switchs = new Dictionary<string, ControlBase>();
        
 
        /// <summary>
        /// Empty virtual hook for derived forms.
        /// </summary>
        protected virtual void ShowMessage(object sender, EventArgs e)
        {
        }

        public FormBase1()
        {
            // Subscribing to the serial module lets opening or closing the port start a connection
            // attempt or close the Mediator.
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            serialModule1.Callback += serialModule1_Callback;
        }

        /// <summary>
        /// Handles the callback of every switch in Switchs. It does nothing while disconnected, and
        /// MessageArgs.Message selects between writing the switch's bit field and reading it back.
        /// </summary>
        private void swtichControl1_Click(object sender, EventArgs e)
        {
            if (!State)
            {
                return;
            }
            
            SwitchControl switchControl = sender as SwitchControl;
            MessageArgs ma = e as MessageArgs;

            ushort data = 0;
            // The Address is parsed as base 16, so "0x000A" gives register 10.
            int Address = Convert.ToInt32(switchControl.Address,16);
            
            // This is a read-modify-write. Several switches share one register, so the current
            // word is read first and only the switch's own bit field is replaced; without that
            // word nothing is written or shown.
            if (mediator.Read((ushort)Address, ref data) != 0)
            {
                return;
            }
            // The mask keeps every bit outside the switch's field. For example, with Length 2 and
            // BitIndex 4, the loop gives 0b11, shifting gives 0x30, and inverting clears only bits
            // 4 and 5.
            if (ma.Message == "WRITE")
            {
                //将待写入的位全部置为0
                int bitmask = 0;
                for (int i = 0; i < switchControl.Length; i++)
                {
                    bitmask += (1 << i);
                }
                bitmask = ~(bitmask << switchControl.BitIndex);

                //获取控件状态发送给驱动器
                int switchBit = switchControl.State ? 1 : 0;
                // Only 0 or 1 is placed at BitIndex. For example, with data 0x0035, the mask above
                // and State true: 0x0035 & ~0x30 = 0x0005, plus 1<<4, gives 0x0015 written back.
                int newdata = ((data & bitmask) + (switchBit << switchControl.BitIndex));
                mediator.Write((ushort)Address, (ushort)newdata);
            }
            else if (ma.Message == "READ")
            {
                int bitmask = 0;
                for (int i = 0; i < switchControl.Length; i++)
                {
                    bitmask += 1 << i;
                }
                // The field is shifted down and masked, and any nonzero value counts as on. For
                // example, with data 0x0015, BitIndex 4 and Length 2: (0x15>>4)&3 = 1, so State
                // becomes true.
                int newdata = (ushort)((data >> switchControl.BitIndex) & (bitmask));
                switchControl.State = (newdata == 0 ? false : true);
            }
        }


        /// <summary>
        /// Reacts to the serial module's port operations and shows any exception in a message box
        /// instead of letting it propagate.
        /// </summary>
        private void serialModule1_Callback(object sender, EventArgs e)
        {
            SerialEventArgs args = e as SerialEventArgs;
            try
            {
                if (args.OperateType == OperateType.OpenPort)
                {
                    TryConnectDriver(new object());
                }
                else if (args.OperateType == OperateType.ClosePort)
                {
                    if (mediator != null)
                    {
                        mediator.Close();
                    }
                    // Setting isExist ends the ConnectThread loop, so closing the port also stops
                    // the automatic reconnect attempts.
                    isExist = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }



        //在其他线程定时处理连接，避免卡死
        private void ConnectThread()
        {
            // Cleared at entry so the loop runs until the form closes or the port is closed.
            isExist = false;
            while (!isExist)
            {
                Thread.Sleep(1000);
                if (mediator!=null)
                {
                    // The "Connect" setting is re-read on every pass, so switching it at runtime
                    // opens or closes the link within about a second.
                    bool connect = bool.Parse(GlobalHelper.ReadSettings("Connect"));
                    if (connect && (!State) && (!isExist))
                    {
                        Console.WriteLine("尝试连接");
                        // isExist is checked again around Open so that no success or failure
                        // message is raised once closing has begun.
                        if (!mediator.Open()&& (!isExist))
                        {
                            if (Callback != null)
                            {
                                Callback(this, new MessageArgs(GetLanguageText("ConnectFailure")));
                            }
                        }
                        else if (!isExist)
                        {
                            Console.WriteLine("连接成功");
                            if (Callback != null)
                            {
                                Callback(this, new MessageArgs(GetLanguageText("ConnectSuccess")));
                            }
                        }
                    }
                    else if (!connect && State && (!isExist) && mediator != null)
                    {
                        mediator.Close();
                    }
                }
                
            }
        }


        //尝试连接驱动器
        private void TryConnectDriver(object obj)
        {
            // Nothing is tried before Load has created the Mediator. A failed open is reported to
            // the user directly.
            if (mediator == null)
            {
                return;
            }
            if (!mediator.Open())
            {
                MessageBox.Show(GetLanguageText("ConnectFailure"));
            }
        }

        /// <summary>
        /// Mediator state observer. State is updated at once so the polling loops react, while the
        /// control work is queued with BeginInvoke onto the form's thread.
        /// </summary>
        private void ConnectState(bool state)
        {
            this.State = state;
            if (state)
            {
                // Modules get the Mediator before the queued UI work that reads the drive type and
                // version.
                SetModuleMediator(mediator);    
                this.BeginInvoke(new Action(() =>
                {
                    SetControlBaseStart();            
                    InitDriveInfo();
                    InitVersionNo();
                }));
            }
            else
            {
                // Passing null detaches every module from the link when the connection drops.
                SetModuleMediator(null);
                this.BeginInvoke(new Action(() =>
                {
                    SetControlBaseClose();
                }));
            }

        }

        private void SetModuleMediator(Mediator mediator)
        {
            foreach (ModuleBase item in Modules.Values)
            {
                item.SetMediator(mediator);
            }
        }


        private void SetControlBaseStart()
        {
            foreach (ControlBase item in Switchs.Values)
            {
                item.StartControl();
            }
        }


        private void SetControlBaseClose()
        {
            foreach (ControlBase item in Switchs.Values)
            {
                item.CloseControl();
            }
        }

        /// <summary>
        /// Opens the help file named in settings, resolved against the application base directory,
        /// with the shell "Open" verb. A failure is shown with a localized prefix.
        /// </summary>
        private void tsmiExplain_Click(object sender, EventArgs e)
        {
            try
            {
                Process HelpFileProcess = new Process();
                string fileName = AppDomain.CurrentDomain.BaseDirectory + GlobalHelper.ReadSettings("HelpFileName");
                HelpFileProcess.StartInfo.FileName = fileName;
                HelpFileProcess.StartInfo.Verb = "Open";
                HelpFileProcess.StartInfo.CreateNoWindow = true;
                HelpFileProcess.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(GetLanguageText("OpenOperationExp") + "\r\n" + ex.ToString());
            }
        }


        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            AboutDialog about = new AboutDialog();
            about.ShowDialog();
        }

        /// <summary>
        /// Order matters here. DriveTypes is built first, then the Mediator, then all observers.
        /// The serial module is subscribed before ConnectState, so it is notified first on each
        /// state change.
        /// </summary>
        private void FormBase_Load(object sender, EventArgs e)
        {
            InitDriveTypes();
            mediator = Mediator.CreateInstance();
            mediator.ObserverStateHandler += serialModule1.ConnectState;
            mediator.ObserverStateHandler += ConnectState;
            mediator.ObserverWorkTypeHandler += SetControlEnable;
            foreach (var item in Modules.Values)
            {
                mediator.ObserverWorkTypeHandler += item.CallbackEnable;
            }

            foreach (ControlBase item in Switchs.Values)
            {
                item.Callback += swtichControl1_Click;
            }
        }

        /// <summary>
        /// Tag holds the settings "FullName" key that every Init* readout uses to look up
        /// Driver.Infos, so it must be set before any of them run.
        /// </summary>
        protected virtual void InitFormBaseText()
        {
            Tag = GlobalHelper.ReadSettings("FullName");
            // The window title is the "FormText" setting followed by the SoftwareNo of this driver
            // entry.
            Text = GlobalHelper.ReadSettings("FormText") + Driver.Infos[Tag.ToString()].SoftwareNo;
            string language = GlobalHelper.ReadSettings("Language");
            if (language == "textcn")
            {
                中文ToolStripMenuItem.CheckState = CheckState.Checked;
                // Invoking the click handler applies the stored language exactly as a menu click
                // would: it checks the item, rewrites the setting, sets the label prefixes and
                // rereads the drive info.
                中文ToolStripMenuItem_Click(中文ToolStripMenuItem, new EventArgs());
            }
            else
            {
                englishToolStripMenuItem.CheckState = CheckState.Checked;
                中文ToolStripMenuItem_Click(englishToolStripMenuItem, new EventArgs());
            }
        }

        /// <summary>
        /// Both loops are background threads, so they do not keep the process alive after the last
        /// window closes.
        /// </summary>
        protected virtual void InitConnectThread()
        {
            new Thread(ConnectThread) { IsBackground = true }.Start();
            new Thread(WorkerThread) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Work-type observer. It enables or disables the five action buttons and the serial module
        /// together on the form's thread.
        /// </summary>
        private void SetControlEnable(bool Enable)
        {
            this.BeginInvoke(new Action(() =>
            {
                
                this.btnClearFlashFlag.Enabled = Enable;
                this.btnReadEEPROMFlag.Enabled = Enable;
                this.btnSaveFlashFlag.Enabled = Enable;
                this.btnUpdateFlag.Enabled = Enable;
                this.btnUpdateProgram.Enabled = Enable;
                this.serialModule1.Enabled = Enable;
            }));
        }

        /// <summary>
        /// The "DriveType" text is split on '|', and the i-th type takes its models from
        /// "DriveMode" + (i+1). For example, "A|B" maps A to DriveMode1 and B to DriveMode2. A
        /// repeated type name makes Add throw.
        /// </summary>
        private void InitDriveTypes()
        {
            DriveTypes = new Dictionary<string, string[]>();
            string driveType = GetLanguageText("DriveType");
            string[] driveTypes = driveType.Split('|');
            for (int i = 0; i < driveTypes.Length; i++)
            {
                string key = "DriveMode" + (i + 1);
                string[] value = GetLanguageText(key).Split('|');
                DriveTypes.Add(driveTypes[i], value);
            }
        }

        private void InitDriveInfo()
        {
            try
            {

                // A register address of -1 in Driver.Infos means the drive has no such value, so
                // the labels are hidden.
                if (Driver.Infos[Tag.ToString()].DriverNo == -1  || (!State))
                {
                    txtDriverType.Visible = false;
                    txtDriverModel.Visible = false;
                    return;
                }

                txtDriverType.Visible = true;
                txtDriverModel.Visible = true;

                ushort data = 0;
                int address = Driver.Infos[Tag.ToString()].DriverNo;
                int error = mediator.Read((ushort)address, ref data);
                if (error == 0)
                {
                    // The high byte is a 1-based type and the low byte a 1-based model. For
                    // example, 0x0203 gives TypeIndex 2 and ModeIndex 3, then the second
                    // DriveTypes key and the third model in its list.
                    PublicInfo.TypeIndex = data >> 8;
                    PublicInfo.ModeIndex = data & 0xff;
                    int type = (data >> 8) - 1;
                    int model = (data & 0xff) - 1;
                    string key = DriveTypes.ElementAt(type).Key;
                    txtDriverType.Text = txtDriverType.Tag.ToString() + key;
                    txtDriverModel.Text = txtDriverModel.Tag.ToString() + DriveTypes[key][model];
                }
                else if (error == -1)
                {
                    txtDriverType.Text = txtDriverType.Tag.ToString() + "NULL";
                    txtDriverModel.Text = txtDriverModel.Tag.ToString() + "NULL";
                }
            }
            catch (Exception ex)
            {
                string msg = GetLanguageText("ReadDriverTypeExp") + "\r\n" + ex.ToString();
                // Any failure marks the link as down, which stops WorkerThread from polling
                // further.
                State = false;
                MessageBox.Show(msg);
            }
        }

        private void InitVersionNo()
        {
            try
            {
                if (Driver.Infos[Tag.ToString()].VersionNo == -1 || (!State))
                {
                    txtVersionNo.Visible = false;
                    return;

                }
                txtVersionNo.Visible = true;
                ushort data = 0;
                int address = Driver.Infos[Tag.ToString()].VersionNo;
                int error = mediator.Read((ushort)address, ref data);
                if (error == 0)
                {
                    // The prefix comes straight from GetLanguageText by control name, which is the
                    // same text the language handler stores in Tag.
                    txtVersionNo.Text = GetLanguageText(txtVersionNo.Name) + data.ToString();
                }
                else if (error == -1)
                {
                    txtVersionNo.Text = GetLanguageText(txtVersionNo.Name) + "NULL";
                }

            }
            catch (Exception ex)
            {
                string msg = GetLanguageText("ReadDriverVersionExp") + "\r\n" + ex.ToString();
                State = false;
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Shared Click handler of all five action buttons. Derived forms override it and can tell
        /// the buttons apart by sender.
        /// </summary>
        protected virtual void btnUpdateFlag_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Polls forever. It sleeps PublicInfo.DataInterval milliseconds, then refreshes all six
        /// readouts while State is true and the window handle exists.
        /// </summary>
        private void WorkerThread()
        {
            while (true)
            {
                Thread.Sleep(PublicInfo.DataInterval);
                if (State && IsHandleCreated)
                {
                    // 状态栏标签只能在界面线程上刷新(窗口关闭后不再刷新)
                    this.Invoke(new Action(() =>
                    {
                        InitGivenSpeed();
                        InitRotateSpeed();
                        InitBusVoltage();
                        InitInputPulse();
                        InitOutputPulse();
                        InitPositionError();
                    }));
                }
            }
        }

        /// <summary>
        /// Public readout. As in the other readouts, -1 hides the label and a failure clears State.
        /// </summary>
        public void InitBusVoltage()
        {
            try
            {

                if (Driver.Infos[Tag.ToString()].BusVoltage == -1)
                {
                    txtBusVoltage.Visible = false;
                    return;

                }
                txtBusVoltage.Visible = true;
                ushort[] data = new ushort[1];
                int address = Driver.Infos[Tag.ToString()].BusVoltage;
                int error = mediator.Read((ushort)address, ref data, 1);
                if (error == 0)
                {
                    // The raw word is in hundredths of a volt. For example, 2400 is shown as
                    // "24.00V".
                    double voltage = data[0] * 1.0 / 100;
                    txtBusVoltage.Text = txtBusVoltage.Tag.ToString() + voltage.ToString("f2") + "V";
                }
                else if (error == -1)
                {
                    txtBusVoltage.Text = txtBusVoltage.Tag.ToString() + "NULL";
                }
            }
            catch (Exception ex)
            {
                State = false;
                MessageBox.Show(ex.ToString());
            }
        }

        private void InitRotateSpeed()
        {
            try
            {

                if (Driver.Infos[Tag.ToString()].Speed2 == -1)
                {
                    txtReportSpeed.Visible = false;
                    return;

                }
                txtReportSpeed.Visible = true;
                ushort[] data = new ushort[1];
                int address = Driver.Infos[Tag.ToString()].Speed2;
                int error = mediator.Read((ushort)address, ref data, 1);
                if (error == 0)
                {
                    // The unsigned word is reinterpreted as signed so reverse speeds show as
                    // negative. For example, 0xFFF6 becomes -10 rpm.
                    short speed = (short)(data[0]);
                    txtReportSpeed.Text = txtReportSpeed.Tag.ToString() + speed + "rpm";
                }
                else if (error == -1)
                {
                    txtReportSpeed.Text = txtReportSpeed.Tag.ToString() + "NULL";
                }
            }
            catch (Exception ex)
            {
                State = false;
                MessageBox.Show(ex.ToString());
            }
        }

        private void InitGivenSpeed()
        {
            try
            {

                if (Driver.Infos[Tag.ToString()].Speed1 == -1)
                {
                    txtGivenSpeed.Visible = false;
                    return;

                }
                txtGivenSpeed.Visible = true;
                ushort[] data = new ushort[1];
                int address = Driver.Infos[Tag.ToString()].Speed1;
                int error = mediator.Read((ushort)address, ref data, 1);
                if (error == 0)
                {
                    // The same signed reinterpretation applies as for the feedback speed. For
                    // example, 0x0064 is shown as 100 rpm.
                    short speed = (short)(data[0]);
                    txtGivenSpeed.Text = txtGivenSpeed.Tag.ToString() + speed + "rpm";
                }
                else if (error == -1)
                {
                    txtGivenSpeed.Text = txtGivenSpeed.Tag.ToString() + "NULL";
                }
            }
            catch (Exception ex)
            {
                State = false;
                MessageBox.Show(ex.ToString());
            }
        }

        private void InitInputPulse()
        {
            try
            {

                if (Driver.Infos[Tag.ToString()].InputPulse == -1)
                {
                    txtInputPulse.Visible = false;
                    return;

                }
                txtInputPulse.Visible = true;
                ushort[] data = new ushort[2];
                int address = Driver.Infos[Tag.ToString()].InputPulse;
                int error = mediator.Read((ushort)address, ref data, 2);
                if (error == 0)
                {
                    // Two words are read with the low word first. For example, data[0]=0x0010 and
                    // data[1]=0x0002 give 16 + 2*65536 = 131088.
                    int pulse = data[0] + data[1] * 0x10000;
                    txtInputPulse.Text = txtInputPulse.Tag.ToString() + pulse;
                }
                else if (error == -1)
                {
                    txtInputPulse.Text = txtInputPulse.Tag.ToString() + "NULL";
                }
            }
            catch (Exception ex)
            {
                State = false;
                MessageBox.Show(ex.ToString());
            }
        }

        private void InitOutputPulse()
        {
            try
            {
                if (Driver.Infos[Tag.ToString()].OutputPulse == -1)
                {
                    txtOutputPulse.Visible = false;
                    return;
                }
                txtOutputPulse.Visible = true;
                ushort[] data = new ushort[2];
                int address = Driver.Infos[Tag.ToString()].OutputPulse;
                int error = mediator.Read((ushort)address, ref data, 2);
                if (error == 0)
                {
                    // Same two-word, low-word-first layout as the input pulse count.
                    int pulse = data[0] + data[1] * 0x10000;
                    txtOutputPulse.Text = txtOutputPulse.Tag.ToString() + pulse;
                }
                else if (error == -1)
                {
                    txtOutputPulse.Text = txtOutputPulse.Tag.ToString() + "NULL";
                }

            }
            catch (Exception ex)
            {
                State = false;
                MessageBox.Show(ex.ToString());
            }
        }

        private void InitPositionError()
        {
            try
            {
                if (Driver.Infos[Tag.ToString()].PositionErr == -1)
                {
                    txtPosition.Visible = false;
                    return;
                }
                txtPosition.Visible = true;
                ushort[] data = new ushort[1];
                int address = Driver.Infos[Tag.ToString()].PositionErr;
                int error = mediator.Read((ushort)address, ref data, 1);
                if (error == 0)
                {
                    // The position error is a single word shown as a signed 16-bit value.
                    short pulse = (short)(data[0]);
                    txtPosition.Text = txtPosition.Tag.ToString() + pulse;
                }
                else if (error == -1)
                {
                    txtPosition.Text = txtPosition.Tag.ToString() + "NULL";
                }
            }
            catch (Exception ex)
            {
                State = false;
                MessageBox.Show(ex.ToString());
            }
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected virtual void tsmiOpen_Click(object sender, EventArgs e)
        {
          
        }

        protected virtual void tsmiSave_Click(object sender, EventArgs e)
        {

        }

        private void FormBase1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the ConnectThread loop. WorkerThread keeps running but stops refreshing once
            // State is false or no handle exists.
            isExist = true;
        }

        /// <summary>
        /// Handles both language items. The sender's Name selects which one is checked and which
        /// value goes into the "Language" setting.
        /// </summary>
        private void 中文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            
            if (item.Name == 中文ToolStripMenuItem.Name)
            {
                中文ToolStripMenuItem.CheckState = CheckState.Checked;
                englishToolStripMenuItem.CheckState = CheckState.Unchecked;
                GlobalHelper.WriteSettings("Language", "textcn");
            }
            else if (item.Name == englishToolStripMenuItem.Name)
            {
                中文ToolStripMenuItem.CheckState = CheckState.Unchecked;
                englishToolStripMenuItem.CheckState = CheckState.Checked;
                GlobalHelper.WriteSettings("Language", "texten");
            }
            // Derived forms relocalize first, then every status label gets its prefix in Tag, and
            // finally drive types, drive info and version are rebuilt in the new language.
            LanguageChanged();
            txtBusVoltage.Tag = GetLanguageText(txtBusVoltage.Name);
            txtDriverModel.Tag = GetLanguageText(txtDriverModel.Name);
            txtDriverType.Tag = GetLanguageText(txtDriverType.Name);
            txtGivenSpeed.Tag = GetLanguageText(txtGivenSpeed.Name);
            txtInputPulse.Tag = GetLanguageText(txtInputPulse.Name);
            txtOutputPulse.Tag = GetLanguageText(txtOutputPulse.Name);
            txtPosition.Tag = GetLanguageText(txtPosition.Name);
            txtReportSpeed.Tag = GetLanguageText(txtReportSpeed.Name);
            txtVersionNo.Tag = GetLanguageText(txtVersionNo.Name);
            InitDriveTypes();
            InitDriveInfo();
            InitVersionNo();
        }

        /// <summary>
        /// Returns "" when no row matches or when lookup throws, so callers simply get an empty
        /// prefix.
        /// </summary>
        private string GetLanguageText(string name)
        {
            try
            {
                // Keys are looked up under the status-strip section. The text comes from the
                // column named by PublicInfo.LanguageText, which depends on the chosen language.
                string key = "SSD1Form.statusStrip1." + name;
                string expression = string.Format("name='{0}'", key);
                var data = PublicInfo.LanguageTable.Select(expression).FirstOrDefault();
                if (data == null)
                {
                    return "";
                }
                else
                {
                    return data[PublicInfo.LanguageText].ToString();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }



        private void englishToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {

        }

        public virtual void LanguageChanged()
        {
        }

        private void 参数管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename = GlobalHelper.ReadSettings("DefaultFile");
            ParamForm form = new ParamForm(filename);
            form.ShowDialog();
        }

        /// <summary>
        /// Guards tab page 1 behind PasswordForm. A Cancel result vetoes the selection, and any
        /// other result unlocks it for the rest of the session.
        /// </summary>
        protected void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (Unlock)
            {
                return;
            }
            if (e.TabPageIndex == 1)
            {
                PasswordForm form = new PasswordForm();
                DialogResult result = form.ShowDialog();
                // The dialog is disposed as soon as it closes. Its result was already captured, so
                // the later check still works.
                form.Dispose();
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                Unlock = true;
            }
        }

        private void modbus命令ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the serial tool as a modal dialog, which blocks this window until it closes.
        /// </summary>
        private void 串口工具ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScriptForm1 form = new ScriptForm1();
            form.ShowDialog();
        }

        private void 波形比较ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the wave comparison window modally, like the serial tool.
            WaveForm waveform = new WaveForm();
            waveform.ShowDialog();
        }

        
    }
}
