// Stand-in for the MCN420 motion card's driver library: the static functions and structs the
// program calls, simulating one card with 8 axes in memory. A move runs at its set speed
// (InterpoVel, pulses per ms) toward its target as time passes (ramps are not modelled); the
// encoder follows the command position 1 ms behind. The card keeps one coordinate frame (the one
// YK_set_command_position sets), so AxisPos is the target in it for PosType 0 (absolute) and 1
// (相对坐标系) alike. A move on a running axis is refused (returns 1). An emergency stop
// (mode 1) sets the axis alarm until YK_remove_axis_alm. Outputs are 32 memory bits; nothing
// drives the inputs, so they read 0.
using System;
using System.Diagnostics;

namespace WELNORA.Motion
{
    public static class MCN420
    {
        public struct Init_Param
        {
            public uint CmdNum;
            public uint Channel;
            public double[] iAxisSLMTP;
            public double[] iAxisSLMTN;
            public double[] iEncRatio;
            public double[] iCommadRatio;
            public uint[] iStopMotion;
            public uint[] AxisPulseOutMode;
            public uint[] AxisEncodeInMode;
            public uint[] AxisAlmInPutEnable;
            public uint[] AxisAlmInPutSelect;
            public uint[] AxisPLimitInPutEnable;
            public uint[] AxisPLimitInPutSelect;
            public uint[] AxisNLimitInPutEnable;
            public uint[] AxisNLimitInPutSelect;
            public uint[] AxisSoftPLimitEnable;
            public uint[] AxisSoftNLimitEnable;
            public uint[] AxisHomeInPutEnable;
            public uint[] AxisHomeInPutSelect;
            public uint[] AxisHandSelectEnable;
            public uint[] AxisHandInputSelect;
            public uint[] HandWheelRatioEnable;
            public uint[] HandWheelRatioInputSelect;
            public byte[] InputInvertBit;
            public uint EmgInPutEnable;
            public uint EmgInPutSelect;
            public double InterpoVel;
            public double InterpoStartVel;
            public double InterpoEndVel;
            public double InterpoAcc;
            public double InterpoDec;
            public double InterpJerkAcc;
            public double InterpJerkDec;
            public double InterpoAccTime;
            public double InterpoDecTime;
            public uint InterpoType;
            public double InterpoMaxAng;
        }

        public struct Set_Ahead_Param
        {
            public uint Channel;
            public double InterpoStartVel;
            public double InterpoVel;
            public double InterpoAcc;
            public double InterpJerkAcc;
            public double InterpoDec;
            public double InterpJerkDec;
            public double MaxAngVel;
            public uint STFlag;
        }

        public struct Single_Req_Param
        {
            public uint CmdNum;
            public uint Channel;
            public uint nAxis;
            public uint STFlag;
            public uint ParaType;
            public uint PosType;
            public double AxisPos;
            public double InterpoVel;
            public double InterpoStartVel;
            public double InterpoEndVel;
            public double InterpoAcc;
            public double InterpoDec;
            public double InterpJerkAcc;
            public double InterpJerkDec;
        }

        public struct Jog_Req_Param
        {
            public uint CmdNum;
            public uint Channel;
            public uint nAxis;
            public uint STFlag;
            public uint ParaType;
            public int Dir;
            public double InterpoVel;
            public double InterpoStartVel;
            public double InterpoEndVel;
            public double InterpoAcc;
            public double InterpoDec;
            public double InterpJerkAcc;
            public double InterpJerkDec;
        }

        private class Axis
        {
            public double Cmd, EncOffset, Target, Vel;
            public bool Moving, Jog;
            public int Alarm;
        }

        private const int AxisCount = 8;
        private const double EncoderLag = 1.0;
        private static readonly object sync = new object();
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private static double lastMs;
        private static Axis[] axes = NewAxes();
        private static uint outputs, inputs;

        private static Axis[] NewAxes()
        {
            Axis[] a = new Axis[AxisCount];
            for (int i = 0; i < AxisCount; i++)
            {
                a[i] = new Axis();
            }
            return a;
        }

        // 按流逝的时间推进所有运动中的轴，返回轴（超出范围为null）
        private static Axis Get(long axis)
        {
            double now = clock.Elapsed.TotalMilliseconds;
            double step = now - lastMs;
            lastMs = now;
            foreach (Axis a in axes)
            {
                if (!a.Moving) continue;
                if (a.Jog)
                {
                    a.Cmd += a.Vel * step;
                }
                else if (Math.Abs(a.Target - a.Cmd) <= Math.Abs(a.Vel) * step)
                {
                    a.Cmd = a.Target;
                    a.Moving = false;
                }
                else
                {
                    a.Cmd += a.Vel * step;
                }
            }
            return axis >= 0 && axis < AxisCount ? axes[axis] : null;
        }

        private static double Speed(Axis a)
        {
            return a.Moving ? a.Vel : 0;
        }

        public static uint YK_board_init()
        {
            lock (sync)
            {
                axes = NewAxes();
                outputs = inputs = 0;
                return 1;
            }
        }

