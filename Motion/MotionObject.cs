/*
 * Drives a multi-axis motion card through the native MCN420 wrapper, held as one shared instance.
 * MotionBoardOpen detects the card, then MotionBoardInit sends the axis and interpolation
 * parameters. The string properties Pulse, Speed, Accel, Decel and Delay are parsed with
 * double.Parse on every use, so a non-numeric value throws at the point of use. RepeatMotion
 * starts a foreground thread that swings axis 0 out and back. StopMotion and MotionBoardClose
 * clear the shared volatile ISEXIT flag's run state so the loop ends. The position, speed and
 * clear helpers act on CardNo and AxisNo, while ClearMotion and SetOutput always use card 0.
 */
using System;
using System.Threading;

namespace WELNORA.Motion
{
    public class MotionObject
    {
        #region 单例

        /// <summary>
        /// Created lazily by CInstance; the private constructor leaves that method as the only way
        /// to get an object.
        /// </summary>
        private static MotionObject Instance;

        private static readonly object _lock = new object();

        private MotionObject()
        {
        }

        /// <summary>
        /// Double-checked locking: the outer test skips the lock once the instance exists. The
        /// inner test stops two threads that both saw null from each building an instance.
        /// </summary>
        public static MotionObject CInstance()
        {
            if (Instance == null)
            {
                lock (_lock)
                {
                    if (Instance == null)
                    {
                        Instance = new MotionObject();
                    }
                }
            }
            return Instance;

        }
        #endregion
        /// <summary>
        /// Builds a complete Init_Param from fixed values without touching the card or reading the
        /// string properties, so it cannot fail on parsing. Every interpolation field is left at 0,
        /// and its per-axis input selects differ from those MotionBoardInit uses.
        /// </summary>
        public MCN420.Init_Param GenerateInitParam() {
            MCN420.Init_Param initParam = new MCN420.Init_Param();
            initParam.iAxisSLMTP = new double[8];
            initParam.iAxisSLMTN = new double[8];
            initParam.iEncRatio = new double[8];
            // The array initialisers here and for AxisPulseOutMode set values that the axis loop
            // writes again.
            initParam.iCommadRatio = new double[]{ 1, 1, 1, 1, 1, 1, 1, 1 };
            initParam.iStopMotion = new uint[8];
            initParam.AxisPulseOutMode = new uint[] { 12,12,12,12,12,12,12,12 };
            initParam.AxisEncodeInMode = new uint[8];
            initParam.AxisAlmInPutEnable = new uint[8];
            initParam.AxisAlmInPutSelect = new uint[8];

            initParam.AxisPLimitInPutEnable = new uint[8];
            initParam.AxisPLimitInPutSelect = new uint[8];

            initParam.AxisNLimitInPutEnable = new uint[8];
            initParam.AxisNLimitInPutSelect = new uint[8];

            initParam.AxisSoftPLimitEnable = new uint[8];
            initParam.AxisSoftNLimitEnable = new uint[8];
            initParam.AxisHomeInPutEnable = new uint[8];
            initParam.AxisHomeInPutSelect = new uint[8];
            initParam.AxisHandSelectEnable = new uint[8];
            initParam.AxisHandInputSelect = new uint[8];
            initParam.HandWheelRatioEnable = new uint[4];
            initParam.HandWheelRatioInputSelect = new uint[4];
            initParam.InputInvertBit = new byte[32];
            //轴
            initParam.CmdNum = 0;
            int i = 0;
            i = 0;
            for (; i < 8; i++)
            {
                // Channel is a single field, not an array, so each pass overwrites it; after the
                // last pass (i = 7) it holds 1.
                if (i < 4) { initParam.Channel = 0; } else { initParam.Channel = 1; }
                initParam.iAxisSLMTP[i] = 999999999.999; //正向软限位
                initParam.iAxisSLMTN[i] = -999999999.999; //负向软限位
                initParam.iEncRatio[i] = 1; //编码器比例
                initParam.iCommadRatio[i] = 1; //比例系数
                initParam.iStopMotion[i] = 1;
                initParam.AxisPulseOutMode[i] = 12; //两路 05 单路12
                initParam.AxisEncodeInMode[i] = 4; //轴编码器信号输入模式，4倍频
                initParam.AxisAlmInPutEnable[i] = 1; //轴报警输入使能,无效
                initParam.AxisAlmInPutSelect[i] =40; //轴报警输入选择，VR输入19,20   21 恒流输入   36 ,37 通用输入   40
                initParam.AxisPLimitInPutEnable[i] = 1; //正向硬限位输入使能
                initParam.AxisPLimitInPutSelect[i] = 36; //轴正向硬限位输入选择，VR输入0，1通用输入36
                initParam.AxisNLimitInPutEnable[i] = 1; //负向硬限位输入使能
                initParam.AxisNLimitInPutSelect[i] = 40; //轴负向硬限位输入选择，VR输入0，1  恒流输入21   通用输入37
                initParam.AxisSoftPLimitEnable[i] = 0; //正向软限位有效
                initParam.AxisSoftNLimitEnable[i] = 0; //负向软限位有效
                initParam.AxisHomeInPutEnable[i] = 1; //轴回零开关信号有效标志
                initParam.AxisHomeInPutSelect[i] = 32; //轴回零开关输入选择，VR输入3，通用输入32
                initParam.AxisHandSelectEnable[i] = 0; //脉冲轨迹选择输入使能
                initParam.AxisHandInputSelect[i] = 41; //脉冲轨迹选择输入
                
            }
            int cnt;
            // Only four hand-wheel ratio slots exist, against eight axes.
            for (cnt = 0; cnt < 4; cnt++)
            {
                initParam.HandWheelRatioEnable[cnt] = 0; //手摇轮倍率选择输入有效标志
                initParam.HandWheelRatioInputSelect[cnt] = 42; //手摇轮倍率输入
            }

            for (cnt = 0; cnt < 32; cnt++)
            {
                initParam.InputInvertBit[cnt] = 0xff;
            }
            initParam.EmgInPutEnable = 0; //急停输入有效标志
            initParam.EmgInPutSelect = 0; //急停输入
            initParam.InterpoVel = 0; //插补速度
            initParam.InterpoStartVel = 0; //插补启动速度
            initParam.InterpoEndVel = 0; //插补结束速度
            initParam.InterpoAcc = 0; //插补加速度
            initParam.InterpoDec = 0; //插补减速度
            initParam.InterpJerkAcc = 0; //S段加速度
            initParam.InterpJerkDec = 0; //S段减速度
            initParam.InterpoAccTime = 0; //在0-3ms可以设置
            initParam.InterpoDecTime = 0; //在0-3ms可以设置
            initParam.InterpoType = 0; //也否需要后顾处理
            initParam.InterpoMaxAng = 0; //圆弧插补，单轴允许最大半径几何误差值
            return initParam;
        
        }
        /// <summary>
        /// Motion inputs are kept as text and parsed on each use, so an edit while the swing runs
        /// takes effect on its next 10 ms pass.
        /// </summary>
        public string Pulse { get; set; }
        public string Speed { get; set; }
        public string Accel { get; set; }
        public string Decel { get; set; }
        public string Delay { get; set; }
        /// <summary>
        /// AxisNo is read by SingleAxisMotion and the position, speed and clear helpers; Worker,
        /// StopMotion and ClearMotion use fixed axis numbers instead.
        /// </summary>
        public uint CardNo { get; set; }
        public uint AxisNo { get; set; }
        
        

