/*
 * A WinForms panel that shows a device's serial link, response time, auto-execute and I/O pin
 * settings, and pushes each change to a device register. StartModule loads three SQLite tables
 * into the shared DataTables, fills the controls from them and only then attaches the change
 * handlers. Each handler writes through Mediator.Write and treats a zero return as success; the
 * matching table row changes only in that case. The Load handler separately subscribes every I/O
 * control's Callback to one shared handler. CloseModule writes the three tables back to SQLite.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WELNORA.Common;
using WELNORA.Controls;
using WELNORA.Models;

namespace WELNORA.Module
{
    public class QConfigModule : ModuleBase, IModule
    {
        /// <summary>
        /// InitializeComponent never assigns this field, so Dispose finds it null unless other code
        /// sets it.
        /// </summary>
        private IContainer components;

        private GroupBox groupBox1;

        private ComboBox cmbBaudRate;

        private Label label1;

        private Button btnCommunication;

        private ComboBox cmbStopBit;

        private Label label5;

        private ComboBox cmbCheckBit;

        private Label label4;

        private ComboBox cmbDataBit;

        private Label label3;

        private ComboBox cmbType;

        private Label label2;

        private GroupBox groupBox2;

        private Label label7;

        private NumericUpDown nbrResponseTime;

        private Label label6;

        private GroupBox groupBox3;

        private RadioControl radioControl2;

        private RadioControl rcAutoExecute;

        private GroupBox groupBox4;

        private InputControl1 inputControl17;

        private InputControl1 inputControl16;

        private InputControl1 inputControl15;

        private InputControl1 inputControl14;

        private InputControl1 inputControl13;

        private InputControl1 inputControl12;

        private InputControl1 inputControl11;

        private InputControl1 inputControl110;

        private InputControl1 inputControl19;

        private InputControl1 inputControl18;

        private Panel panel1;

        private Panel panel2;

        private InputControl1 inputControl112;

        private InputControl1 inputControl111;

        /// <summary>
        /// These tables are static, so every instance shares them. StartModule replaces them and
        /// CloseModule writes them back.
        /// </summary>
        private static DataTable dtBaseParam = new DataTable();

        /// <summary>
        /// Holds one row per I/O control, keyed by the title column, with checkbit, functype and
        /// filter stored as integer strings.
        /// </summary>
        private static DataTable dtIOParam = new DataTable();

        /// <summary>
        /// Only row 0 is read or written; its five columns hold combo indices as strings.
        /// </summary>
        private static DataTable dtSerialParam = new DataTable();

        public QConfigModule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The table stores combo indices, not the shown values. For example, baud "5" selects
        /// 115200. The item order in each combo must match both the stored index and the bit layout
        /// written to 0x0013.
        /// </summary>
        private void InitSerialParamView()
        {
            // Each value must parse as an integer within its combo's item range. Otherwise
            // int.Parse throws FormatException, or the SelectedIndex assignment throws
            // ArgumentOutOfRangeException.
            cmbType.SelectedIndex = int.Parse(dtSerialParam.Rows[0]["serialtype"].ToString());
            cmbDataBit.SelectedIndex = int.Parse(dtSerialParam.Rows[0]["databit"].ToString());
            cmbCheckBit.SelectedIndex = int.Parse(dtSerialParam.Rows[0]["checkbit"].ToString());
            cmbStopBit.SelectedIndex = int.Parse(dtSerialParam.Rows[0]["stopbit"].ToString());
            cmbBaudRate.SelectedIndex = int.Parse(dtSerialParam.Rows[0]["baudrate"].ToString());
        }

        private void InitIOParamView()
        {
            // Walking the enumerator by hand and disposing it in finally behaves the same as a
            // foreach over groupBox4.Controls.
            IEnumerator enumerator = groupBox4.Controls.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    InputControl1 current = enumerator.Current as InputControl1;
                    if (current != null)
                    {
                        // Each InputControl1 in groupBox4 needs a row whose title equals its Title
                        // exactly, including the full-width colon, as in "X0：". If no row matches,
                        // FirstOrDefault returns null and the next line throws.
                        string filter = string.Format("title='{0}'", current.Title);
                        DataRow dataRow = dtIOParam.Select(filter).FirstOrDefault<DataRow>();
                        current.CheckBit = int.Parse(dataRow["checkbit"].ToString());
                        current.FuncType = int.Parse(dataRow["functype"].ToString());
                        current.Filter = int.Parse(dataRow["filter"].ToString());
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        private void InitBaseParamView()
        {
            string autoExecuteFilter = string.Format("name='{0}'", "AutoExecute");
            // If no row is named AutoExecute, FirstOrDefault returns null and the next dereference
            // throws.
            DataRow autoExecuteRow = dtBaseParam.Select(autoExecuteFilter).FirstOrDefault<DataRow>();
            // A stored "1" checks radioControl2. This matches the 1 written when rcAutoExecute is
            // unchecked.
            this.radioControl2.Checked = autoExecuteRow["value"].ToString() == "1";
            string responseTimeFilter = string.Format("name='{0}'", "ResponseTime");
            DataRow responseTimeRow = dtBaseParam.Select(responseTimeFilter).FirstOrDefault<DataRow>();
            // The control allows 0 to 20, so a stored value outside that range makes this
            // assignment throw.
            this.nbrResponseTime.Value = int.Parse(responseTimeRow["value"].ToString());
        }

        public void StartModule()
        {
            // The static tables are replaced outright, so edits held in the old tables and not yet
            // saved by CloseModule are dropped.
            dtBaseParam = SqliteHelper1.GetTableData("BaseParamTable");
            dtIOParam = SqliteHelper1.GetTableData("IOParamTable");
            dtSerialParam = SqliteHelper1.GetTableData("SerialParamTable");
            InitSerialParamView();
            InitIOParamView();
            InitBaseParamView();
            // Handlers are attached only after the Init methods have filled the controls.
            // Otherwise setting nbrResponseTime.Value would write to the device and the table
            // while the panel loads.
            rcAutoExecute.CheckedChanged += new System.EventHandler(rcAutoExecute_CheckedChanged);
            // StartModule should run once per instance, because each call adds another
            // subscription and each change would then write to the device once per subscription.
            nbrResponseTime.ValueChanged += new System.EventHandler(nbrResponseTime_ValueChanged);
        }

        public void CloseModule()
        {
            // This saves only the values that the device accepted, because each handler updates
            // its row after a successful write.
            SqliteHelper1.UpdateTableData("BaseParamTable", dtBaseParam);
            // Each table is saved under the same name it was loaded from in StartModule.
            SqliteHelper1.UpdateTableData("IOParamTable", dtIOParam);
            SqliteHelper1.UpdateTableData("SerialParamTable", dtSerialParam);
        }

        private void btnCommunication_Click(object sender, System.EventArgs e)
        {
            if (this.Mediator != null)
            {
                string offsetAddr = "0x0013";
                // Base 16 turns "0x0013" into register 19.
                int address = Convert.ToInt32(offsetAddr, 16);
                int value = 0;
                value = value + this.cmbType.SelectedIndex;
                value = value + (this.cmbDataBit.SelectedIndex << 1);
                value = value + (this.cmbCheckBit.SelectedIndex << 2);
                value = value + (this.cmbStopBit.SelectedIndex << 4);
                // One register word at 0x0013 carries all five serial fields: type in bit 0, data
                // bits in bit 1, parity in bits 2-3, stop bits in bit 4 and baud rate from bit 5
                // up. For example, RS-485 Modbus (1), 8 data bits (0), even parity (2), 2 stop
                // bits (1) and 115200 (5) give 1 + 0 + 8 + 16 + 160 = 185.
                value = value + (this.cmbBaudRate.SelectedIndex << 5);
                // A nonzero return counts as failure; the combos keep the user's choice even
                // though the device did not take it.
                if (this.Mediator.Write((ushort)address, (ushort)value) != 0)
                {
                    MessageBox.Show("通讯配置失败！");
                    return;
                }
                // The table changes only after the device accepts the write, so a failed write
                // leaves the saved settings as they were.
                dtSerialParam.Rows[0]["baudrate"] = this.cmbBaudRate.SelectedIndex.ToString();
                dtSerialParam.Rows[0]["checkbit"] = this.cmbCheckBit.SelectedIndex.ToString();
                dtSerialParam.Rows[0]["serialtype"] = this.cmbType.SelectedIndex.ToString();
                dtSerialParam.Rows[0]["stopbit"] = this.cmbStopBit.SelectedIndex.ToString();
                dtSerialParam.Rows[0]["databit"] = this.cmbDataBit.SelectedIndex.ToString();
            }
            else
            {
                MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
            }
        }

        private void nbrResponseTime_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.Mediator != null)
            {
                string offsetAddr = "0x0042";
                // "0x0042" parses to register 66.
                int address = Convert.ToInt32(offsetAddr, 16);
                // The range is 0 to 20, so the value always fits the ushort register.
                int value = (int)this.nbrResponseTime.Value;
                if (this.Mediator.Write((ushort)address, (ushort)value) != 0)
                {
                    MessageBox.Show("应答时间配置失败！");
                    return;
                }
                // After a failed write the control shows the new value but the row keeps the old
                // one, and the two stay different until a later write succeeds.
                string filter = string.Format("name='{0}'", "ResponseTime");
                DataRow dataRow = dtBaseParam.Select(filter).FirstOrDefault<DataRow>();
                dataRow["value"] = value.ToString();
            }
            else
            {
                MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
            }
        }

        private void rcAutoExecute_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.Mediator != null)
            {
                string offsetAddr = "0x0065";
                // "0x0065" parses to register 101.
                int address = Convert.ToInt32(offsetAddr, 16);
                // Checking rcAutoExecute writes 0 and unchecking it writes 1.
                int value = (this.rcAutoExecute.Checked ? 0 : 1);
                if (this.Mediator.Write((ushort)address, (ushort)value) != 0)
                {
                    MessageBox.Show("自动执行使能配置失败！");
                    return;
                }
                string filter = string.Format("name='{0}'", "AutoExecute");
                DataRow dataRow = dtBaseParam.Select(filter).FirstOrDefault<DataRow>();
                dataRow["value"] = value.ToString();
            }
            else
            {
                MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
            }
        }

        private void InputControl_Callback(object sender, System.EventArgs e)
        {
            // The as-casts yield null instead of throwing when the sender or the arguments are of
            // another type.
            InputEventArgs eventArg = e as InputEventArgs;
            InputControl1 control = sender as InputControl1;
            // The Mediator check comes before the argument check, so a missing link only shows a
            // message and never throws.
            if (this.Mediator == null)
            {
                MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
                return;
            }
            if (eventArg == null)
            {
                throw new System.ArgumentNullException("EventArgs");
            }
            // Convert.ToInt32 with base 16 accepts the "0x" prefix, so "0x0047" gives 71. Message
            // is parsed as decimal.
            int address = Convert.ToInt32(eventArg.Address, 16);
            // Message must be plain decimal digits; a string such as "0x3" makes Convert.ToInt32
            // throw FormatException.
            int value = Convert.ToInt32(eventArg.Message);
            if (this.Mediator.Write((ushort)address, (ushort)value) != 0)
            {
                MessageBox.Show("参数配置失败！");
                return;
            }
            // The row is found by Title, as in InitIOParamView. All three fields are copied from
            // the control, whichever one raised the callback.
            DataRow dataRow = dtIOParam.Select(string.Format("title='{0}'", control.Title)).FirstOrDefault<DataRow>();
            dataRow["checkbit"] = control.CheckBit.ToString();
            dataRow["functype"] = control.FuncType.ToString();
            dataRow["filter"] = control.Filter.ToString();
        }

        /// <summary>
        /// Subscriptions are made on Load rather than in StartModule, so they exist once the
        /// control loads whether or not StartModule has run.
        /// </summary>
        private void QConfigModule_Load(object sender, System.EventArgs e)
        {
            // This subscribes only the direct InputControl1 children of groupBox4. panel1 falls
            // through the cast.
            IEnumerator enumerator = groupBox4.Controls.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    InputControl1 current = enumerator.Current as InputControl1;
                    if (current != null)
                    {
                        current.Callback += new System.EventHandler(InputControl_Callback);
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// This override is empty, so calls to it change no control's enabled state here.
        /// </summary>
        public override void SetControlEnable(bool Enable)
        {
        }

        /// <summary>
        /// When disposing and components is set, components is disposed before the base class; in
        /// every path base.Dispose runs exactly once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposing || this.components == null)
            {
                base.Dispose(disposing);
            }
            else
            {
                this.components.Dispose();
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the layout. The item order in each ComboBox fixes the indices that are stored and
        /// bit-packed. The Title set on each InputControl1 is the key into dtIOParam. groupBox1,
        /// groupBox2 and groupBox3 start hidden, so only the I/O group shows at first. The
        /// groupBox4 children docked to the top stack with the last added on top: inputControl11,
        /// titled "X0：", sits first, and Y3 sits last below the blank panel1 spacer.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.btnCommunication = new Button();
            this.cmbStopBit = new ComboBox();
            this.label5 = new Label();
            this.cmbCheckBit = new ComboBox();
            this.label4 = new Label();
            this.cmbDataBit = new ComboBox();
            this.label3 = new Label();
            this.cmbType = new ComboBox();
            this.label2 = new Label();
            this.cmbBaudRate = new ComboBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.nbrResponseTime = new NumericUpDown();
            this.label6 = new Label();
            this.label7 = new Label();
            this.groupBox3 = new GroupBox();
            this.radioControl2 = new RadioControl();
            this.rcAutoExecute = new RadioControl();
            this.groupBox4 = new GroupBox();
            this.inputControl112 = new InputControl1();
            this.inputControl110 = new InputControl1();
            this.inputControl19 = new InputControl1();
            this.inputControl18 = new InputControl1();
            this.panel1 = new Panel();
            this.inputControl111 = new InputControl1();
            this.inputControl17 = new InputControl1();
            this.inputControl16 = new InputControl1();
            this.inputControl15 = new InputControl1();
            this.inputControl14 = new InputControl1();
            this.inputControl13 = new InputControl1();
            this.inputControl12 = new InputControl1();
            this.inputControl11 = new InputControl1();
            this.panel2 = new Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.nbrResponseTime.BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.btnCommunication);
            this.groupBox1.Controls.Add(this.cmbStopBit);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbCheckBit);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbDataBit);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbBaudRate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(14, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(360, 128);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "通讯配置";
            this.groupBox1.Visible = false;
            this.btnCommunication.Location = new Point(247, 87);
            this.btnCommunication.Name = "btnCommunication";
            this.btnCommunication.Size = new Size(90, 26);
            this.btnCommunication.TabIndex = 10;
            this.btnCommunication.Text = "设置";
            this.btnCommunication.UseVisualStyleBackColor = true;
            this.btnCommunication.Click += new System.EventHandler(btnCommunication_Click);
            this.cmbStopBit.FormattingEnabled = true;
            ComboBox.ObjectCollection items = this.cmbStopBit.Items;
            object[] objArray = new object[] { "1位停止位", "2位停止位" };
            items.AddRange(objArray);
            this.cmbStopBit.Location = new Point(247, 62);
            this.cmbStopBit.Name = "cmbStopBit";
            this.cmbStopBit.Size = new Size(90, 20);
            this.cmbStopBit.TabIndex = 9;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(188, 66);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "停止位：";
            this.cmbCheckBit.FormattingEnabled = true;
            items = this.cmbCheckBit.Items;
            objArray = new object[] { "无校验", "奇校验", "偶校验" };
            items.AddRange(objArray);
            this.cmbCheckBit.Location = new Point(247, 31);
            this.cmbCheckBit.Name = "cmbCheckBit";
            this.cmbCheckBit.Size = new Size(90, 20);
            this.cmbCheckBit.TabIndex = 7;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(188, 35);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "校验位：";
            this.cmbDataBit.FormattingEnabled = true;
            items = this.cmbDataBit.Items;
            objArray = new object[] { "8" };
            items.AddRange(objArray);
            this.cmbDataBit.Location = new Point(83, 93);
            this.cmbDataBit.Name = "cmbDataBit";
            this.cmbDataBit.Size = new Size(90, 20);
            this.cmbDataBit.TabIndex = 5;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(24, 97);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "数据位：";
            this.cmbType.DropDownWidth = 150;
            this.cmbType.FormattingEnabled = true;
            items = this.cmbType.Items;
            objArray = new object[] { "普通232串口", "基于485的Modbus/RTU模式" };
            items.AddRange(objArray);
            this.cmbType.Location = new Point(83, 62);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(90, 20);
            this.cmbType.TabIndex = 3;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 66);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "通讯方式：";
            this.cmbBaudRate.FormattingEnabled = true;
            items = this.cmbBaudRate.Items;
            objArray = new object[] { "9600", "14400", "19200", "38400", "57600", "115200" };
            items.AddRange(objArray);
            this.cmbBaudRate.Location = new Point(83, 31);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new Size(90, 20);
            this.cmbBaudRate.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 35);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "波特率：";
            this.groupBox2.Controls.Add(this.nbrResponseTime);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new Point(14, 167);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(360, 84);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "应答配置";
            this.groupBox2.Visible = false;
            this.nbrResponseTime.Location = new Point(91, 35);
            NumericUpDown numericUpDown = this.nbrResponseTime;
            int[] numArray = new int[] { 20, 0, 0, 0 };
            numericUpDown.Maximum = new decimal(numArray);
            this.nbrResponseTime.Name = "nbrResponseTime";
            this.nbrResponseTime.Size = new Size(96, 21);
            this.nbrResponseTime.TabIndex = 1;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(21, 39);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "应答时间：";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(191, 39);
            this.label7.Name = "label7";
            this.label7.Size = new Size(155, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "（单位ms  取值范围 0~20）";
            this.groupBox3.Controls.Add(this.radioControl2);
            this.groupBox3.Controls.Add(this.rcAutoExecute);
            this.groupBox3.Location = new Point(14, 275);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(360, 87);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "自动执行配置";
            this.groupBox3.Visible = false;
            this.radioControl2.Appearance = Appearance.Button;
            this.radioControl2.BackColor = Color.Gray;
            this.radioControl2.FlatStyle = FlatStyle.Flat;
            this.radioControl2.Location = new Point(202, 32);
            this.radioControl2.Margin = new Padding(1, 1, 0, 0);
            this.radioControl2.Name = "radioControl2";
            this.radioControl2.Size = new Size(104, 32);
            this.radioControl2.TabIndex = 1;
            this.radioControl2.Text = "使能";
            this.radioControl2.TextAlign = ContentAlignment.MiddleCenter;
            this.radioControl2.UseVisualStyleBackColor = false;
            this.rcAutoExecute.Appearance = Appearance.Button;
            this.rcAutoExecute.BackColor = Color.Green;
            this.rcAutoExecute.Checked = true;
            this.rcAutoExecute.FlatStyle = FlatStyle.Flat;
            this.rcAutoExecute.Location = new Point(69, 32);
            this.rcAutoExecute.Margin = new Padding(1, 1, 0, 0);
            this.rcAutoExecute.Name = "rcAutoExecute";
            this.rcAutoExecute.Size = new Size(104, 32);
            this.rcAutoExecute.TabIndex = 0;
            this.rcAutoExecute.TabStop = true;
            this.rcAutoExecute.Text = "不使能 ";
            this.rcAutoExecute.TextAlign = ContentAlignment.MiddleCenter;
            this.rcAutoExecute.UseVisualStyleBackColor = false;
            this.groupBox4.Controls.Add(this.inputControl112);
            this.groupBox4.Controls.Add(this.inputControl110);
            this.groupBox4.Controls.Add(this.inputControl19);
            this.groupBox4.Controls.Add(this.inputControl18);
            this.groupBox4.Controls.Add(this.panel1);
            this.groupBox4.Controls.Add(this.inputControl111);
            this.groupBox4.Controls.Add(this.inputControl17);
            this.groupBox4.Controls.Add(this.inputControl16);
            this.groupBox4.Controls.Add(this.inputControl15);
            this.groupBox4.Controls.Add(this.inputControl14);
            this.groupBox4.Controls.Add(this.inputControl13);
            this.groupBox4.Controls.Add(this.inputControl12);
            this.groupBox4.Controls.Add(this.inputControl11);
            this.groupBox4.Location = new Point(380, 15);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(440, 404);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "I/O (X = 输入，Y = 输出)";
            this.inputControl112.CheckBit = 0;
            this.inputControl112.Dock = DockStyle.Top;
            this.inputControl112.FiltAddr = null;
            this.inputControl112.Filter = 0;
            this.inputControl112.FilterEn = false;
            this.inputControl112.FuncAddr = "0x006B";
            this.inputControl112.FuncType = 0;
            this.inputControl112.Items = new string[] { "0-普通输出口 ", "1-告警 ", "2-刹车释放 ", "3-运行中 ", "4-到位" };
            this.inputControl112.Location = new Point(3, 369);
            this.inputControl112.Name = "inputControl112";
            this.inputControl112.Size = new Size(434, 30);
            this.inputControl112.TabIndex = 14;
            this.inputControl112.Title = "Y3：";
            this.inputControl110.CheckBit = 0;
            this.inputControl110.Dock = DockStyle.Top;
            this.inputControl110.FiltAddr = null;
            this.inputControl110.Filter = 0;
            this.inputControl110.FilterEn = false;
            this.inputControl110.FuncAddr = "0x0064";
            this.inputControl110.FuncType = 0;
            this.inputControl110.Items = new string[] { "0-普通输出口 ", "1-告警 ", "2-刹车释放 ", "3-运行中 ", "4-到位" };
            this.inputControl110.Location = new Point(3, 339);
            this.inputControl110.Name = "inputControl110";
            this.inputControl110.Size = new Size(434, 30);
            this.inputControl110.TabIndex = 12;
            this.inputControl110.Title = "Y2：";
            this.inputControl19.CheckBit = 0;
            this.inputControl19.Dock = DockStyle.Top;
            this.inputControl19.FiltAddr = null;
            this.inputControl19.Filter = 0;
            this.inputControl19.FilterEn = false;
            this.inputControl19.FuncAddr = "0x0063";
            this.inputControl19.FuncType = 0;
            this.inputControl19.Items = new string[] { "0-普通输出口 ", "1-告警 ", "2-刹车释放 ", "3-运行中 ", "4-到位" };
            this.inputControl19.Location = new Point(3, 309);
            this.inputControl19.Name = "inputControl19";
            this.inputControl19.Size = new Size(434, 30);
            this.inputControl19.TabIndex = 11;
            this.inputControl19.Title = "Y1：";
            this.inputControl18.CheckBit = 0;
            this.inputControl18.Dock = DockStyle.Top;
            this.inputControl18.FiltAddr = null;
            this.inputControl18.Filter = 0;
            this.inputControl18.FilterEn = false;
            this.inputControl18.FuncAddr = "0x0048";
            this.inputControl18.FuncType = 0;
            this.inputControl18.Items = new string[] { "0-普通输出口 ", "1-告警 ", "2-刹车释放 ", "3-运行中 ", "4-到位" };
            this.inputControl18.Location = new Point(3, 279);
            this.inputControl18.Name = "inputControl18";
            this.inputControl18.Size = new Size(434, 30);
            this.inputControl18.TabIndex = 10;
            this.inputControl18.Title = "Y0：";
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(3, 257);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(434, 22);
            this.panel1.TabIndex = 7;
            this.inputControl111.CheckBit = 0;
            this.inputControl111.Dock = DockStyle.Top;
            this.inputControl111.FiltAddr = "0x006C";
            this.inputControl111.Filter = 0;
            this.inputControl111.FilterEn = true;
            this.inputControl111.FuncAddr = "0x006A";
            this.inputControl111.FuncType = 0;
            this.inputControl111.Items = new string[] { "0-普通输入口 ", "1-原点信号 ", "2-CW限位 ", "3-CCW限位 ", "4-故障清除 ", "5-电机使能" };
            this.inputControl111.Location = new Point(3, 227);
            this.inputControl111.Name = "inputControl111";
            this.inputControl111.Size = new Size(434, 30);
            this.inputControl111.TabIndex = 13;
            this.inputControl111.Title = "X7：";
            this.inputControl17.CheckBit = 0;
            this.inputControl17.Dock = DockStyle.Top;
            this.inputControl17.FiltAddr = "0x0055";
            this.inputControl17.Filter = 0;
            this.inputControl17.FilterEn = true;
            this.inputControl17.FuncAddr = "0x0062";
            this.inputControl17.FuncType = 0;
            this.inputControl17.Items = new string[] { "0-普通输入口 ", "1-原点信号 ", "2-CW限位 ", "3-CCW限位 ", "4-故障清除 ", "5-电机使能" };
            this.inputControl17.Location = new Point(3, 197);
            this.inputControl17.Name = "inputControl17";
            this.inputControl17.Size = new Size(434, 30);
            this.inputControl17.TabIndex = 6;
            this.inputControl17.Title = "X6：";
            this.inputControl16.CheckBit = 0;
            this.inputControl16.Dock = DockStyle.Top;
            this.inputControl16.FiltAddr = "0x0054";
            this.inputControl16.Filter = 0;
            this.inputControl16.FilterEn = true;
            this.inputControl16.FuncAddr = "0x0061";
            this.inputControl16.FuncType = 0;
            this.inputControl16.Items = new string[] { "0-普通输入口 ", "1-原点信号 ", "2-CW限位 ", "3-CCW限位 ", "4-故障清除 ", "5-电机使能" };
            this.inputControl16.Location = new Point(3, 167);
            this.inputControl16.Name = "inputControl16";
            this.inputControl16.Size = new Size(434, 30);
            this.inputControl16.TabIndex = 5;
            this.inputControl16.Title = "X5：";
            this.inputControl15.CheckBit = 0;
            this.inputControl15.Dock = DockStyle.Top;
            this.inputControl15.FiltAddr = "0x0053";
            this.inputControl15.Filter = 0;
            this.inputControl15.FilterEn = true;
            this.inputControl15.FuncAddr = "0x0060";
            this.inputControl15.FuncType = 0;
            this.inputControl15.Items = new string[] { "0-普通输入口 ", "1-原点信号 ", "2-CW限位 ", "3-CCW限位 ", "4-故障清除 ", "5-电机使能" };
            this.inputControl15.Location = new Point(3, 137);
            this.inputControl15.Name = "inputControl15";
            this.inputControl15.Size = new Size(434, 30);
            this.inputControl15.TabIndex = 4;
            this.inputControl15.Title = "X4：";
            this.inputControl14.CheckBit = 0;
            this.inputControl14.Dock = DockStyle.Top;
            this.inputControl14.FiltAddr = "0x0052";
            this.inputControl14.Filter = 0;
            this.inputControl14.FilterEn = true;
            this.inputControl14.FuncAddr = "0x005F";
            this.inputControl14.FuncType = 0;
            this.inputControl14.Items = new string[] { "0-普通输入口 ", "1-原点信号 ", "2-CW限位 ", "3-CCW限位 ", "4-故障清除 ", "5-电机使能" };
            this.inputControl14.Location = new Point(3, 107);
            this.inputControl14.Name = "inputControl14";
            this.inputControl14.Size = new Size(434, 30);
            this.inputControl14.TabIndex = 3;
            this.inputControl14.Title = "X3：";
            this.inputControl13.CheckBit = 0;
            this.inputControl13.Dock = DockStyle.Top;
            this.inputControl13.FiltAddr = "0x0051";
            this.inputControl13.Filter = 0;
            this.inputControl13.FilterEn = true;
            this.inputControl13.FuncAddr = "0x005E";
            this.inputControl13.FuncType = 0;
            this.inputControl13.Items = new string[] { "0-普通输入口 ", "1-原点信号 ", "2-CW限位 ", "3-CCW限位 ", "4-故障清除 ", "5-电机使能" };
            this.inputControl13.Location = new Point(3, 77);
            this.inputControl13.Name = "inputControl13";
            this.inputControl13.Size = new Size(434, 30);
            this.inputControl13.TabIndex = 2;
            this.inputControl13.Title = "X2：";
            this.inputControl12.CheckBit = 0;
            this.inputControl12.Dock = DockStyle.Top;
            this.inputControl12.FiltAddr = "0x0050";
            this.inputControl12.Filter = 0;
            this.inputControl12.FilterEn = true;
            this.inputControl12.FuncAddr = "0x005D";
            this.inputControl12.FuncType = 0;
            this.inputControl12.Items = new string[] { "0-普通输入口 ", "1-原点信号 ", "2-CW限位 ", "3-CCW限位 ", "4-故障清除 ", "5-电机使能" };
            this.inputControl12.Location = new Point(3, 47);
            this.inputControl12.Name = "inputControl12";
            this.inputControl12.Size = new Size(434, 30);
            this.inputControl12.TabIndex = 1;
            this.inputControl12.Title = "X1：";
            this.inputControl11.CheckBit = 0;
            this.inputControl11.Dock = DockStyle.Top;
            this.inputControl11.FiltAddr = "0x004F";
            this.inputControl11.Filter = 0;
            this.inputControl11.FilterEn = true;
            this.inputControl11.FuncAddr = "0x0047";
            this.inputControl11.FuncType = 0;
            this.inputControl11.Items = new string[] { "0-普通输入口 ", "1-原点信号 ", "2-CW限位 ", "3-CCW限位 ", "4-故障清除 ", "5-电机使能" };
            this.inputControl11.Location = new Point(3, 17);
            this.inputControl11.Name = "inputControl11";
            this.inputControl11.Size = new Size(434, 30);
            this.inputControl11.TabIndex = 0;
            this.inputControl11.Title = "X0：";
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.groupBox4);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(831, 479);
            this.panel2.TabIndex = 4;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panel2);
            base.Name = "QConfigModule";
            base.Size = new Size(831, 479);
            base.Load += new System.EventHandler(QConfigModule_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.nbrResponseTime.EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