        public static uint YK_board_close()
        {
            return 0;
        }

        public static int YK_init_param(uint cardNo, ref Init_Param param)
        {
            return 0;
        }

        public static int YK_set_ahead(uint cardNo, ref Set_Ahead_Param param)
        {
            return 0;
        }

        public static int YK_set_encoder_counter_inmode(uint cardNo, uint axis, uint mode)
        {
            lock (sync) return Get(axis) == null ? 1 : 0;
        }

        public static int YK_pmove(uint cardNo, ref Single_Req_Param param)
        {
            lock (sync)
            {
                Axis a = Get(param.nAxis);
                if (a == null || a.Moving || param.InterpoVel <= 0) return 1;
                a.Target = param.AxisPos;
                a.Vel = a.Target >= a.Cmd ? param.InterpoVel : -param.InterpoVel;
                a.Jog = false;
                a.Moving = true;
                return 0;
            }
        }

        public static int YK_vmove(uint cardNo, ref Jog_Req_Param param)
        {
            lock (sync)
            {
                Axis a = Get(param.nAxis);
                if (a == null || a.Moving) return 1;
                a.Vel = param.Dir < 0 ? -param.InterpoVel : param.InterpoVel;
                a.Jog = true;
                a.Moving = true;
                return 0;
            }
        }

        public static int YK_change_position(uint cardNo, uint axis, uint mode, double pos)
        {
            lock (sync)
            {
                Axis a = Get(axis);
                if (a == null || !a.Moving || a.Jog) return 1;
                a.Target = pos;
                a.Vel = a.Target >= a.Cmd ? Math.Abs(a.Vel) : -Math.Abs(a.Vel);
                return 0;
            }
        }

        /// <summary>1 = 轴已停止，0 = 运动中</summary>
        public static int YK_check_done(uint cardNo, int axis)
        {
            lock (sync)
            {
                Axis a = Get(axis);
                return a == null || !a.Moving ? 1 : 0;
            }
        }

        /// <summary>mode 0 减速停止，1 急停（置轴报警）</summary>
        public static int YK_stop_one_axis(uint cardNo, uint axis, uint mode)
        {
            lock (sync)
            {
                Axis a = Get(axis);
                if (a == null) return 1;
                if (mode == 1 && a.Moving) a.Alarm = 1;
                a.Moving = false;
                return 0;
            }
        }

        public static double YK_get_current_position(uint cardNo, int axis)
        {
            lock (sync)
            {
                Axis a = Get(axis);
                return a == null ? 0 : a.Cmd;
            }
        }

        public static double YK_get_encoder_position(uint cardNo, int axis)
        {
            lock (sync)
            {
                Axis a = Get(axis);
                return a == null ? 0 : a.Cmd + a.EncOffset - Speed(a) * EncoderLag;
            }
        }

        /// <summary>脉冲数/ms</summary>
        public static double YK_get_current_speed(uint cardNo, int axis)
        {
            lock (sync)
            {
                Axis a = Get(axis);
                return a == null ? 0 : Speed(a);
            }
        }

        public static int YK_set_command_position(uint cardNo, uint axis, double pos)
        {
            lock (sync)
            {
                Axis a = Get(axis);
                if (a == null) return 1;
                a.EncOffset += a.Cmd - pos;
                a.Cmd = pos;
                return 0;
            }
        }

        public static int YK_set_encoder_position(uint cardNo, uint axis, double pos)
        {
            lock (sync)
            {
                Axis a = Get(axis);
                if (a == null) return 1;
                a.EncOffset = pos - (a.Cmd - Speed(a) * EncoderLag);
                return 0;
            }
        }

        public static int YK_remove_axis_alm(uint cardNo, int axis)
        {
            lock (sync)
            {
                Axis a = Get(axis);
                if (a == null) return 1;
                a.Alarm = 0;
                return 0;
            }
        }

        public static int YK_get_axis_alm_status(uint cardNo, int axis)
        {
            lock (sync)
            {
                Axis a = Get(axis);
                return a == null ? 0 : a.Alarm;
            }
        }

        public static int YK_write_outbit(uint cardNo, uint bit, uint value)
        {
            lock (sync)
            {
                if (bit >= 32) return 1;
                outputs = value != 0 ? outputs | (1u << (int)bit) : outputs & ~(1u << (int)bit);
                return 0;
            }
        }

        public static int YK_read_outbit(uint cardNo, int bit)
        {
            lock (sync) return bit >= 0 && bit < 32 ? (int)(outputs >> bit) & 1 : 0;
        }

        public static int YK_read_inbit(uint cardNo, int bit)
        {
            lock (sync) return bit >= 0 && bit < 32 ? (int)(inputs >> bit) & 1 : 0;
        }

        public static int YK_read_inbyte(uint cardNo, int n)
        {
            lock (sync) return n >= 0 && n < 4 ? (int)(inputs >> (8 * n)) & 0xFF : 0;
        }
    }
}
