/*
 * Lays out the background grid in the shared Items dictionary: vertical lines spaced like AxisX
 * ticks and BlockY horizontal lines spaced evenly down the work area. A SCALE_X message changes
 * the sample count and triggers a rebuild. It uses the same 20-interval cap and the same Margin *
 * Count start as AxisX, so the columns fall on the tick positions.
 */
using System.Drawing;

namespace WELNORA.Charts
{
    public class Grid : Base, IDraw
    {
        public int CountX { get; set; }

        public int BlockX = 20;

        public int BlockY = 5;

        public Grid(Chart chart)
            : base(chart)
        {
            this.BlockX = 20;
            this.BlockY = 5;
            this.CountX = 100;

            this.OnSizeChanged(this, new System.EventArgs());
        }

        public override void OnSizeChanged(object sender, System.EventArgs e)
        {
            lock (itemsLock)
            {
                this.Items.Clear();

                float StepX = 0;
                float StepY = 0;

                StepY = this.Chart.Work.Height / this.BlockY;
                int StepXCount = this.CountX / this.BlockX;
                // With CountX 100 and BlockX 20, StepXCount is 5, count is 20 and StepX is Width /
                // 20.
                int count = this.CountX / StepXCount;

                StepX = (float)(Chart.Work.Width * StepXCount * 1.0 / CountX);
                this.Color = Color.DarkGreen;

                PointF pt1 = new PointF(this.Chart.Margin * this.Chart.Count, this.Chart.Margin);

                // Lines start one step in from the left edge, so the left edge itself gets no line
                // and the last one sits at count * StepX.
                for (int i = 0; i < count; i++)
                {
                    PointF pt2 = new PointF(pt1.X + i * StepX + StepX, pt1.Y);
                    PointF pt3 = new PointF(pt1.X + i * StepX + StepX, this.Chart.Work.Bottom);
                    API.Line line = new API.Line(pt2, pt3, this.Color);
                    this.Items["line" + i.ToString()] = line;
                }

                // Rows i = 0 to BlockY - 1 run down from y = Margin in StepY increments.
                for (int i = 0; i < this.BlockY; i++)
                {
                    PointF pt2 = new PointF(pt1.X, pt1.Y + i * StepY);
                    PointF pt3 = new PointF(Chart.Work.Right, pt1.Y + i * StepY);
                    API.Line line = new API.Line(pt2, pt3, this.Color);
                    // Keys start at CountX, above every vertical key since count never exceeds
                    // CountX, so rows never overwrite columns.
                    this.Items["line" + (this.CountX + i).ToString()] = line;
                }
            }
        }

        public override void OnScaleChanged(object sender, System.EventArgs e)
        {
            ChartArgs args = e as ChartArgs;
            if (args == null) return;
            if (args.ArgsType != ArgsType.SCALE_X) return;

            // Only the count part of "start|count" matters for spacing. A zero count keeps the old
            // layout.
            if (System.Convert.ToInt32(args.Message.Split('|')[1]) == 0) return;
            this.CountX = System.Convert.ToInt32(args.Message.Split('|')[1]);

            this.BlockX = 20;
            if (this.CountX < this.BlockX) this.BlockX = this.CountX;

            this.OnSizeChanged(this, new System.EventArgs());
        }
    }
}
