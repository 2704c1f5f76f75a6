/*
 * Polls one register word on a background thread and shows chosen bits as lamps. Setting
 * StateInfos rebuilds the lamps in the same order, so lamps[i] belongs to stateInfos[i].
 * StateInfosChanging hides some lamps by name. The thread starts on the first non-null mediator
 * and loops until the control is disposed. It reads Mediator fresh on each pass, so a later
 * disconnect turns every lamp back to state 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WELNORA.BLL;
using WELNORA.Common;
using WELNORA.Controls;
using WELNORA.Models;

namespace WELNORA.Module
{
    /// <summary>
    /// 状态灯组：StateInfos 每项一盏灯，显示 Address 处寄存器字的第 Bit 位（Negate 取反）。
    /// 有 mediator 时轮询，位有效为 0（正常色），无效或断开为 1（初始色）。
    /// </summary>
    public class StatusModule3 : ModuleBase
    {
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Starts empty so the worker and StateInfosChanging can loop over it before any
        /// assignment.
        /// </summary>
        private StateInfo[] stateInfos = new StateInfo[0];
        private List<StateControl> lamps = new List<StateControl>();
        private Thread worker = null;

        public string Address { get; set; }

        public StateInfo[] StateInfos
        {
            get { return stateInfos; }
            set
            {
                stateInfos = value;
                lamps.Clear();
                flowLayoutPanel1.Controls.Clear();
                foreach (StateInfo info in value)
                {
                    StateControl lamp = new StateControl();
                    lamp.Title = info.Name;
                    lamp.Bit = info.Bit;
                    // Each new lamp starts at state 1 until the worker's first pass sets it.
                    lamp.State = 1;
                    lamp.Margin = new Padding(1);
                    lamp.Size = new Size(100, 22);
                    lamps.Add(lamp);
                    flowLayoutPanel1.Controls.Add(lamp);
                }
            }
        }

        public StatusModule3()
        {
            InitializeComponent();
        }

        public override void SetMediator(AbstractMediator mediator)
        {
            base.SetMediator(mediator);
            // 首次连接时起轮询线程，之后断开时线程只把灯复位
            if (mediator != null && worker == null)
            {
                worker = new Thread(WorkerThread);
                worker.IsBackground = true;
                worker.Start();
            }
        }

        private void WorkerThread()
        {
            while (!IsDisposed)
            {
                Thread.Sleep(PublicInfo.StateInterval);
                AbstractMediator mediator = Mediator;
                ushort value = 0;
                // 读失败时保持原状态
                if (mediator != null && mediator.Read((ushort)Convert.ToInt32(Address, 16), ref value) != 0)
                {
                    continue;
                }
                for (int i = 0; i < stateInfos.Length; i++)
                {
                    bool on = ((value >> stateInfos[i].Bit) & 1) == 1;
                    // Example: for Bit 3 and value 0x0008, on is true, so the lamp is 0 when
                    // Negate is false and 1 when Negate is true. With no mediator, every lamp is
                    // 1.
                    int state = mediator != null && on != stateInfos[i].Negate ? 0 : 1;
                    // The state is assigned only when it changes, so unchanged lamps are not set
                    // again on every interval.
                    if (lamps[i].State != state)
                    {
                        lamps[i].State = state;
                    }
                }
            }
        }

        /// <summary>
        /// 按型号显示端子灯：Dio4 隐藏 X5-X7，Do2 隐藏 Y3（同 IOConfigModule 对型号 4 的处理），
        /// DioLocked/DoLocked 全部显示。
        /// </summary>
        public void StateInfosChanging(StateInfoType type)
        {
            string[] hidden = new string[0];
            if (type == StateInfoType.Dio4)
            {
                hidden = new string[] { "X5", "X6", "X7" };
            }
            else if (type == StateInfoType.Do2)
            {
                hidden = new string[] { "Y3" };
            }
            for (int i = 0; i < stateInfos.Length; i++)
            {
                // Array.IndexOf returns -1 for names not in the list, so those lamps are shown.
                // Other types use an empty list and show every lamp.
                lamps[i].Visible = Array.IndexOf(hidden, stateInfos[i].Name) < 0;
            }
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(217, 150);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // StatusModule3
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "StatusModule3";
            this.Size = new Size(217, 150);
            this.ResumeLayout(false);
        }
    }
}
