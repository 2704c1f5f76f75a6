using System;
using System.Collections.Generic;
using WELNORA.Motion;

namespace WELNORA.Module
{
    /// <summary>
    /// ScopeModule_MC， 基于接口的调用， 轴驱动模式MC
    /// </summary>
    public partial class ScopeModule_MC : ModuleBase, IModule
    {
        private MotionObject curAxisMC = MotionObject.CInstance();

        private sealed class SpeedData
        {
            public int cur_speed;
            public int fb_speed;
        }

        /// <summary>
        /// Loops until a reading reports failure, then returns true; isSuccess is reset to true on
        /// each pass, so only the callback can end the loop.
        /// </summary>
        public bool RealTimeWaveThread(int count, double time)
        {
            double axis_cur_pos, axis_fb_pos;

            axis_cur_pos = 0.0;
            axis_fb_pos = 0.0;

            bool isSuccess = true;

            do
            {
                isSuccess = true;

                // A new object is made on each pass and captured by both lambdas, so the chart
                // reads the speeds the callback stored for that pass.
                SpeedData speeds = new SpeedData
                {
                    cur_speed = 0,
                    fb_speed = 0
                };

                // The callback copies both positions and both speeds into the captured variables
                // before the chart lambda reads them.
                curAxisMC.GetAccRealTimeEvent((success, axis_cur_pose, axis_fb_pose, cur_speed, fb_speed) =>
                {
                    axis_cur_pos = axis_cur_pose;
                    axis_fb_pos = axis_fb_pose;
                    speeds.cur_speed = cur_speed;
                    speeds.fb_speed = fb_speed;

                    // A failed reading ends the do-while; each good one keeps the wave updating.
                    isSuccess = success;
                });

                this.Invoke(new Action(() =>
                {
                    // Sends one sample of six channels: both positions, both speeds, then the
                    // position and speed differences, e.g. positions 10.5 and 10.2 give 0.3.
                    chartControl1.RealTimeWave(new List<double[]>()
                    {
                        new double[]
                        {
                            axis_cur_pos,
                            axis_fb_pos,
                            speeds.cur_speed,
                            speeds.fb_speed,
                            axis_cur_pos - axis_fb_pos,
                            speeds.cur_speed - speeds.fb_speed
                        }
                    });
                }));

            } while (isSuccess);

            return true;
        }
    }
}
