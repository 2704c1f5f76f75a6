/*
 * Shows motion of one axis as six live traces on a chart. A start request names the channels and
 * takes their colours from the combo boxes. It then runs a foreground thread that polls the
 * commanded and feedback positions from the MotionObject singleton and turns each position delta
 * over the loop time into a smoothed speed. Each pass queues one six-value sample to the chart on
 * the UI thread. Capture ends by itself soon after the commanded position reaches the stored
 * target, or when m_stop is set, and then Callback is raised. Control values are loaded from
 * settings in StartModule and written back whenever a combo box changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELNORA.Common;
using WELNORA.Models;
using WELNORA.Motion;
using WELNORA.Controls;

namespace WELNORA.Module
{
    public partial class ScopeModule_MC : ModuleBase, IModule
    {
        ChannelManage channelManage = new ChannelManage();
        ChannelBinding channelBinding = new ChannelBinding();

        private int m_acquireNumber;
        private string FromText = "";
        private bool m_stop;
        private Thread AcquireThread;
        /// <summary>
        /// Divisor for both speed traces. Each start replaces it with the number in cmbDivisionRef.
        /// </summary>
        int DivisionRef = 1000;
        int EncoderRef = 1000;
        bool changed = false;

        /// <summary>
        /// Holds designer-created components so that Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Timer timer1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 导出数据ToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private ChartControl2 chartControl1;
        private Panel panel6;
        private ColorComboBox cmbChannel4Color;
        private Label label6;
        private ColorComboBox cmbChannel3Color;
        private Label label5;
        private Button btnMultiAcquire;
        private ComboBox cmbRequestNumber;
        private Label label3;
        private ColorComboBox cmbChannel2Color;
        private Label label2;
        private ColorComboBox cmbChannel1Color;
        private Label label4;
        private Button btnSignleAcquire;
        private ColorComboBox cmbChannel6Color;
        private Label label1;
        private ColorComboBox cmbChannel5Color;
        private Label label8;
        private Label label9;
        private ComboBox cmbEncoderRef;
        private Button button1;
        private ComboBox cmbDivisionRef;
        private Label label10;

        public ScopeModule_MC()
        {
            InitializeComponent();
        }

        public void Controller(object obj, EventArgs e)
        {
            // The handler ignores its sender, so this acts the same as a click on the start
            // button. The signature lets it be subscribed to any EventHandler event.
            btnSignleAcquire_Click(btnMultiAcquire, new EventArgs());
        }

        private void btnSignleAcquire_Click(object sender, EventArgs e)
        {
            // A second capture would share m_stop and the chart, so none starts while one runs.
            if (AcquireThread != null && AcquireThread.IsAlive)
            {
                return;
            }
            // Convert.ToInt32 throws FormatException on non-numeric or empty text. This runs on
            // the UI thread before the chart is reset, so no capture starts.
            DivisionRef = Convert.ToInt32(cmbDivisionRef.Text);
            List<WaveInfo> items = new List<WaveInfo>
            {
                new WaveInfo("脉冲给定", Color.FromName(cmbChannel1Color.Text)),
                new WaveInfo("脉冲反馈", Color.FromName(cmbChannel2Color.Text)),
                new WaveInfo("速度给定", Color.FromName(cmbChannel3Color.Text)),
                new WaveInfo("速度反馈", Color.FromName(cmbChannel4Color.Text)),
                new WaveInfo("脉冲误差", Color.FromName(cmbChannel5Color.Text)),
                new WaveInfo("速度误差", Color.FromName(cmbChannel6Color.Text))
            };
            items[0].Type = "脉冲";
            items[1].Type = "脉冲";
            items[2].Type = "速度";
            items[3].Type = "速度";
            items[4].Type = "误差1";
            items[5].Type = "误差2";
            // The order of this list fixes the meaning of each position in the six-value arrays
            // sent by MultiAcquire.
            chartControl1.RealTimeInit(items);

            // As a foreground thread, it keeps the process running until the loop returns.
            AcquireThread = new Thread(MultiAcquire) { IsBackground = false };
            AcquireThread.Start();
        }

        private void MultiAcquire()
        {
            try
            {
                double pre_fb_pos, pre_cur_pos;
                // Previous positions start at zero, so the first speed sample comes from the whole
                // current position over the first loop time.
                pre_fb_pos = pre_cur_pos = 0;
                // Cleared here rather than at the caller, so a stop requested before the thread
                // began is discarded.
                m_stop = false;//复位整轴停止标志位
                int remain_step_count = 0;
                var timer = new HiPerfTimer();
                double cur_speed = 0;
                double fb_speed = 0;
                // The move's target, stored by MotionModule before it starts the capture.
                double target = Convert.ToDouble(MotionObject.CInstance().Pulse);
                timer.Start();
                while (!m_stop)
                {


                    double axis_cur_pos = 0, axis_fb_pos = 0;
                    MotionObject.CInstance().GetAxisPosition(ref axis_cur_pos, ref axis_fb_pos);
                    double time = timer.Duration;
                    // A fresh timer is started as soon as the last one is read, so Duration always
                    // measures one whole loop iteration, the same span as the position delta.
                    timer = new HiPerfTimer();
                    timer.Start();
                    double dis_cur = 0, dis_fb = 0;
                    System.Console.WriteLine($"y3:{dis_cur} y4:{dis_fb}");
                    // A zero duration would divide by zero. Speeds then keep their last values,
                    // but the positions below still move forward, so that pass's delta is dropped.
                    if (time != 0)
                    {

                        // Worked example: a delta of 500 over a time of 0.01 with DivisionRef 1000
                        // gives 500*60/0.01/1000 = 3000.
                        dis_cur = (axis_cur_pos - pre_cur_pos) * 60 / time / DivisionRef;
                        dis_fb = (axis_fb_pos - pre_fb_pos) * 60 / time / DivisionRef;

                        // Exponential smoothing with weight 0.05 on the new sample.
                        cur_speed = cur_speed * 0.95 + dis_cur * 0.05;
                        // Example: from 0, one raw speed of 3000 moves the smoothed value to 150.
                        // It takes many samples for the trace to approach a steady raw value.
                        fb_speed = fb_speed * 0.95 + dis_fb * 0.05;
                    }


                    pre_cur_pos = axis_cur_pos;
                    pre_fb_pos = axis_fb_pos;
                    // The smoothed speeds live outside the loop, so this pass's values are copied
                    // into locals the closure can keep.
                    double pass_cur_speed = cur_speed, pass_fb_speed = fb_speed;
                    // BeginInvoke queues the drawing without waiting, so sampling is not held up
                    // by chart redraws. The position locals are declared inside the loop, so each
                    // queued call sees its own pass's values.
                    this.BeginInvoke(new Action(() =>
                    {
                        // There are six values, in the same order as the WaveInfo list built
                        // before the thread starts.
                        chartControl1.RealTimeWave(new List<double[]> { new double[] {
                            axis_cur_pos,
                            axis_fb_pos,
                            pass_cur_speed,
                            pass_fb_speed,
                            axis_cur_pos - axis_fb_pos,
                        pass_cur_speed - pass_fb_speed } });
                    }));

                    // Once the commanded position reaches the target, each further sample counts
                    // toward the stop condition. Capture ends after 501 such samples.
                    if (Math.Abs(axis_cur_pos) >= Math.Abs(target))
                    {
                        // The count never resets, so qualifying samples need not be consecutive.
                        // With a target of 0, every sample qualifies from the first pass.
                        remain_step_count++;//步数 +
                    }
                    if (remain_step_count > 500)
                    {
                        // Setting m_stop also leaves it true for a later reader.
                        m_stop = true;//退出while循环
                        break;
                    }
                }
                // Raised on the capture thread, not the UI thread. It fires after a natural end or
                // an external stop, but not after an exception.
                if (Callback != null) Callback(this, new EventArgs());
            }
            catch (Exception ex)
            {
                // The error is shown from the worker thread, and Callback is skipped on this path.
                m_stop = true;
                MessageBox.Show(ex.ToString());

            }
        }


        public void StartModule()
        {
            FromText = GlobalHelper.ReadSettings("FullName");
            // Setting a combo box's Text raises TextChanged when the value differs. For
            // cmbRequestNumber, that writes the setting back and updates m_acquireNumber.
            cmbEncoderRef.Text = GlobalHelper.ReadSettings("EncoderRef");
            cmbDivisionRef.Text = GlobalHelper.ReadSettings("DivisionRef");
            cmbRequestNumber.Text = GlobalHelper.ReadSettings("RequestNumber");
            cmbChannel1Color.SelectColorName = GlobalHelper.ReadSettings("Channel1Color");
            cmbChannel2Color.SelectColorName = GlobalHelper.ReadSettings("Channel2Color");
            cmbChannel3Color.SelectColorName = GlobalHelper.ReadSettings("Channel3Color");
            cmbChannel4Color.SelectColorName = GlobalHelper.ReadSettings("Channel4Color");
            cmbChannel5Color.SelectColorName = GlobalHelper.ReadSettings("Channel5Color");
            cmbChannel6Color.SelectColorName = GlobalHelper.ReadSettings("Channel6Color");
        }

        /// <summary>
        /// Returns the text column of the first language-table row named "ScopeModule." plus the
        /// given name. It returns an empty string when no row matches or when Select throws, for
        /// example when a quote in name breaks the filter expression.
        /// </summary>
        private string GetLanguageText(string name)
        {
            try
            {

                String expression;
                string fullName = "ScopeModule." + name;
                // The name is placed inside single quotes in a DataTable filter expression, with
                // no escaping.
                expression = "name='" + fullName + "'";
                DataRow foundRow = PublicInfo.LanguageTable.Select(expression).FirstOrDefault();
                if (foundRow == null) return "";
                return foundRow[PublicInfo.LanguageText].ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        public void CloseModule()
        {
        }

        private void chartControl1_Load(object sender, EventArgs e)
        {

        }

        private void cmbChannel2Color_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalHelper.WriteSettings("Channel2Color", cmbChannel2Color.Text);
        }

        private void cmbChannel1Color_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalHelper.WriteSettings("Channel1Color", cmbChannel1Color.Text);
        }

        private void cmbChannel3Color_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalHelper.WriteSettings("Channel3Color", cmbChannel3Color.Text);
        }

        private void cmbChannel4Color_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalHelper.WriteSettings("Channel4Color", cmbChannel4Color.Text);
        }

        private void cmbChannel5Color_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalHelper.WriteSettings("Channel5Color", cmbChannel5Color.Text);
        }

        private void cmbChannel6Color_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalHelper.WriteSettings("Channel6Color", cmbChannel6Color.Text);
        }

        private void cmbRequestNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            int number;
            // Text that does not parse leaves the last good number in place, but the raw text is
            // still saved below.
            if (int.TryParse(cmbRequestNumber.Text, out number)) m_acquireNumber = number;
            GlobalHelper.WriteSettings("RequestNumber", cmbRequestNumber.Text);
        }

        /// <summary>
        /// Repeats the selection handler, so typed text is parsed and saved as well as picked
        /// items.
        /// </summary>
        private void cmbRequestNumber_TextChanged(object sender, EventArgs e)
        {
            int number;
            if (int.TryParse(cmbRequestNumber.Text, out number)) m_acquireNumber = number;
            GlobalHelper.WriteSettings("RequestNumber", cmbRequestNumber.Text);
        }

        public override void SetControlEnable(bool Enable)
        {

        }

        private void 导出数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The default name is "DATA " plus the time of day to the millisecond (hours, minutes,
            // seconds, milliseconds), so repeated exports rarely clash.
            saveFileDialog1.FileName = "DATA " + DateTime.Now.ToString("HHmmssfff");
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Exports whatever the chart currently holds, which may be a capture still in
                // progress.
                DataTable dt = chartControl1.GetDataTable();
                FileHelper.WriteCSV(saveFileDialog1.FileName, dt);
            }

        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // The capture loop sees this at the top of its next pass, leaves, and raises Callback.
            m_stop = true;
            // The sample number is looked up under the FullName setting loaded in StartModule, so
            // StartModule must run first.
            Mediator.WriteInBusy((ushort)ScopeManage.Scope.Infos[FromText].SampleNumber, 0);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            var p = PublicInfo.SerialPort;

            // A new byte array is zero-filled, so this sends a single zero byte on the shared
            // serial port.
            byte[] needEncoderPeriodReachedCmd = new byte[1];
            p.Write(needEncoderPeriodReachedCmd, 0, 1);//将串口数据发送到环境中的串口

            changed = !changed;
        }

        private void cmbEncoderRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the setting is stored. No speed calculation in this module reads EncoderRef.
            GlobalHelper.WriteSettings("EncoderRef", cmbEncoderRef.Text);
        }

        private void cmbDivisionRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saved for the next StartModule. A capture already running keeps the divisor read
            // when it started.
            GlobalHelper.WriteSettings("DivisionRef", cmbDivisionRef.Text);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing is false when called from a finalizer, in which case managed components
            // must not be touched.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
