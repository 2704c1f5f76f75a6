/*
 * Polls a fixed list of drive monitor registers on a background thread and shows each value in a
 * two-column list. StartModule looks up the addresses for the configured FullName, builds the rows
 * and only then starts the thread, which afterwards only reads the list. Each pass reads every
 * item through the current Mediator and formats it. The finished texts are then posted to the UI
 * thread, with NULL shown when there is no mediator or a read fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WELNORA.BLL;
using WELNORA.Common;
using WELNORA.Models;

namespace WELNORA.Module
{
    /// <summary>
    /// 参数监控：列出 Driver.Infos[FullName] 中驱动器有的监控量（地址 -1 的不列），连接时轮询刷新。
    /// </summary>
    public class MonitorModule : ModuleBase, IModule
    {
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private List<MonitorItem> items = new List<MonitorItem>();

        /// <summary>
        /// Pairs a register address and word count with the formatter that turns the words into
        /// text and the list row that shows it.
        /// </summary>
        private class MonitorItem
        {
            public int Address;
            public ushort Length;
            public Func<ushort[], string> Format;
            public ListViewItem Item;
        }

        public MonitorModule()
        {
            InitializeComponent();
        }

        private void AddItem(string name, int address, ushort length, Func<ushort[], string> format)
        {
            // Address -1 marks a quantity this drive lacks; it gets no row and no item, so it is
            // never polled.
            if (address == -1)
            {
                return;
            }
            ListViewItem item = listView1.Items.Add(name);
            item.SubItems.Add("NULL");
            items.Add(new MonitorItem { Address = address, Length = length, Format = format, Item = item });
        }

        private void WorkerThread()
        {
            while (!IsDisposed)
            {
                // The wait comes first, so values first appear one DataInterval after start; the
                // loop ends at the first check after disposal.
                Thread.Sleep(PublicInfo.DataInterval);
                // Taken once per pass, so every item in a pass uses the same mediator; null means
                // not connected.
                AbstractMediator mediator = Mediator;
                // A fresh array each pass is captured by the posted delegate, so the UI update
                // shows only this pass's values.
                string[] texts = new string[items.Count];
                for (int i = 0; i < items.Count; i++)
                {
                    ushort[] data = new ushort[items[i].Length];
                    texts[i] = "NULL";
                    if (mediator != null && mediator.Read((ushort)items[i].Address, ref data, items[i].Length) == 0)
                    {
                        texts[i] = items[i].Format(data);
                    }
                }
                // 窗口句柄建好后才能回到界面线程刷新
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(() =>
                    {
                        for (int i = 0; i < items.Count; i++)
                        {
                            items[i].Item.SubItems[1].Text = texts[i];
                        }
                    }));
                }
            }
        }

        #region IModule 成员

        public void StartModule()
        {
            DriverInfo info = DriverManage.Driver.Infos[GlobalHelper.ReadSettings("FullName")];
            // 电压单位 0.01V；转速、位置误差为有符号字；脉冲为两个字，低字在前
            AddItem("母线电压", info.BusVoltage, 1, d => (d[0] / 100.0).ToString("f2") + "V");
            // Example: 0xFFF6 read as a short shows -10rpm.
            AddItem("给定转速", info.Speed1, 1, d => (short)d[0] + "rpm");
            AddItem("反馈转速", info.Speed2, 1, d => (short)d[0] + "rpm");
            // Example: words {0x0010, 0x0001} give 16 + 65536 = 65552.
            AddItem("给定脉冲", info.InputPulse, 2, d => (d[0] + d[1] * 0x10000).ToString());
            AddItem("反馈脉冲", info.OutputPulse, 2, d => (d[0] + d[1] * 0x10000).ToString());
            AddItem("位置误差", info.PositionErr, 1, d => ((short)d[0]).ToString());
            AddItem("报警状态", info.MotorStatus, 1, d => "0x" + d[0].ToString("X4"));
            Thread thread = new Thread(WorkerThread);
            thread.IsBackground = true;
            thread.Start();
        }

        public void CloseModule()
        {
        }

        #endregion

        private void InitializeComponent()
        {
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(223, 248);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "参数";
            this.columnHeader1.Width = 90;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "数值";
            this.columnHeader2.Width = 110;
            // 
            // MonitorModule
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Name = "MonitorModule";
            this.Size = new Size(223, 248);
            this.ResumeLayout(false);
        }
    }
}
