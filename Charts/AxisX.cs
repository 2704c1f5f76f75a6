/*
 * Lays out the horizontal axis as a baseline plus labelled ticks held in the shared Items
 * dictionary, and fills the chart's per-wave tip texts for the sample under the crosshair. Each of
 * the three handlers stores its inputs and then calls OnSizeChanged, which clears and rebuilds
 * every item under itemsLock, so a draw never sees a half-built set. Scale messages carry a
 * "start|count" sample range. Coordinate messages carry two numbers, and only the first is used
 * for the sample index.
 */
using System;
using System.Drawing;

namespace WELNORA.Charts
{
    public class AxisX : Base, IDraw
    {
        /// <summary>
        /// Upper bound on tick intervals; OnScaleChanged lowers it to CountX when fewer samples
        /// than that are shown.
        /// </summary>
        public int Block = 20;

        public ScaleX Scale { get; set; }

        private int StartX { get; set; }

        private int CountX { get; set; }

        private int EndX { get; set; }

        public double CoorX { get; set; }

        public double CoorY { get; set; }

        public PointF Pt1 { get; set; }

        public PointF Pt2 { get; set; }

        public AxisX(Chart chart)
            : base(chart)
        {
            this.StartX = 0;
            this.CountX = 100;
            this.EndX = 100;
            this.Block = 20;

            this.CoorX = 0;
            this.CoorY = 0;

            this.OnSizeChanged(this, new EventArgs());
        }

        public override void OnSizeChanged(object sender, EventArgs e)
        {
            lock (itemsLock)
            {
                this.Items.Clear();
                // The axis begins at x = Margin * Count, the same x as an AxisY built with Index
                // Count - 1, and runs along the work area's bottom edge.
                this.Pt1 = new PointF(this.Chart.Margin * this.Chart.Count, this.Chart.Work.Bottom);
                this.Pt2 = new PointF(this.Chart.Work.Right, this.Chart.Work.Bottom);

                this.Color = Color.DarkGreen;

                // Samples per tick. With CountX 100 and Block 20, step is 5, count is 20 and
                // spacing is a twentieth of the width, giving 21 ticks labelled 0, 5, ..., 100
                // from StartX 0.
                int step = this.CountX / this.Block;

                int count = this.CountX / step;
                float spacing = (float)(this.Chart.Work.Width * step * 1.0 / this.CountX);

                for (int i = 0; i <= count; i++)
                {
                    ScaleX scale = new ScaleX(new PointF(this.Pt1.X + spacing * i, this.Pt1.Y), (this.StartX + i * step).ToString(), this.Color);
                    this.Items["scale" + i.ToString()] = scale;
                }

                API.Line line = new API.Line(this.Pt1, this.Pt2, this.Color);
                this.Items["line"] = line;

                if (this.Chart.Curves.Count == 0) return;
                // CoorX is a 0..1 fraction of the width from the crosshair, mapped to a sample
                // index. For StartX 0, CountX 100 and CoorX 0.5 the index is 50. At the right
                // edge the index can reach the row count, so it is kept on the last row.
                int index = (int)Math.Round(this.StartX + this.CoorX * this.CountX, 0);
                index = Math.Min(index, this.Chart.Curves.Count - 1);
                for (int i = 0; i < this.Chart.Waves.Count; i++)
                {
                    // Sample values are cut to whole numbers for the tip text. Each row holds
                    // Waves.Count entries.
                    this.Chart.CoorYs[i] = ((int)this.Chart.Curves[index][i]).ToString();
                    this.Chart.CoorXs[i] = index.ToString();
                }
            }
        }

        public override void OnScaleChanged(object sender, EventArgs e)
        {
            ChartArgs args = e as ChartArgs;

            if (args == null) return;
            if (args.ArgsType != ArgsType.SCALE_X) return;

            // A zero count is dropped because it would set Block to 0 and make CountX / Block
            // throw during the rebuild.
            if (Convert.ToInt32(args.Message.Split('|')[1]) == 0) return;

            this.StartX = Convert.ToInt32(args.Message.Split('|')[0]);
            this.CountX = Convert.ToInt32(args.Message.Split('|')[1]);
            this.EndX = this.StartX + this.CountX;

            this.Block = 20;
            if (this.CountX < this.Block) this.Block = this.CountX;

            this.OnSizeChanged(this, new EventArgs());
        }

        public override void OnCoorChanged(object sender, EventArgs e)
        {
            ChartArgs args = e as ChartArgs;

            if (args == null) return;
            if (args.ArgsType != ArgsType.COOR) return;

            // The stored fraction takes effect in the rebuild below, which maps it to a sample
            // index.
            this.CoorX = Convert.ToDouble(args.Message.Split('|')[0]);
            this.CoorY = Convert.ToDouble(args.Message.Split('|')[1]);

            this.OnSizeChanged(this, new EventArgs());
        }
    }
}
