/*
 * Drives one MCN420 motion-control card through a single shared object: each public method
 * forwards to the static MCN420 driver calls and reports progress as text through the CallBack
 * event. All commands use the card in cardNo and the axis chosen by SetAxisNo. Second-encoder
 * operations use the axis numbered one above it. InitBoard initializes the driver and InitParam
 * then pushes per-axis and look-ahead configuration, so motion calls come after both. The motion
 * starters refuse a new command while the selected axis still reports motion. Several methods
 * block the calling thread with sleeps or polling loops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELNORA.Models;
using System.Threading;

namespace WELNORA.Motion
{
    public class MCN420Object
    {
        /// <summary>
        /// Guards creation of the shared instance. If two threads both see null before either has
        /// assigned it, this lock and the inner null check ensure only one of them constructs the
        /// object.
        /// </summary>
        private static readonly object _lock = new object();
        private static MCN420Object instance;

        /// <summary>
        /// Returns the one shared object, creating it on first call. The outer null test skips the
        /// lock once the instance exists.
        /// </summary>
        public static MCN420Object Instance()
        {
            if (instance == null)
            {
                lock (_lock)
                {
                    if (instance == null)
                    {
                        instance = new MCN420Object();
                    }
                }
            }
            return instance;
        }
        /// <summary>
        /// Private, so Instance is the only way to obtain an object. It does no card work; nothing
        /// talks to hardware until InitBoard.
        /// </summary>
        private MCN420Object()
        {
        }
        //设置轴编号
        public void SetAxisNo(int no)
        {
            // Not range-checked here. Motion requests map axes below 4 to channel 0 and the rest
            // to channel 1, and encoder-2 calls use no + 1.
            axisNo = no;
            CallBackMessages(string.Format("运动控制器设置轴编号{0}为主轴", no));
        }
        //事件
        public EventHandler CallBack;
        //回传日志
        private void CallBackMessages(string messages)
        {
            // With no subscriber, messages are dropped. Subscribers receive this object as sender
            // and the text wrapped in MessageArgs.
            if (this.CallBack != null)
            {
                this.CallBack(this, new MessageArgs(messages));
            }
        }

        /// <summary>
        /// No member of this class assigns cardNo, so it keeps its default of 0 and every driver
        /// call addresses card 0.
        /// </summary>
        private UInt32 cardNo;
        /// <summary>
        /// Stays 0 until SetAxisNo is called, so motion and alarm calls made earlier act on axis 0.
        /// </summary>
        private Int32 axisNo;
        /// <summary>
        /// Holds the board count from the last InitBoard. Only InitBoard reads it.
        /// </summary>
        private UInt32 cardNum;

        //初始化卡
        public int InitBoard()
        {
            cardNum = MCN420.YK_board_init();
            // cardNum is unsigned, so the <= 0 test only catches 0; counts from 1 to 16 are logged
            // as success. The count is returned in every case, so callers must test it themselves.
            if (cardNum <= 0 || cardNum > 16)
            {
                CallBackMessages(string.Format("{0}:{1}", "出错警告", "设备与主机通讯发生错误，主机无法链接设备，请检查网线是否真确链接好，卡电源是否正确供电!!"));
            }
            else
            {
                CallBackMessages("运动控制器初始化成功！");
            }
            return (int)cardNum;
        }

        //设置初始化参数
        public void InitParam()
        {
            // Both parameter structures are filled locally and handed to the driver by ref, so
            // nothing from them is kept on this object.
            MCN420.Set_Ahead_Param SpaceSetAheadParam = new MCN420.Set_Ahead_Param();
            MCN420.Init_Param SpaceInitParam = new MCN420.Init_Param();

            Int32 nIndex;
            // The loops below fill exactly these lengths: 8 per-axis entries, 4 handwheel entries
            // and 32 input-invert bytes. Changing an array size needs the matching loop bound
            // changed too.
            SpaceInitParam.iAxisSLMTP = new double[8];//Double //PLIMIT
            SpaceInitParam.iAxisSLMTN = new double[8];
            SpaceInitParam.iEncRatio = new double[8];
            SpaceInitParam.iCommadRatio = new double[8];
            SpaceInitParam.iStopMotion = new UInt32[8];
            SpaceInitParam.AxisPulseOutMode = new UInt32[8];
            SpaceInitParam.AxisEncodeInMode = new UInt32[8];
            SpaceInitParam.AxisAlmInPutEnable = new UInt32[8];
            SpaceInitParam.AxisAlmInPutSelect = new UInt32[8];

            SpaceInitParam.AxisPLimitInPutEnable = new UInt32[8];
            SpaceInitParam.AxisPLimitInPutSelect = new UInt32[8];
            SpaceInitParam.AxisNLimitInPutEnable = new UInt32[8];
            SpaceInitParam.AxisNLimitInPutSelect = new UInt32[8];

            SpaceInitParam.AxisSoftPLimitEnable = new UInt32[8];
            SpaceInitParam.AxisSoftNLimitEnable = new UInt32[8];
            SpaceInitParam.AxisHomeInPutEnable = new UInt32[8];
            SpaceInitParam.AxisHomeInPutSelect = new UInt32[8];

            SpaceInitParam.AxisHandSelectEnable = new UInt32[8];
            SpaceInitParam.AxisHandInputSelect = new UInt32[8];
            SpaceInitParam.HandWheelRatioEnable = new UInt32[4];
            SpaceInitParam.HandWheelRatioInputSelect = new UInt32[4];
            SpaceInitParam.InputInvertBit = new Byte[32];

            for (nIndex = 0; nIndex < 8; nIndex++)
            {
                // CmdNum and Channel are single fields rewritten on each pass. After the loop they
                // hold the last pass's values, so Channel ends at 1 because nIndex 7 is not below
                // 4.
                SpaceInitParam.CmdNum = 0;

                if (nIndex < 4)
                {
                    SpaceInitParam.Channel = 0;
                }
                else
                {
                    SpaceInitParam.Channel = 1;
                }
                SpaceInitParam.iAxisSLMTP[nIndex] = 999999999.9;
                SpaceInitParam.iAxisSLMTN[nIndex] = -999999999.9;
                SpaceInitParam.iEncRatio[nIndex] = 1.0;
                SpaceInitParam.iCommadRatio[nIndex] = 1.0;

                SpaceInitParam.iStopMotion[nIndex] = 0;

                SpaceInitParam.AxisPulseOutMode[nIndex] = 12;
                SpaceInitParam.AxisEncodeInMode[nIndex] = 0;
                // Alarm and hardware limit inputs get enable 0 and the home input gets enable 1.
                // The select numbers are passed to the driver as given.
                SpaceInitParam.AxisAlmInPutEnable[nIndex] = 0;
                SpaceInitParam.AxisAlmInPutSelect[nIndex] = 4;

                SpaceInitParam.AxisPLimitInPutEnable[nIndex] = 0;
                SpaceInitParam.AxisPLimitInPutSelect[nIndex] = 1;
                SpaceInitParam.AxisNLimitInPutEnable[nIndex] = 0;
                SpaceInitParam.AxisNLimitInPutSelect[nIndex] = 2;

                SpaceInitParam.AxisSoftPLimitEnable[nIndex] = 1;
                SpaceInitParam.AxisSoftNLimitEnable[nIndex] = 1;
                SpaceInitParam.AxisHomeInPutEnable[nIndex] = 1;
                SpaceInitParam.AxisHomeInPutSelect[nIndex] = 5;
                SpaceInitParam.AxisHandSelectEnable[nIndex] = 0;

                SpaceInitParam.AxisHandInputSelect[nIndex] = 0;
            }
            for (nIndex = 0; nIndex < 4; nIndex++)
            {
                SpaceInitParam.HandWheelRatioEnable[nIndex] = 0;
                SpaceInitParam.HandWheelRatioInputSelect[nIndex] = 0;
            }

            SpaceInitParam.EmgInPutEnable = 0;
            SpaceInitParam.EmgInPutSelect = 0;

            for (nIndex = 0; nIndex < 32; nIndex++)
            {
                // Every invert byte is set to 0xff, meaning all 8 bits set in each of the 32
                // bytes.
                SpaceInitParam.InputInvertBit[nIndex] = 0xff;
            }
            SpaceInitParam.InterpoVel = 0;
            SpaceInitParam.InterpoStartVel = 0;
            SpaceInitParam.InterpoEndVel = 0;
            SpaceInitParam.InterpoAcc = 0;
            SpaceInitParam.InterpoDec = 0;
            SpaceInitParam.InterpJerkAcc = 0;
            SpaceInitParam.InterpJerkDec = 0;
            SpaceInitParam.InterpoAccTime = 0;
            SpaceInitParam.InterpoDecTime = 0;
            SpaceInitParam.InterpoType = 1;
            SpaceInitParam.InterpoMaxAng = 0.01;
            // One look-ahead structure is reused for both channels; only Channel changes between
            // the two YK_set_ahead calls below.
            SpaceSetAheadParam.InterpoStartVel = 0.1;
            SpaceSetAheadParam.InterpoVel = 0.6;
            SpaceSetAheadParam.InterpoAcc = 0.01;
            SpaceSetAheadParam.InterpJerkAcc = 0.0001;
            SpaceSetAheadParam.InterpoDec = 0.0002;
            SpaceSetAheadParam.InterpJerkDec = 0.00011;
            SpaceSetAheadParam.MaxAngVel = 0.01;
            SpaceSetAheadParam.STFlag = 0;

            // The three driver calls return nothing that is checked here, so the success message
            // is logged whatever the card accepted.
            MCN420.YK_init_param(cardNo, ref SpaceInitParam);

            SpaceSetAheadParam.Channel = 0;
            MCN420.YK_set_ahead(cardNo, ref SpaceSetAheadParam);

            SpaceSetAheadParam.Channel = 1;
            MCN420.YK_set_ahead(cardNo, ref SpaceSetAheadParam);
            CallBackMessages("运动控制器参数初始化成功！");
        }

        //启动位置模式运行
        public void PosMoveStart(double acctime, double maxspeed, double pulse, bool accel)
        {
            //配置编码器种类脉冲+方向
            UInt32 EncodeInMode = 1;
            // The encoder input mode is set on this axis and the next one before the busy check,
            // so it takes effect even when the move is refused.
            MCN420.YK_set_encoder_counter_inmode(cardNo, (UInt32)axisNo, EncodeInMode);
            MCN420.YK_set_encoder_counter_inmode(cardNo, (UInt32)(axisNo+1), EncodeInMode);

            Int32 nRt = 0;
            // A check_done result of 0 is treated as "axis still moving". The method then logs a
            // warning and sends no move.
            if (MCN420.YK_check_done(cardNo, axisNo) == 0)
            {
                string Axis = System.Convert.ToString(axisNo);
                string errMsg = "系统检测到第" + Axis + "轴正在运动中，请停止后下发!";
                CallBackMessages( string.Format("{0}:{1}", "错误警告", errMsg));
                return;
            }
            MCN420.Single_Req_Param SpaceSingleReqParam = new MCN420.Single_Req_Param();

            SpaceSingleReqParam.CmdNum = 0;
            SpaceSingleReqParam.nAxis = (UInt32)axisNo;
            // Axes 0–3 go to channel 0 and any higher axis number to channel 1, matching the split
            // used in InitParam.
            if (axisNo < 4)
            {
                SpaceSingleReqParam.Channel = 0;
            }
            else
            {
                SpaceSingleReqParam.Channel = 1;
            }
            SpaceSingleReqParam.STFlag = 1;
            SpaceSingleReqParam.ParaType = 1;
            SpaceSingleReqParam.PosType = 0;
            // PosType is 0 and the target is passed in unchanged as a pulse count.
            SpaceSingleReqParam.AxisPos = pulse;
            // maxspeed is divided by 1000. For example, 60000 becomes an InterpoVel of 60.
            SpaceSingleReqParam.InterpoVel = maxspeed / 1000;
            SpaceSingleReqParam.InterpoStartVel = 0.01;
            SpaceSingleReqParam.InterpoEndVel = 0.01;
            // accel chooses which ramp uses the derived rate; the other ramp is fixed at 0.3. With
            // maxspeed 60000, acctime 0.5 and accel true, InterpoAcc = 60000 / 500 = 120 and
            // InterpoDec = 0.3. An acctime of 0 gives infinity through double division rather than
            // an exception.
            if (accel)
            {
                SpaceSingleReqParam.InterpoAcc = maxspeed / (acctime * 1000);
                SpaceSingleReqParam.InterpoDec = 0.3;
            }
            else
            {
                SpaceSingleReqParam.InterpoAcc = 0.3;
                SpaceSingleReqParam.InterpoDec = maxspeed / (acctime * 1000);
            }
            SpaceSingleReqParam.InterpJerkAcc = 0.01;
            SpaceSingleReqParam.InterpJerkDec = 0.01;

            // Any nonzero driver result counts as failure. The method logs the axis and returns
            // before the success message.
            nRt = MCN420.YK_pmove(cardNo, ref SpaceSingleReqParam);
            if (nRt != 0)
            {
                string Axis = System.Convert.ToString(axisNo);
                Axis = Axis + "号轴执行有问题，请检查!";
                CallBackMessages(Axis);
                return;
            }

            CallBackMessages(string.Format("运动控制器执行位置模式,位移{0}个脉冲", pulse));
        }

        //等待运动控制器运行至指定位置
        public bool WaitMotionStop()
        {
            // Polls every 100 ms with no timeout, blocking the caller until check_done is nonzero.
            // The loop has only one exit, so the method can only return true.
            while (MCN420.YK_check_done(cardNo, axisNo) == 0)
            {
                Thread.Sleep(100);
            }
            CallBackMessages("等待运动控制器停止");
            return true;
        }
        //启动速度模式
        public void VelMoveStart(int vel)
        {
            //配置编码器种类脉冲+方向
            UInt32 EncodeInMode = 1;
            // Unlike PosMoveStart, only the selected axis gets its encoder mode set here, not
            // axisNo + 1.
            MCN420.YK_set_encoder_counter_inmode(cardNo, (UInt32)axisNo, EncodeInMode);
            Int32 nRt = 0;
            if (MCN420.YK_check_done(cardNo, axisNo) == 0)
            {
                string Axis = System.Convert.ToString(axisNo);
                string errMsg = "系统检测到第" + Axis + "轴正在运动中，请停止后下发!";
                CallBackMessages(string.Format("{0}:{1}", "错误警告", errMsg));
                return;
            }
            MCN420.Jog_Req_Param SpaceJogReqParam = new MCN420.Jog_Req_Param();
            SpaceJogReqParam.CmdNum = 0;
            SpaceJogReqParam.nAxis = (UInt32)axisNo;
            if (axisNo < 4)
            {
                SpaceJogReqParam.Channel = 0;
            }
            else
            {
                SpaceJogReqParam.Channel = 1;
            }
            SpaceJogReqParam.STFlag = 1;
            SpaceJogReqParam.ParaType = 1;
            // Direction is fixed at -1; only the speed comes from the caller, converted from int
            // to the field's type.
            SpaceJogReqParam.Dir = -1;
            SpaceJogReqParam.InterpoVel = vel;
            SpaceJogReqParam.InterpoStartVel = 0.01;
            SpaceJogReqParam.InterpoEndVel = 0.01;
            SpaceJogReqParam.InterpoAcc = 0.1;
            SpaceJogReqParam.InterpoDec = 0.1;
            SpaceJogReqParam.InterpJerkAcc = 0.001;
            SpaceJogReqParam.InterpJerkDec = 0.001;

            nRt = MCN420.YK_vmove(cardNo, ref SpaceJogReqParam);
            if (nRt != 0)
            {
                string Axis = System.Convert.ToString(axisNo);
                Axis = Axis + "号轴执行有问题，请检查!";
                CallBackMessages(Axis);
                return;
            }
            // Logs the requested vel with a "k" suffix; the value sent is the raw vel.
            CallBackMessages(string.Format("运动控制器执行速度模式,脉冲速度：{0}k", vel));
        }
        /// <summary>
        /// 重新设置目标位置
        /// </summary>
        public void ResetTargetPos(int pos)
        {
            // Sends 0 and the new target to the driver without a busy check and ignores the return
            // value, so failures are not reported.
            MCN420.YK_change_position(cardNo, (uint)axisNo, 0, pos);
        }
        /// <summary>
        /// Same sequence as VelMoveStart, but speed 60000, ramps 1000 and jerk 0.9 are fixed. It
        /// logs only on failure.
        /// </summary>
        public void HighSpeedVelMoveStart()
        {
            //配置编码器种类脉冲+方向
            UInt32 EncodeInMode = 1;
            MCN420.YK_set_encoder_counter_inmode(cardNo, (UInt32)axisNo, EncodeInMode);
            Int32 nRt = 0;
            if (MCN420.YK_check_done(cardNo, axisNo) == 0)
            {
                string Axis = System.Convert.ToString(axisNo);
                string errMsg = "系统检测到第" + Axis + "轴正在运动中，请停止后下发!";
                CallBackMessages(string.Format("{0}:{1}", "错误警告", errMsg));
                return;
            }
            MCN420.Jog_Req_Param SpaceJogReqParam = new MCN420.Jog_Req_Param();
            SpaceJogReqParam.CmdNum = 0;
            SpaceJogReqParam.nAxis = (UInt32)axisNo;
            if (axisNo < 4)
            {
                SpaceJogReqParam.Channel = 0;
            }
            else
            {
                SpaceJogReqParam.Channel = 1;
            }
            SpaceJogReqParam.STFlag = 1;
            SpaceJogReqParam.ParaType = 1;
            SpaceJogReqParam.Dir = -1;
            SpaceJogReqParam.InterpoVel = 60000;
            SpaceJogReqParam.InterpoStartVel = 0.01;
            SpaceJogReqParam.InterpoEndVel = 0.01;
            SpaceJogReqParam.InterpoAcc = 1000;
            SpaceJogReqParam.InterpoDec = 1000;
            SpaceJogReqParam.InterpJerkAcc = 0.9;
            SpaceJogReqParam.InterpJerkDec = 0.9;

            nRt = MCN420.YK_vmove(cardNo, ref SpaceJogReqParam);
            if (nRt != 0)
            {
                string Axis = System.Convert.ToString(axisNo);
                Axis = Axis + "号轴执行有问题，请检查!";
                CallBackMessages(Axis);
            }
        }
        //减速停止
        public void DecelStop()
        {
            Int32 nRt = 0;
            UInt32 nAxis = (UInt32)axisNo; //轴号
            // Stop mode 0 here and 1 in EmgStop is the only difference in the stop request itself.
            UInt32 nMode = 0; //停止模式

            nRt = MCN420.YK_stop_one_axis(cardNo, nAxis, nMode);
            if (nRt != 0)
            {
                CallBackMessages(string.Format("{1}:{0}", "轴当前运动停止时发生错误！", "错误警告"));
            }
            // Waits 100 ms after the stop request, then calls remove_axis_alm twice. Both results
            // overwrite nRt and are not checked.
            Thread.Sleep(100);
            nRt = MCN420.YK_remove_axis_alm(cardNo, axisNo);
            nRt = MCN420.YK_remove_axis_alm(cardNo, axisNo);
            CallBackMessages(string.Format("运动控制器减速至停止"));
        }
        //急停
        public void EmgStop()
        {
            // Same steps as DecelStop with mode 1, but no completion message is logged.
            Int32 nRt = 0;
            UInt32 nAxis = (UInt32)axisNo; //轴号
            UInt32 nMode = 1; //停止模式
            nRt = MCN420.YK_stop_one_axis(cardNo, nAxis, nMode);
            if (nRt != 0)
            {
                CallBackMessages(string.Format("{1}:{0}", "轴当前运动停止时发生错误！", "错误警告"));
            }
            Thread.Sleep(100);
            nRt = MCN420.YK_remove_axis_alm(cardNo, axisNo);
            nRt = MCN420.YK_remove_axis_alm(cardNo, axisNo);
        }

        //位置清零
        public void ClearPos()
        {
            int nRt = 0;
            // The three return codes are ORed, so any nonzero result triggers the warning, but
            // which call failed is lost. For example, 0 | 0 | 2 gives 2.
            nRt = MCN420.YK_set_command_position(cardNo, (UInt32)axisNo, 0);
            nRt |= MCN420.YK_set_encoder_position(cardNo, (UInt32)axisNo, 0);
            nRt |= MCN420.YK_set_encoder_position(cardNo, (UInt32)(axisNo + 1), 0);
            if (nRt != 0)
            {
                CallBackMessages(string.Format("{1}:{0}", "位置清零出现错误！", "错误警告"));
            }
            // After a 20 ms pause the axis alarm is cleared twice, as in the stop methods, with
            // the results unchecked.
            Thread.Sleep(20);
            nRt = MCN420.YK_remove_axis_alm(cardNo, axisNo);
            nRt = MCN420.YK_remove_axis_alm(cardNo, axisNo);
            CallBackMessages("运动控制器清除位置");
        }

        /// <summary>
        /// 清除超差报警 端口1
        /// </summary>
        public void ClearAlam1(int output, int input)
        {
            // Raises the output, waits 100 ms, then keeps rewriting it high every 100 ms while the
            // input reads nonzero. With the input stuck on, this blocks indefinitely. Each poll
            // logs through GetInputStatus and prints the output's readback to the console.
            MCN420.YK_write_outbit(cardNo, (UInt32)output, 1);
            Thread.Sleep(100);
            while (Convert.ToBoolean(Instance().GetInputStatus(input)))
            {
                MCN420.YK_write_outbit(cardNo, (UInt32)output, 1);
                Thread.Sleep(100);
                Console.WriteLine(MCN420.YK_read_outbit(cardNo, output));
            }
            // The output is dropped to 0 only after the input has read 0.
            MCN420.YK_write_outbit(cardNo, (UInt32)output, 0);
            CallBackMessages(string.Format("运动控制器清除{0}端口超差报警", output));
        }

        //清除超差报警
        public void ClearAlam(int output)
        {
            // A fixed 100 ms high pulse on the output, with no input checked, unlike ClearAlam1.
            MCN420.YK_write_outbit(cardNo, (UInt32)output, 1);
            Thread.Sleep(100);
            MCN420.YK_write_outbit(cardNo, (UInt32)output, 0);
            CallBackMessages(string.Format("运动控制器清除{0}端口超差报警", output));
        }
        //清除轴报警
        public void ClearAxisAlam()
        {
            // The driver result is discarded; the log line is written whether or not the clear
            // worked.
            MCN420.YK_remove_axis_alm(cardNo, this.axisNo);
            CallBackMessages(string.Format("清除轴{0}报警", this.axisNo));
        }
        //获取轴的报警
        public Int32 GetAxisAlam()
        {
            // Returns the driver's alarm status unchanged. The log line names only the axis, not
            // the status.
            Int32 rtn = MCN420.YK_get_axis_alm_status(cardNo, axisNo);
            CallBackMessages(string.Format("获取轴{0}报警", this.axisNo));
            return rtn;
        }
        // 关闭卡
        public void BoardClose()
        {
            UInt32 nRt = MCN420.YK_board_close();
            // A nonzero close result is ignored without any message.
            if (nRt == 0)
            {
                CallBackMessages("关闭运动控制卡成功！");
            }
        }
        //输出端口0-端口7为24V输出口
        public void Set24VSignalEnable(int enable)
        {
            // Writes only outputs 5, 6 and 7, then reads outputs 0–7 back. With enable 1 the log
            // could read "Output:0,0,0,0,0,1,1,1".
            MCN420.YK_write_outbit(cardNo, 5, (uint)enable);
            MCN420.YK_write_outbit(cardNo, 6, (uint)enable);
            MCN420.YK_write_outbit(cardNo, 7, (uint)enable);
            List<string> outputs = new List<string>();
            for (int i = 0; i < 8; i++)
            {
                int result = MCN420.YK_read_outbit(cardNo, i);
                outputs.Add(result.ToString());
            }
            CallBackMessages("Output:" + string.Join(",", outputs.ToArray()));
        }
        /// <summary>
        /// 输出口设置方向
        /// </summary>
        public void SetOutput24VDir(int output, int on_off)
        {
            MCN420.YK_write_outbit(cardNo, (uint)output, (uint)on_off);
        }

        public void Generate24VPulse(int number)
        {
            for (int i = 0; i < number * 2; i++)
            {
                // The cast applies before %, so this is ((uint)i) % 2, writing 0, 1, 0, 1 and so
                // on. number 3 gives six writes ending at 1, and number 0 or less writes nothing.
                // There is no delay between writes.
                MCN420.YK_write_outbit(cardNo, 2,(uint)i%2);
            }
            CallBackMessages(string.Format("产生{0}个脉冲",number));
        }

        /// <summary>
        /// Same request as HighSpeedVelMoveStart except that the caller sets Dir. It also logs a
        /// message when the move is accepted.
        /// </summary>
        public void GenerateDeviation(int dir)
        {
            //配置编码器种类脉冲+方向
            UInt32 EncodeInMode = 1;
            MCN420.YK_set_encoder_counter_inmode(cardNo, (UInt32)axisNo, EncodeInMode);
            Int32 nRt = 0;
            if (MCN420.YK_check_done(cardNo, axisNo) == 0)
            {
                string Axis = System.Convert.ToString(axisNo);
                string errMsg = "系统检测到第" + Axis + "轴正在运动中，请停止后下发!";
                CallBackMessages(string.Format("{0}:{1}", "错误警告", errMsg));
                return;
            }
            MCN420.Jog_Req_Param SpaceJogReqParam = new MCN420.Jog_Req_Param();
            SpaceJogReqParam.CmdNum = 0;
            SpaceJogReqParam.nAxis = (UInt32)axisNo;
            if (axisNo < 4)
            {
                SpaceJogReqParam.Channel = 0;
            }
            else
            {
                SpaceJogReqParam.Channel = 1;
            }
            SpaceJogReqParam.STFlag = 1;
            SpaceJogReqParam.ParaType = 1;
            // The caller supplies the direction. The speed and acceleration values are the same
            // fixed high values used in HighSpeedVelMoveStart, chosen here to produce the deviation
            // alarm the log message reports.
            SpaceJogReqParam.Dir = dir;
            SpaceJogReqParam.InterpoVel = 60000;
            SpaceJogReqParam.InterpoStartVel = 0.01;
            SpaceJogReqParam.InterpoEndVel = 0.01;
            SpaceJogReqParam.InterpoAcc = 1000;
            SpaceJogReqParam.InterpoDec = 1000;
            SpaceJogReqParam.InterpJerkAcc = 0.9;
            SpaceJogReqParam.InterpJerkDec = 0.9;

            nRt = MCN420.YK_vmove(cardNo, ref SpaceJogReqParam);
            if (nRt != 0)
            {
                string Axis = System.Convert.ToString(axisNo);
                Axis = Axis + "号轴执行有问题，请检查!";
                CallBackMessages(Axis);
                return;
            }
            CallBackMessages("高速起跳产生超差报警");
        }
        //读取输入端口0-端口23为24V输入口
        public int GetInputStatus(int input)
        {

            // Every read is logged, so polling loops such as ClearAlam1 emit one message per poll.
            int rtn = MCN420.YK_read_inbit(cardNo,input);
            CallBackMessages(string.Format("读取到输入端口{0}的状态：{1}",input,rtn));
            return rtn;
        }
        //读取输出端口0-端口23为24V输出口
        public int GetOutputStatus(int output)
        {

            // Returns the driver value without logging, unlike GetInputStatus.
            return MCN420.YK_read_outbit(cardNo, output);

        }

        //电子盘释放电机

        public void SetMotorEnable(uint output)
        {
            //电机使能
            MCN420.YK_write_outbit(cardNo, output, 1);
            // The write's result is not checked; the message is logged regardless.
            CallBackMessages(string.Format("运动控制器执行{0}端口使能", output));
        }
        public void SetMotorRelease(uint output)
        {
            //释放电机
            MCN420.YK_write_outbit(cardNo, output, 0);
            // Writes 0 to the same kind of port that SetMotorEnable sets to 1. The result is
            // unchecked.
            CallBackMessages(string.Format("运动控制器执行{0}端口释放电机", output));
        }

        /// <summary>
        /// 获取当前速度
        /// </summary>
        /// <returns>脉冲数/ms</returns>
        public double GetCurrentSpeed()
        {
            // Returns the driver reading directly, with no log line.
            return MCN420.YK_get_current_speed(cardNo, axisNo);
        }
        /// <summary>
        /// 获取指定轴的当前位置
        /// </summary>
        public double GetCurrentPos()
        {
            // Logs each reading, so frequent polling produces a message per call.
            double rtn = MCN420.YK_get_current_position(cardNo, axisNo);
            CallBackMessages(string.Format("轴{0}当前位置：{1}", axisNo, rtn.ToString()));
            return rtn;
        }
        /// <summary>
        /// 获取轴对应编码器的位置
        /// </summary>
        public double GetEncoder1Pos()
        {
            // Reads the encoder on the selected axis itself. GetEncoder2Pos reads the next axis.
            double rtn = MCN420.YK_get_encoder_position(cardNo, axisNo);
            CallBackMessages(string.Format("轴{0}编码器位置：{1}", axisNo, rtn));
            return rtn;
        }
        /// <summary>
        /// 获取轴对应第二个编码器的位置
        /// </summary>
        public double GetEncoder2Pos()
        {
            // The second encoder is taken as axisNo + 1, the same axis whose counter PosMoveStart
            // and ClearPos configure. The log shows that axis number.
            double rtn = MCN420.YK_get_encoder_position(cardNo, axisNo + 1);
            CallBackMessages(string.Format("轴{0}编码器位置：{1}", axisNo + 1, rtn.ToString()));
            return rtn;
        }
    }
}
