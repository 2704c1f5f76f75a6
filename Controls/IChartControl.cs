using System.Collections.Generic;
using System.Data;
using WELNORA.Models;

namespace WELNORA.Controls
{
    /// <summary>
    /// ChartControl1 与 ChartControl2 共有的调用
    /// </summary>
    public interface IChartControl
    {
        void RealTimeInit(List<WaveInfo> Waves);

        void RealTimeWave(List<double[]> points);

        DataTable GetDataTable();
    }
}
