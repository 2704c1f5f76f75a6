/*
 * A WinForms control that lets the operator choose a serial port and baud rate, request a connect
 * or disconnect, and see a state light. Clicking Connect checks both combo box texts, stores them
 * with GlobalHelper.WriteSettings and in PublicInfo, then raises Callback with a SerialEventArgs
 * that carries only the operation. Disconnect stores its flag and raises the same callback. On
 * load the port list is re-read and the saved values are restored. The host reports the result
 * through ConnectState, and the size handler swaps the grid for a bare light when the control gets
 * too small.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using WELNORA.Common;
using WELNORA.Controls;
using WELNORA.Models;

namespace WELNORA.Module
{
    public class SerialModule : ModuleBase, IModule
    {
        #region ====属性====
        /// <summary>
        /// Backing value for Type; it holds the last arrangement assigned there.
        /// </summary>
        private LayoutType type;
        /// <summary>
        /// Both the grid and stateControl2 are docked to fill the control, and the grid was added
        /// first, so it sits in front; hiding it exposes stateControl2 underneath.
        /// </summary>
        private bool LayoutVisible { get { return tableLayoutPanel1.Visible; } set { tableLayoutPanel1.Visible = value; } }

        /// <summary>
        /// 控制状态
        /// </summary>
        public int State
        {
            get { return stateControl1.State; }
            // Both lights are kept equal so the one left visible by the size rule shows the same
            // state; the getter reads only the first.
            set { stateControl1.State = value; stateControl2.State = value; }
        }

        /// <summary>
        /// Setting the type re-places the cells at once; until then the designer placement applies.
        /// </summary>
        public LayoutType Type { get { return type; } set { type = value; LayoutTypeChanging(); } }
        #endregion


        public SerialModule()
        {
            InitializeComponent();
            #region //波特率缓存
            // The rates are bound as strings. Binding selects the first entry, and the load
            // handler later overwrites the text with the saved rate.
            string cacheStr = "9600|14400|19200|38400|56000|57600|115200|128000|256000";
            var cacheList = cacheStr.Split('|').ToList();
            cmbBaudRate.DataSource = cacheList;
            #endregion
        }

        private void LayoutTypeChanging()
        {
            // Both arrangements use the 12 by 6 grid; every span must stay inside it.
            if (Type == LayoutType.Horizontal)
            {
                // Horizontal arrangement: the fields take columns 0–6 (7 columns), connect and
                // disconnect are stacked in columns 7–9 over rows 0–2 and 3–5, and the light takes
                // columns 10–11 at full height, so 7+3+2 fill the 12 columns.
                tableLayoutPanel1.SetColumn(tableLayoutPanel2, 0);
                tableLayoutPanel1.SetRow(tableLayoutPanel2, 0);
                tableLayoutPanel1.SetColumnSpan(tableLayoutPanel2, 7);
                tableLayoutPanel1.SetRowSpan(tableLayoutPanel2, 6);

                tableLayoutPanel1.SetColumn(pnlConnect, 7);
                tableLayoutPanel1.SetRow(pnlConnect, 0);
                tableLayoutPanel1.SetColumnSpan(pnlConnect, 3);
                tableLayoutPanel1.SetRowSpan(pnlConnect, 3);

                tableLayoutPanel1.SetColumn(pnlDisconnect, 7);
                tableLayoutPanel1.SetRow(pnlDisconnect, 3);
                tableLayoutPanel1.SetColumnSpan(pnlDisconnect, 3);
                tableLayoutPanel1.SetRowSpan(pnlDisconnect, 3);

                tableLayoutPanel1.SetColumn(stateControl1, 10);
                tableLayoutPanel1.SetRow(stateControl1, 0);
                tableLayoutPanel1.SetColumnSpan(stateControl1, 2);
                tableLayoutPanel1.SetRowSpan(stateControl1, 6);
            }
            else if (Type == LayoutType.Vertical)
            {
                // Vertical arrangement: rows 0–3 hold the fields (9 columns) and the light (3
                // columns), and rows 4–5 split 6+6 between the two buttons.
                tableLayoutPanel1.SetColumn(tableLayoutPanel2, 0);
                tableLayoutPanel1.SetRow(tableLayoutPanel2, 0);
                tableLayoutPanel1.SetColumnSpan(tableLayoutPanel2, 9);
                tableLayoutPanel1.SetRowSpan(tableLayoutPanel2, 4);

                tableLayoutPanel1.SetColumn(stateControl1, 9);
                tableLayoutPanel1.SetRow(stateControl1, 0);
                tableLayoutPanel1.SetColumnSpan(stateControl1, 3);
                tableLayoutPanel1.SetRowSpan(stateControl1, 4);

                tableLayoutPanel1.SetColumn(pnlConnect, 0);
                tableLayoutPanel1.SetRow(pnlConnect, 4);
                tableLayoutPanel1.SetColumnSpan(pnlConnect, 6);
                tableLayoutPanel1.SetRowSpan(pnlConnect, 2);

                tableLayoutPanel1.SetColumn(pnlDisconnect, 6);
                tableLayoutPanel1.SetRow(pnlDisconnect, 4);
                tableLayoutPanel1.SetColumnSpan(pnlDisconnect, 6);
                tableLayoutPanel1.SetRowSpan(pnlDisconnect, 2);
            }
        }


        #region ----委托和事件----
        /// <summary>
        /// 连接
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            int baudRate;
            // The combo box accepts free text, so a rate that is not a positive integer is refused
            // before anything is saved.
            if (cmbBaudRate.Text == "" || cmbPortName.Text == "" || !int.TryParse(cmbBaudRate.Text, out baudRate) || baudRate <= 0)
            {
                MessageBox.Show("请先选择串口号和波特率！");
                return;
            }
            // The saved settings and the Connect flag are written before the host is called, so
            // they record the request whatever the host's outcome.
            GlobalHelper.WriteSettings("BaudRate", cmbBaudRate.Text);
            GlobalHelper.WriteSettings("PortName", cmbPortName.Text);
            PublicInfo.BaudRate = baudRate;
            PublicInfo.PortName = cmbPortName.Text;
            GlobalHelper.WriteSettings("Connect", "true");

            // The event carries only the operation; port and rate reach the host through the
            // shared values set above, so they must be assigned before this call.
            if (Callback != null)
                Callback(this, new SerialEventArgs(OperateType.Connect));
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the host is told, which matches the order used on
            // connect.
            GlobalHelper.WriteSettings("Connect", "false");
            if (Callback != null)
                Callback(this, new SerialEventArgs(OperateType.Disconnect));
        }
        #endregion

        private void SerialBase_Load(object sender, EventArgs e)
        {
            // Clearing the data source first makes the list rebind to the freshly enumerated ports
            // on each load.
            cmbPortName.DataSource = null;
            cmbPortName.DataSource = SerialPort.GetPortNames().ToList();
            // The saved port is restored only if it is still present; the saved rate is restored
            // either way.
            if (cmbPortName.Items.Contains(PublicInfo.PortName))
            {
                cmbBaudRate.Text = PublicInfo.BaudRate.ToString();
                cmbPortName.Text = PublicInfo.PortName;
            }
            else
            {
                cmbBaudRate.Text = PublicInfo.BaudRate.ToString();
                // Binding selects the first port; clearing the selection leaves the text empty, so
                // connecting is refused until the operator picks a port.
                cmbPortName.SelectedIndex = -1;
            }
        }

        private void SerialBase_SizeChanged(object sender, EventArgs e)
        {
            //只有完全不显示的时候才会调整
            if (this.Width < 224 || this.Height < 60)
            {
                LayoutVisible = false;
            }
            else
            {
                LayoutVisible = true;
            }
        }

        public void ConnectState(bool state)
        {
            // Connected maps to 0 and disconnected to 1, because the flag is negated before
            // conversion, so the initial State of 1 in the designer shows the disconnected look.
            this.State = Convert.ToInt16(!state);
        }

        public void StartModule()
        {
        }

        public void CloseModule()
        {
        }

        /// <summary>
        /// Disabling the control also disables every child, including both buttons, so no callback
        /// can be raised while it is off.
        /// </summary>
        public override void SetControlEnable(bool Enable)
        {
            this.Enabled = Enable;
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private IContainer components = null;
        private StateControl stateControl2;
        private Panel pnlDisconnect;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private Label label1;
        private ComboBox cmbBaudRate;
        private ComboBox cmbPortName;
        private StateControl stateControl1;
        private Panel pnlConnect;
        private Button btnConnect;
        private Button btnDisconnect;
        private TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// Components are released only on the disposing path; the base cleanup runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Until Type is set, this placement applies: the fields take columns 0–5, the buttons 6–8
        /// and the light 9–11. That matches neither arrangement in LayoutTypeChanging.
        /// </summary>
        private void InitializeComponent()
        {
            this.stateControl2 = new StateControl();
            this.pnlDisconnect = new Panel();
            this.btnDisconnect = new Button();
            this.pnlConnect = new Panel();
            this.btnConnect = new Button();
            this.stateControl1 = new StateControl();
            this.cmbPortName = new ComboBox();
            this.cmbBaudRate = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.pnlDisconnect.SuspendLayout();
            this.pnlConnect.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // stateControl2
            // 
            this.stateControl2.Bit = 0;
            this.stateControl2.Dock = DockStyle.Fill;
            this.stateControl2.Layout = LayoutType.Vertical;
            this.stateControl2.Location = new Point(0, 0);
            this.stateControl2.Margin = new Padding(1, 1, 0, 0);
            this.stateControl2.Name = "stateControl2";
            this.stateControl2.Size = new Size(950, 730);
            this.stateControl2.State = 1;
            this.stateControl2.TabIndex = 3;
            this.stateControl2.Title = "";
            this.stateControl2.Value = "";
            // 
            // pnlDisconnect
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlDisconnect, 3);
            this.pnlDisconnect.Controls.Add(this.btnDisconnect);
            this.pnlDisconnect.Dock = DockStyle.Fill;
            this.pnlDisconnect.Location = new Point(474, 366);
            this.pnlDisconnect.Margin = new Padding(0);
            this.pnlDisconnect.Name = "pnlDisconnect";
            this.tableLayoutPanel1.SetRowSpan(this.pnlDisconnect, 3);
            this.pnlDisconnect.Size = new Size(237, 364);
            this.pnlDisconnect.TabIndex = 1;
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.btnDisconnect.BackColor = SystemColors.Control;
            this.btnDisconnect.Location = new Point(3, 169);
            this.btnDisconnect.Margin = new Padding(0);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new Size(229, 26);
            this.btnDisconnect.TabIndex = 25;
            this.btnDisconnect.Text = "断开";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new EventHandler(this.btnDisconnect_Click);
            // 
            // pnlConnect
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlConnect, 3);
            this.pnlConnect.Controls.Add(this.btnConnect);
            this.pnlConnect.Dock = DockStyle.Fill;
            this.pnlConnect.Location = new Point(474, 0);
            this.pnlConnect.Margin = new Padding(0);
            this.pnlConnect.Name = "pnlConnect";
            this.tableLayoutPanel1.SetRowSpan(this.pnlConnect, 3);
            this.pnlConnect.Size = new Size(237, 366);
            this.pnlConnect.TabIndex = 0;
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.btnConnect.BackColor = SystemColors.Control;
            this.btnConnect.Location = new Point(3, 170);
            this.btnConnect.Margin = new Padding(0);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(229, 26);
            this.btnConnect.TabIndex = 24;
            this.btnConnect.Text = "连接";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            // 
            // stateControl1
            // 
            this.stateControl1.Bit = 0;
            this.tableLayoutPanel1.SetColumnSpan(this.stateControl1, 3);
            this.stateControl1.Dock = DockStyle.Fill;
            this.stateControl1.Layout = LayoutType.Vertical;
            this.stateControl1.Location = new Point(711, 0);
            this.stateControl1.Margin = new Padding(0);
            this.stateControl1.Name = "stateControl1";
            this.tableLayoutPanel1.SetRowSpan(this.stateControl1, 6);
            this.stateControl1.Size = new Size(239, 730);
            this.stateControl1.State = 1;
            this.stateControl1.TabIndex = 0;
            this.stateControl1.Title = "";
            this.stateControl1.Value = "";
            // 
            // cmbPortName
            // 
            this.cmbPortName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmbPortName.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbPortName.FormattingEnabled = true;
            this.cmbPortName.Location = new Point(199, 168);
            this.cmbPortName.Margin = new Padding(0);
            this.cmbPortName.Name = "cmbPortName";
            this.cmbPortName.Size = new Size(275, 24);
            this.cmbPortName.TabIndex = 21;
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmbBaudRate.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Location = new Point(199, 533);
            this.cmbBaudRate.Margin = new Padding(0);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new Size(275, 24);
            this.cmbBaudRate.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(0, 0);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(199, 361);
            this.label1.TabIndex = 22;
            this.label1.Text = "串口号:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(0, 361);
            this.label2.Margin = new Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(199, 369);
            this.label2.TabIndex = 21;
            this.label2.Text = "波特率:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 12;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlDisconnect, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlConnect, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.stateControl1, 9, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.77026F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.77027F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.77139F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.56269F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.56269F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.56269F));
            this.tableLayoutPanel1.Size = new Size(950, 730);
            this.tableLayoutPanel1.TabIndex = 27;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 6);
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 42F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 58F));
            this.tableLayoutPanel2.Controls.Add(this.cmbBaudRate, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmbPortName, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel2, 6);
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 49.58904F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50.41096F));
            this.tableLayoutPanel2.Size = new Size(474, 730);
            this.tableLayoutPanel2.TabIndex = 28;
            // 
            // SerialModule
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.stateControl2);
            this.Name = "SerialModule";
            this.Size = new Size(950, 730);
            this.Load += new EventHandler(this.SerialBase_Load);
            this.SizeChanged += new EventHandler(this.SerialBase_SizeChanged);
            this.pnlDisconnect.ResumeLayout(false);
            this.pnlConnect.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// Payload of the module callback. The connect and disconnect handlers use the one-argument
    /// constructor, so receivers must read port and rate from the shared settings instead.
    /// </summary>
    public class SerialEventArgs : EventArgs
    {
        #region 属性
        private string portName = string.Empty;
        public string PortName
        {
            get { return portName; }
            set { portName = value; }
        }
        private string baudRate = string.Empty;
        public string BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }

        private OperateType operateType;
        /// <summary>
        /// 操作类型
        /// </summary>
        public OperateType OperateType
        {
            get { return operateType; }
            set { operateType = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Port and rate go through their properties and the operation goes to its field directly;
        /// both routes store the same values.
        /// </summary>
        public SerialEventArgs(string name, string rate, OperateType oper)
        {
            this.PortName = name;
            this.BaudRate = rate;

            this.operateType = oper;
        }

        /// <summary>
        /// Port name and rate stay empty strings with this constructor.
        /// </summary>
        public SerialEventArgs(OperateType oper)
        {
            this.operateType = oper;
        }
        #endregion
    }
}
