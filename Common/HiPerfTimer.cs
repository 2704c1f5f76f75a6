using System.Diagnostics;

namespace WELNORA.Common
{
    /// <summary>
    /// 高精度计时，Duration为Start以来的秒数
    /// </summary>
    public class HiPerfTimer
    {
        private readonly Stopwatch stopwatch = new Stopwatch();

        public void Start()
        {
            stopwatch.Restart();
        }

        public double Duration
        {
            get { return stopwatch.Elapsed.TotalSeconds; }
        }
    }
}