        /// <summary>
        /// Returns an empty string on success and a message when no card is found, rather than
        /// throwing.
        /// </summary>
        public string MotionBoardOpen()
        {

            ulong num = MCN420.YK_board_init();
            string result = string.Empty;
            // num is unsigned, so this test only matches 0.
            if (num <= 0)
            {
                result = "未检测到运动控制卡!";
                return result;
            }
            return result;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public string MotionBoardInit()
        {

            // As with MotionBoardOpen, an empty result means success.
            string result = string.Empty;

            MCN420.Set_Ahead_Param aheadParam = new MCN420.Set_Ahead_Param();
            MCN420.Init_Param initParam = new MCN420.Init_Param();
            initParam.iAxisSLMTP = new double[8];
            initParam.iAxisSLMTN = new double[8];
            initParam.iEncRatio = new double[8];
            initParam.iCommadRatio = new double[8];
            initParam.iStopMotion = new uint[8];
            initParam.AxisPulseOutMode = new uint[8];
            initParam.AxisEncodeInMode = new uint[8];
            initParam.AxisAlmInPutEnable = new uint[8];
            initParam.AxisAlmInPutSelect = new uint[8];

            initParam.AxisPLimitInPutEnable = new uint[8];
            initParam.AxisPLimitInPutSelect = new uint[8];

            initParam.AxisNLimitInPutEnable = new uint[8];
            initParam.AxisNLimitInPutSelect = new uint[8];

            initParam.AxisSoftPLimitEnable = new uint[8];
            initParam.AxisSoftNLimitEnable = new uint[8];
            initParam.AxisHomeInPutEnable = new uint[8];
            initParam.AxisHomeInPutSelect = new uint[8];
            initParam.AxisHandSelectEnable = new uint[8];
            initParam.AxisHandInputSelect = new uint[8];
            initParam.HandWheelRatioEnable = new uint[4];
            initParam.HandWheelRatioInputSelect = new uint[4];
            initParam.InputInvertBit = new byte[32];
            //轴
            initParam.CmdNum = 0;
            int i = 0;
            i = 0;
            for (; i < 8; i++)
            {
                if (i < 4) { initParam.Channel = 0; } else { initParam.Channel = 1; }
                initParam.iAxisSLMTP[i] = 999999999.999; //正向软限位
                initParam.iAxisSLMTN[i] = -999999999.999; //负向软限位
                initParam.iEncRatio[i] = 1; //编码器比例
                initParam.iCommadRatio[i] = 1; //比例系数
                initParam.iStopMotion[i] = 0; //使用急停改变
                initParam.AxisPulseOutMode[i] = 12; //两路 05 单路12
                initParam.AxisEncodeInMode[i] = 0; //轴编码器信号输入模式
                initParam.AxisAlmInPutEnable[i] = 0; //轴报警输入使能,无效
                initParam.AxisAlmInPutSelect[i] = 4; //轴报警输入选择，VR输入19,20   21 恒流输入   36 ,37 通用输入
                initParam.AxisPLimitInPutEnable[i] = 0; //正向硬限位输入使能
                initParam.AxisPLimitInPutSelect[i] = 1; //轴正向硬限位输入选择，VR输入0，1通用输入36
                initParam.AxisNLimitInPutEnable[i] = 0; //负向硬限位输入使能
                initParam.AxisNLimitInPutSelect[i] = 2; //轴负向硬限位输入选择，VR输入0，1  恒流输入21   通用输入37
                initParam.AxisSoftPLimitEnable[i] = 1; //正向软限位有效
                initParam.AxisSoftNLimitEnable[i] = 1; //负向软限位有效
                initParam.AxisHomeInPutEnable[i] = 1; //轴回零开关信号有效标志
                initParam.AxisHomeInPutSelect[i] = 5; //轴回零开关输入选择，VR输入3，通用输入32
                initParam.AxisHandSelectEnable[i] = 0; //脉冲轨迹选择输入使能
                initParam.AxisHandInputSelect[i] = 0; //脉冲轨迹选择输入
                
            }
            int cnt;
            for (cnt = 0; cnt < 4; cnt++)
            {
                initParam.HandWheelRatioEnable[cnt] = 0; //手摇轮倍率选择输入有效标志
                initParam.HandWheelRatioInputSelect[cnt] = 0; //手摇轮倍率输入
            }

            for (cnt = 0; cnt < 32; cnt++)
            {
                initParam.InputInvertBit[cnt] = 0xff;
            }
            initParam.EmgInPutEnable = 0; //急停输入有效标志
            initParam.EmgInPutSelect = 0; //急停输入

            // Speed is divided by 1000, so a Speed of "500" gives 0.5.
            initParam.InterpoVel = double.Parse(Speed) / 1000; //插补速度
            initParam.InterpoStartVel = 0.01; //插补启动速度
            initParam.InterpoEndVel = 0.01; //插补结束速度
            // Acceleration is Speed over Accel times a million. For example, Speed "500" and Accel
            // "0.1" give 500 / 100000 = 0.005. An Accel of "0" divides by zero and yields infinity
            // rather than throwing.
            initParam.InterpoAcc = double.Parse(Speed) / (double.Parse(Accel) * 1000 * 1000); //插补加速度
            initParam.InterpoDec = double.Parse(Speed) / (double.Parse(Decel) * 1000 * 1000); //插补减速度

            initParam.InterpJerkAcc = 0.01; //S段加速度
            initParam.InterpJerkDec = 0.01; //S段减速度
            initParam.InterpoAccTime = 0; //在0-3ms可以设置
            initParam.InterpoDecTime = 0; //在0-3ms可以设置
            initParam.InterpoType = 0; //也否需要后顾处理
            initParam.InterpoMaxAng = 0.01; //圆弧插补，单轴允许最大半径几何误差值

            // One set of look-ahead values is shared by both channels; only Channel changes
            // between the two calls below.
            aheadParam.InterpoStartVel = 0.1; //启动速度
            aheadParam.InterpoVel = 0.6; // 进给速度
            aheadParam.InterpoAcc = 0.01; //加速度
            aheadParam.InterpJerkAcc = 0.0001; //S段加速度
            aheadParam.InterpoDec = 0.0002; //减速度
            aheadParam.InterpJerkDec = 0.00011; //S段减速度
            aheadParam.MaxAngVel = 0.01; //最大的角加速度
            aheadParam.STFlag = 0; //是否要后顾处理



            // All three card calls run before any result is checked, so a failed parameter load
            // does not skip the look-ahead setup.
            int lRetVal = MCN420.YK_init_param(CardNo, ref initParam);

            aheadParam.Channel = 0;
            int RetVal = MCN420.YK_set_ahead(CardNo, ref aheadParam);

            aheadParam.Channel = 1;
            // OR-ing keeps a nonzero code if either channel fails, so one test covers both.
            RetVal |= MCN420.YK_set_ahead(CardNo, ref aheadParam);
            if (lRetVal != 0 || RetVal != 0)
            {
                result = "运动控制卡参数初始化失败!";
            }


            return result;
        }

        /// <summary>
        /// 关闭板卡
        /// </summary>
        public void MotionBoardClose()
        {
            // Setting the flag before closing makes a running swing loop leave at its next check.
            ISEXIT = true;
            MCN420.YK_board_close();
        }

        // 单轴匀速运动
        public void SingleAxisMotion()
        {
            try
            {
                // Sets the encoder input mode for AxisNo before the move is queued.
                MCN420.YK_set_encoder_counter_inmode(CardNo, AxisNo, 1);
                MCN420.Single_Req_Param payload = new MCN420.Single_Req_Param();

                payload.CmdNum = 0; 
                payload.Channel = 0; 
                // Unlike Worker, this move uses the selected AxisNo on channel 0.
                payload.nAxis = AxisNo; //00 01 02
                payload.STFlag = 0; 
                payload.ParaType = 1; 
                payload.PosType = 0;
                // Any parse error or card exception is caught below and rethrown, so it reaches
                // the caller.
                payload.AxisPos = double.Parse(Pulse);
                payload.InterpoVel = double.Parse(Speed) / 1000;
                payload.InterpoStartVel = 0;
                payload.InterpoEndVel = 0;
                payload.InterpoAcc = double.Parse(Speed) / (double.Parse(Accel) * 1000 * 1000);
                payload.InterpoDec = double.Parse(Speed) / (double.Parse(Decel) * 1000 * 1000);

                MCN420.YK_pmove(CardNo,ref payload);
            }
            catch (Exception ex)
            {
                throw ex;
            }
           
        }

        #region 重复摆动
        /// <summary>
        /// Current state of the swing loop, 0 to 3; only Worker changes it after RepeatMotion
        /// resets it.
        /// </summary>
        private int INDEX = 0;

        /// <summary>
        /// Counts 10 ms ticks while the swing pauses in state 1 or 3.
        /// </summary>
        private int TIMER = 0;

        /// <summary>
        /// Starts true so the first RepeatMotion call finds no loop running. It is volatile so the
        /// worker thread sees a stop request made on another thread.
        /// </summary>
        private volatile bool ISEXIT = true;

        /// <summary>
        /// Starts the worker thread; a call while the swing runs is refused, so only one loop runs.
        /// </summary>
        public void RepeatMotion()
        {
            if (!ISEXIT)
            {
                return;
            }
            // Resetting here makes every new run begin with the outward move and a fresh pause
            // count.
            INDEX = 0;
            TIMER = 0;
            ISEXIT = false;
            Thread motion = new Thread(new ThreadStart(Worker));
            // A foreground thread keeps the process alive until ISEXIT is set by StopMotion or
            // MotionBoardClose.
            motion.IsBackground = false;
            motion.Start();
        }

        private void Worker()
        {
            // States cycle 0 (move out to Pulse), 1 (pause), 2 (move back to 0), 3 (pause), then
            // back to 0. The loop ends only when StopMotion or MotionBoardClose sets ISEXIT.
            while (!ISEXIT)
            {
                switch (INDEX)
                {
                    case 0:

                        // This move is sent again on every 10 ms pass until the reported position
                        // matches, not just once.
                        MCN420.Single_Req_Param pmove = new MCN420.Single_Req_Param();
                        pmove.CmdNum = 0; //命令队列
                        pmove.Channel = 0; //通道命令，与IO 捆绑
                        // Always axis 0 on the card, whatever AxisNo holds.
                        pmove.nAxis = 0; //对应XYZ轴
                        pmove.STFlag = 1; // S 曲线速度规划，0为关闭，1为打开
                        pmove.ParaType = 1;
                        pmove.PosType = 1; //相对坐标系
                        pmove.AxisPos = double.Parse(Pulse);
                        pmove.InterpoVel = double.Parse(Speed) / 1000; //插补速度
                        pmove.InterpoStartVel = 0; //插补启动速度
                        pmove.InterpoEndVel = 0; //插补结束速度
                        pmove.InterpoAcc = double.Parse(Speed) / (double.Parse(Accel) * 1000 * 1000); //插补加速度
                        pmove.InterpoDec = double.Parse(Speed) / (double.Parse(Decel) * 1000 * 1000); //插补减速度
                        pmove.InterpJerkAcc = 0.01; //S段加速度
                        pmove.InterpJerkDec = 0.01; //S段减速度

                       
                        MCN420.YK_pmove(CardNo, ref pmove);

                        // The state advances only when the command position exactly equals the
                        // parsed Pulse. For example, Pulse "1000" needs a reading of 1000.0.
                        if (MCN420.YK_get_current_position(CardNo, 0) == double.Parse(Pulse))
                        {
                            TIMER = 0;
                            INDEX = 1;
                        }
                        break;
                    case 1:
                        TIMER += 1;
                        // With the 10 ms sleep per loop, ten ticks are about one second, so Delay
                        // is in seconds: Delay "1.5" waits 15 ticks, "0.25" waits 3.
                        if (TIMER >= (10 * double.Parse(Delay)))
                        {
                            INDEX = 2;
                            TIMER = 0;

                        }
                        break;
                    case 2:
                        // Same profile as the outward move except for AxisPos, again resent each
                        // pass until position 0 is read.
                        MCN420.Single_Req_Param pmove1 = new MCN420.Single_Req_Param();
                        pmove1.CmdNum = 0; //命令队列
                        pmove1.Channel = 0; //通道命令，与IO 捆绑
                        pmove1.nAxis = 0; //对应XYZ轴
                        pmove1.STFlag = 1; // S 曲线速度规划，0为关闭，1为打开
                        pmove1.ParaType = 1;
                        pmove1.PosType = 1; //相对坐标系
                        pmove1.AxisPos = 0;
                        pmove1.InterpoVel = double.Parse(Speed) / 1000; //插补速度
                        pmove1.InterpoStartVel = 0; //插补启动速度
                        pmove1.InterpoEndVel = 0; //插补结束速度
                        pmove1.InterpoAcc = double.Parse(Speed) / (double.Parse(Accel) * 1000 * 1000); //插补加速度
                        pmove1.InterpoDec = double.Parse(Speed) / (double.Parse(Decel) * 1000 * 1000); //插补减速度
                        pmove1.InterpJerkAcc = 0.01; //S段加速度
                        pmove1.InterpJerkDec = 0.01; //S段减速度
                        MCN420.YK_pmove(CardNo, ref pmove1);
                        // Exact comparison with 0 on axis 0 ends the return leg.
                        if (MCN420.YK_get_current_position(CardNo, 0) == 0)
                        {
                            TIMER = 0;
                            INDEX = 3;
                        }
                        break;
                    case 3:
                        TIMER += 1;
                        // Same pause length as state 1, both taken from Delay.
                        if (TIMER >= (10 * double.Parse(Delay)))
                        {
                            INDEX = 0;
                            TIMER = 0;
                        }
                        break;
                    default:
                        break;
                }

                // This sleep sets the tick length that the Delay arithmetic depends on.
                Thread.Sleep(10);
            }

        }
        #endregion
        /// <summary>
        /// 获取位置和反馈脉冲输出
        /// </summary>
        /// <param name="axis_cur_pos"></param>
        /// <param name="axis_fb_pos"></param>
        public void GetAxisPosition(ref double axis_cur_pos, ref double axis_fb_pos)
        {
            // The command position and the encoder position are read separately, so they can
            // differ.
            axis_cur_pos = MCN420.YK_get_current_position(CardNo, (int)AxisNo);
            axis_fb_pos = MCN420.YK_get_encoder_position(CardNo, (int)AxisNo);
        }

        /// <summary>
        /// 获取某一轴当前速度
        /// </summary>
        public void GetAxisSpeed(ref double axis_cur_speed ,ref double axis_fb_speed)
        {
            axis_cur_speed = MCN420.YK_get_current_speed(CardNo,(int)AxisNo);
            // Only the command speed is read; the feedback speed is always reported as 0.
            axis_fb_speed = 0;
        }

        /// <summary>
        /// 读取指令位置、编码器位置和速度，通过回调返回
        /// </summary>
        public void GetAccRealTimeEvent(Action<bool, double, double, int, int> callback)
        {
            // Reads a snapshot through the two getters and hands it over in one call.
            double axis_cur_pos = 0, axis_fb_pos = 0, axis_cur_speed = 0, axis_fb_speed = 0;
            GetAxisPosition(ref axis_cur_pos, ref axis_fb_pos);
            GetAxisSpeed(ref axis_cur_speed, ref axis_fb_speed);
            // The flag is always true, and the casts drop any fraction toward zero, so a speed of
            // 12.9 is passed as 12.
            callback(true, axis_cur_pos, axis_fb_pos, (int)axis_cur_speed, (int)axis_fb_speed);
        }

        /// <summary>
        /// 清除编码器位置和轴位置
        /// </summary>
        public void ClearAxisPos()
        {
            int RetVal = 0;

            // Zeroes the command and encoder counters of AxisNo and combines their return codes.
            RetVal = MCN420.YK_set_command_position(CardNo, AxisNo, 0);
            RetVal |= MCN420.YK_set_encoder_position(CardNo, AxisNo, 0);
            if (RetVal != 0)
            {
                // An error from either call throws before the alarm clearing is reached.
                throw new Exception("位置清零出现错误！");
            }
            // Waits 20 ms after zeroing, then issues the alarm removal twice; neither result is
            // checked.
            Thread.Sleep(20);
            RetVal = MCN420.YK_remove_axis_alm(CardNo, (int)AxisNo);
            RetVal = MCN420.YK_remove_axis_alm(CardNo, (int)AxisNo);
        }

        /// <summary>
        /// 停止运动 检索回零过程中发生异常，防止报警
        /// </summary>
        public void StopMotion()
        {
            // Cleared before the stop commands so the swing loop stops sending moves at its next
            // check.
            ISEXIT = true;
            // Stops axes 0 to 3 of CardNo regardless of AxisNo.
            for (int i = 0; i < 4; i++)
            {
                MCN420.YK_stop_one_axis(CardNo, (uint)i, 0);
            }
            // Waits 100 ms after the stop commands before removing alarms on the same four axes.
            Thread.Sleep(100);
            MCN420.YK_remove_axis_alm(CardNo, 0);
            MCN420.YK_remove_axis_alm(CardNo, 1);
            MCN420.YK_remove_axis_alm(CardNo, 2);
            MCN420.YK_remove_axis_alm(CardNo, 3);
        }


        /// <summary>
        /// 开气 关气
        /// </summary>
        public void ClearMotion() 
        {
            // Always uses card 0, not CardNo. It zeroes the command position of axes 0 to 2 and
            // writes 0 to outputs 3, 10 and 11.
            MCN420.YK_set_command_position(0, 0, 0);
            MCN420.YK_set_command_position(0, 1, 0);
            MCN420.YK_set_command_position(0, 2, 0);
            MCN420.YK_write_outbit(0, 3, 0);
            MCN420.YK_write_outbit(0, 10, 0);
            MCN420.YK_write_outbit(0, 11, 0);
        }
        /// <summary>
        /// Switches output number output of card 0 on and prints each input byte to the console.
        /// </summary>
        public void SetOutput(ushort output)
        {
            // Card 0 is fixed here too.
            MCN420.YK_write_outbit(0, output, 1);
            for (int i = 0; i < 32; i++)
            {
                // The output and input bit reads are made for each index, but only the input byte
                // value is used.
                MCN420.YK_read_outbit(0, i);
                MCN420.YK_read_inbit(0, i);
                Console.WriteLine(MCN420.YK_read_inbyte(0, i));
                
            }
        }
    }
}
