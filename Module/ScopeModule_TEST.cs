/*
 * Runs oscilloscope-style sampling against a device reached through Mediator and the shared serial
 * port, and plots the results on a six-trace chart. The acquire click handler writes the sampling
 * setup registers, then hands the work to a thread-pool thread. There, single acquisition polls a
 * log flag and reads two register blocks, while multi acquisition reads 13-byte frames straight
 * from the serial port. Every register address comes from ScopeManage.Scope.Infos[FromText], so
 * StartModule must set FromText before any acquisition or stop runs. The combo boxes save their
 * values to settings, and StartModule loads them back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELNORA.BLL;
using WELNORA.Common;
using WELNORA.Models;
using WELNORA.Motion;
using System.Threading;
using WELNORA.Controls;
using System.IO.Ports;

namespace WELNORA.Module
{
    /// <summary>
    /// 采样
    /// </summary>
    public partial class ScopeModule_TEST : ModuleBase, IModule
    {
        /// <summary>
        /// Number of frames a multi acquisition waits for, parsed from cmbRequestNumber by its two
        /// change handlers; 0 means no count has been chosen or the text was not a number.
        /// </summary>
        int m_acquireNumber = 0;
        /// <summary>
        /// 停止
        /// </summary>
        bool m_stop = false;

        /// <summary>
        /// 通道初始默认索引，用于写通道
        /// </summary>
        int m_channelIndex1 = 1;
        /// <summary>
        /// Channel number written to the ChannelNo2 register on each acquisition start, alongside
        /// m_channelIndex1.
        /// </summary>
        int m_channelIndex2 = 2;

        /// <summary>
        /// 采样文件名
        /// </summary>
        private string Title = string.Empty;
        /// <summary>
        /// 采样文件路径
        /// </summary>
        private string Path = string.Empty;

        public ScopeModule_TEST()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Handles messages from the host. "开始采样" stores the file title and path used by
        /// MultiAcquire, selects request count item 8 of the ten, which runs the change handler
        /// that sets m_acquireNumber, and starts a multi acquisition. "停止采样" sends the stop frame.
        /// </summary>
        public void Controller(object obj, EventArgs e)
        {
            MessageArgs message = e as MessageArgs;
            
            if(message!=null && message.Message=="开始采样")
            {
                //采样文件名
                Title = (message.ObjDict["title"]) as string;
                //采样文件路径
                Path = (message.ObjDict["path"]) as string;

                
                // The combo and the acquire handler touch controls, so off the UI thread they are
                // marshalled with BeginInvoke and run later rather than inline.
                if (InvokeRequired)
                {
                    BeginInvoke(new Action(() => {
                        cmbRequestNumber.SelectedIndex = 8;
                        // Passing btnMultiAcquire as sender makes the shared handler take the
                        // multi-acquisition branch.
                        btnSignleAcquire_Click(btnMultiAcquire, new EventArgs());
                    }));
                }
                else
                {
                    cmbRequestNumber.SelectedIndex = 8;
                    btnSignleAcquire_Click(btnMultiAcquire, new EventArgs());
                }
                
            }
            else if(message != null && message.Message == "停止采样")
            {
                btnStopSample_Click(null,null);
            }
        }

        #region 按钮单击事件
        /// <summary>
        /// 按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSignleAcquire_Click(object sender, EventArgs e)
        {
            // Both acquire buttons are wired to this handler, and the branch taken depends on
            // sender's Name. A null sender would fail at the Name checks below.
            Button btn = sender as Button;

            if (Mediator == null)
            {
                MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
                return;
            }
            // Only multi acquisition needs a frame count. If m_acquireNumber was restored from
            // settings, a missing combo selection is still allowed.
            if (btn.Name == btnMultiAcquire.Name && cmbRequestNumber.SelectedIndex == -1 && m_acquireNumber == 0)
            {
                MessageBox.Show(GetLanguageText("SelectNumberTip"));

                return;
            }
            
            // A nonzero result from this first write stops the whole start sequence before any
            // other register is written.
            int result = Mediator.Write((ushort)ScopeManage.Scope.Infos[FromText].SampleInterval, (ushort)numberInterval.Value);  //写采样间隔

            if (result != 0)
            {
                return;
            }
            

            //编码器参考
            if (cmbEncoderRef.SelectedIndex != -1)
            {
                // Takes the part of the item text before the first '-', so an item such as "3-xyz"
                // writes 3. The parse throws if that part is not an integer.
                int index = int.Parse(cmbEncoderRef.Text.Split('-')[0]);
                result = Mediator.Write(103, (ushort)index);
            }

            //CountDiv参考
            if (cmbDivisionRef.SelectedIndex != -1)
            {
                // The division item text must be a whole integer; it is cast to ushort before
                // writing.
                int count = int.Parse(cmbDivisionRef.Text);
                result = Mediator.Write(104, (ushort)count);
            }


            //写采样通道
            Mediator.Write((ushort)ScopeManage.Scope.Infos[FromText].ChannelNo1, (ushort)m_channelIndex1);
            Mediator.Write((ushort)ScopeManage.Scope.Infos[FromText].ChannelNo2, (ushort)m_channelIndex2);

            // The order of these six traces fixes the meaning of each slot in the arrays passed to
            // RealTimeWave: pulse given, pulse feedback, speed given, speed feedback, pulse
            // difference, speed difference.
            List<WaveInfo> infos;
            WaveInfo w_1 = new WaveInfo("脉冲给定", Color.FromName(cmbChannel1Color.Text));
            WaveInfo w_2 = new WaveInfo("脉冲反馈", Color.FromName(cmbChannel2Color.Text));
            WaveInfo w_3 = new WaveInfo("速度给定", Color.FromName(cmbChannel3Color.Text));
            WaveInfo w_4 = new WaveInfo("速度反馈", Color.FromName(cmbChannel4Color.Text));
            WaveInfo w_5 = new WaveInfo("脉冲误差", Color.FromName(cmbChannel5Color.Text));
            WaveInfo w_6 = new WaveInfo("速度误差", Color.FromName(cmbChannel6Color.Text));

            w_1.Type = "脉冲";
            w_2.Type = "脉冲";
            w_3.Type = "速度";
            w_4.Type = "速度";
            w_5.Type = "误差1";
            w_6.Type = "误差2";
            infos = new List<WaveInfo>() { w_1, w_2,w_3,w_4,w_5,w_6 };
            // Resets the chart to these six traces before any point from the new run is added.
            chartControl1.RealTimeInit(infos);


            if (btn.Name == btnSignleAcquire.Name)
            {
                // Acquisition runs on a pool thread so the UI stays responsive; points reach the
                // chart through BeginInvoke.
                ThreadPool.QueueUserWorkItem(SignleAcquire);
            }
            else if (btn.Name == btnMultiAcquire.Name)
            {
                ThreadPool.QueueUserWorkItem(MultiAcquire);
            }


        }

        
        /// <summary>
        /// 单段采样
        /// </summary>
        private void SignleAcquire(object o)
        {
            // Sampling type 0 followed by DataLogFlag 1 starts a one-shot log. The device is then
            // expected to set the flag to 2 when data is ready.
            try
            {
                //写采样类型
                Mediator.Write((ushort)ScopeManage.Scope.Infos[FromText].SampleType, 0);

                //设置为开始
                Mediator.Write((ushort)ScopeManage.Scope.Infos[FromText].DataLogFlag, 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return;
            }

            // The loop polls the flag every 100 ms and ends only when a read succeeds with value
            // 2.
            bool Completed = false;

            List<double[]> data = new List<double[]>();

            while (!Completed)
            {
                //等待执行完成
                Thread.Sleep(100);

                ushort value = 0;

                int result = Mediator.Read((ushort)ScopeManage.Scope.Infos[FromText].DataLogFlag, ref value);

                if (result == 0 && value == 2)
                {
                    // Two blocks of num registers lie back to back. For example, num 4 and start
                    // 100 read registers 100–103 for the first trace and 104–107 for the second.
                    ushort num = (ushort)ScopeManage.Scope.Infos[FromText].RequestNum;
                    ushort startAddr = (ushort)ScopeManage.Scope.Infos[FromText].RequestAddr;
                    ushort endAddr = (ushort)(startAddr + num);

                    ushort[] start = new ushort[num];
                    ushort[] end = new ushort[num];

                    result=Mediator.Read(startAddr, ref start, num);
                    result=Mediator.Read(endAddr, ref end, num);

                    for (int i = 0; i < num; i++)
                    {
                        // Pauses 20 ms after every 500th point, at i = 499, 999 and so on, which
                        // spaces out the UI updates queued by BeginInvoke.
                        if ((i + 1) % 500 == 0)
                        {
                            Thread.Sleep(20);
                        }
                        // Registers are reinterpreted as signed 16-bit values, so 0xFFFF plots as
                        // -1.
                        short yVal1 = (short)(start[i]);
                        short yVal2 = (short)(end[i]);

                        data.Add(new double[] {yVal1, yVal2 });

                        BeginInvoke(new Action(() => {
                            // Speed slots stay 0, and slot 4 carries the pulse difference yVal1 -
                            // yVal2.
                            chartControl1.RealTimeWave(new List<double[]>() { new double[] { yVal1,yVal2,0,0,yVal1-yVal2,0 } });
                        }));
                    }

                    Completed = true;
                    break;
                }
               
            }
        }

        
        

        /// <summary>
        /// 多段采样
        /// </summary>
        private void MultiAcquire(object o)
        {
            //显示忙
            Mediator.SetWorkType(WorkType.Busy);

            // Copying the count means a combo change during the run does not change when this run
            // stops.
            int m_acqrnumber = m_acquireNumber;
            try
            {
                //写采样点数
                Mediator.WriteInBusy((ushort)Models.ScopeManage.Scope.Infos[FromText].SampleNumber, (ushort)m_acqrnumber);

                //写采样类型
                Mediator.WriteInBusy((ushort)ScopeManage.Scope.Infos[FromText].SampleType, 1);
            }
            catch (Exception ex)
            {
                //执行结束，使显示关
                Mediator.SetWorkType(WorkType.None);
                MessageBox.Show(ex.ToString());
                return;
            }



            try
            {
                // Counts frames starting at 1, so the run stops on frame number m_acqrnumber. With
                // 3, frames 1 and 2 continue and frame 3 stops; with 0, the first frame stops.
                int receiveTimes = 1; //接收结束次数

                //采样数据开始字节
                int sampleDataBeginByte = 0x01; //采样数据开始字节 1
                //采样数据结束字节
                int sampleDataEndByte = 10; //采样数据结束字节

                // Each frame is one start byte 0x01, consumed separately, then 13 bytes. Bytes 0–7
                // hold two 32-bit big-endian values, bytes 8–11 two 16-bit values, and byte 12
                // must equal 10.
                byte[] receiveBytes = new byte[13];

                m_stop = false;
                int overtime = 0;
                // overtime counts loop passes that each sleep 1 ms. It is reset on every good
                // frame and incremented in both loops, so passes past 100 without a frame end the
                // run.
                int mOvertime = 100; //循环100次，大概2秒超时
                while (!m_stop)
                {
                    // Bytes other than the start byte are read and dropped here until a 0x01
                    // arrives.
                    if (PublicInfo.SerialPort.BytesToRead > 0 && sampleDataBeginByte == PublicInfo.SerialPort.ReadByte()) //第1个字节是开始字节0x01
                    {
                        while (!m_stop)
                        {
                            if (PublicInfo.SerialPort.BytesToRead >= 13)
                            {
                                PublicInfo.SerialPort.Read(receiveBytes, 0, 13);
                                // A frame whose last byte is not 10 is discarded, and the outer
                                // loop resumes hunting for a start byte.
                                if (receiveBytes[12] != sampleDataEndByte)
                                {
                                    break;
                                }
                                //采样数据
                                double yVal1 =  (receiveBytes[0] << 24) + (receiveBytes[1] << 16) + (receiveBytes[2] << 8) + receiveBytes[3];
                                double yVal2 =  (receiveBytes[4] << 24) + (receiveBytes[5] << 16) + (receiveBytes[6] << 8) + receiveBytes[7];
                                // Casting to short makes bytes FF FE give -2.
                                double yVal3 = (short)((receiveBytes[8] << 8) + receiveBytes[9]);
                                double yVal4 = (short)((receiveBytes[10] << 8) + receiveBytes[11]);

                                BeginInvoke(new Action(() => {
                                    chartControl1.RealTimeWave(new List<double[]>() { new double[] { yVal1,yVal2,yVal3,yVal4,yVal1-yVal2,yVal3-yVal4} });
                                }));

                                

                                overtime = 0;
                                if (receiveTimes >= m_acqrnumber)
                                {
                                    PublicInfo.SerialPort.DiscardInBuffer();
                                    m_stop = true;
                                }
                                receiveTimes += 1;

                                // Leaves the inner loop after every frame, so each further frame
                                // needs its own start byte.
                                break;
                            }
                            else if (overtime > mOvertime)
                            {
                                PublicInfo.SerialPort.DiscardInBuffer();
                                m_stop = true;
                            }
                            overtime += 1;
                            Thread.Sleep(1);
                        }

                    }

                    if (overtime > mOvertime)
                    {
                        PublicInfo.SerialPort.DiscardInBuffer();
                        m_stop = true;
                    }
                    overtime += 1;
                    Thread.Sleep(1);
                }

                //执行结束，使显示关
                Thread.Sleep(1000);
                Mediator.SetWorkType(WorkType.None);

                DataTable dt = chartControl1.GetDataTable();

                // Path and Title are joined with no separator, so "out/" and "run1" give
                // "out/run1.png" and "out/run1.csv".
                string filePath = Path  + Title;

                chartControl1.SaveDataPicture(filePath + ".png");
                FileHelper.WriteCSV(filePath + ".csv", dt);

                // The curve data from GetCurveData(5) goes to the host inside the "停止采样成功"
                // message.
                object curveData = chartControl1.GetCurveData(5);

                if (Callback != null)
                {
                    Callback(this, new MessageArgs( "停止采样成功",curveData));
                }
            }
            catch (Exception e)
            {
                m_stop = true;
                //执行结束，使显示关
                Mediator.SetWorkType(WorkType.None);
                MessageBox.Show(e.ToString());
            }
        }
        #endregion 按钮单击事件

        /// <summary>
        /// 插件启动
        /// </summary>
        public void StartModule()
        {
            // Key into ScopeManage.Scope.Infos for every register address used in this class.
            FromText = GlobalHelper.ReadSettings("FullName");

            // In DropDownList mode, setting Text selects the matching item if one exists. The
            // selection handler then saves the same value back to settings.
            cmbDivisionRef.Text = GlobalHelper.ReadSettings("DivisionRef");
            cmbEncoderRef.Text = GlobalHelper.ReadSettings("EncoderRef");

            // Setting Text raises TextChanged, which parses the text into m_acquireNumber and
            // writes the setting back. An empty or non-numeric string gives 0, no count chosen.
            cmbRequestNumber.Text = GlobalHelper.ReadSettings("RequestNumber");

            // These restore each trace colour; the colour handlers below save any change.
            cmbChannel1Color.SelectColorName = GlobalHelper.ReadSettings("Channel1Color");
            cmbChannel2Color.SelectColorName = GlobalHelper.ReadSettings("Channel2Color");
            cmbChannel3Color.SelectColorName = GlobalHelper.ReadSettings("Channel3Color");
            cmbChannel4Color.SelectColorName = GlobalHelper.ReadSettings("Channel4Color");
            cmbChannel5Color.SelectColorName = GlobalHelper.ReadSettings("Channel5Color");
            cmbChannel6Color.SelectColorName = GlobalHelper.ReadSettings("Channel6Color");
        }
       
        /// <summary>
        /// 获取该节点语言文字
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetLanguageText(string name)
        {
            try
            {
                // Keys are prefixed with "ScopeModule.", and single quotes are doubled for the
                // DataTable.Select filter. For example, "SelectNumberTip" becomes
                // name='ScopeModule.SelectNumberTip'.
                name = "ScopeModule." + name;

                string where = string.Format("name='{0}'", name.Replace("'", "''"));

                DataRow row = PublicInfo.LanguageTable.Select(where).FirstOrDefault();
                // A missing row or any exception gives an empty string rather than an error.
                if (row == null)
                {
                    return "";
                }
                return row[PublicInfo.LanguageText].ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 插件释放
        /// </summary>
        public void CloseModule()
        {
        }


        /// <summary>
        /// 加载完成后初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chartControl1_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Each colour handler saves its combo's text as the setting read back in StartModule.
        /// </summary>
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
            // TryParse sets m_acquireNumber to 0 when the text is not a number.
            int.TryParse(cmbRequestNumber.Text, out m_acquireNumber);
            GlobalHelper.WriteSettings("RequestNumber", cmbRequestNumber.Text);
        }

        private void cmbRequestNumber_TextChanged(object sender, EventArgs e)
        {
            // Also runs when code sets Text, as StartModule does, so a restored value sets the
            // count without an index change.
            int.TryParse(cmbRequestNumber.Text, out m_acquireNumber);
            GlobalHelper.WriteSettings("RequestNumber", cmbRequestNumber.Text);
        }

        public override void SetControlEnable(bool Enable)
        {
        }

        private void 导出数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The default name is "DATA " followed by the time as hours, minutes, seconds and
            // milliseconds.
            saveFileDialog1.FileName = "DATA " + DateTime.Now.ToString("HHmmssfff");

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                DataTable dt = chartControl1.GetDataTable();

                FileHelper.WriteCSV(saveFileDialog1.FileName, dt);
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStopSample_Click(object sender, EventArgs e)
        {
            // A SampleStop of -1 means no stop register, so nothing is sent.
            if (ScopeManage.Scope.Infos[FromText].SampleStop == -1)
            {
                return;
            }

            // Only the low byte of the address goes into the frame, at index 3; index 2 stays 0.
            // With SampleStop 5, the frame body is 01 06 00 05 00 01.
            byte stopAddress = (byte)ScopeManage.Scope.Infos[FromText].SampleStop;

            byte[] info = { 0x01, 0x06, 0x00, 0x00, 0x00, 0x01 };

            info[3] = stopAddress;

            // The check bytes from CalculateCrc are appended after the six body bytes.
            byte[] append = CRCHelper.CalculateCrc(info);

            byte[] cmdData = new byte[info.Length + append.Length];

            info.CopyTo(cmdData, 0); // 信息复制到要发送的命令中

            append.CopyTo(cmdData, info.Length); // 校验码复制到要发送的命令中

            // Writes the first eight bytes of cmdData straight to the shared serial port,
            // bypassing Mediator.
            PublicInfo.SerialPort.Write(cmdData, 0, 0x08);

        }

        /// <summary>
        /// 编码器参考
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbEncoderRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the encoder reference text that StartModule restores.
            GlobalHelper.WriteSettings("EncoderRef", cmbEncoderRef.Text);
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves the division reference text that StartModule restores.
            GlobalHelper.WriteSettings("DivisionRef", cmbDivisionRef.Text);
        }
    }
}
