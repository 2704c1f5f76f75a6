/*
 * Tracks a horizontal mouse selection across the chart's work area, shades it, and turns it into a
 * zoom request. Chart sets MouseX1 and MouseX2 from mouse events and subscribes its own
 * OnScaleChanged to CallBack, so calling OnScaleChanged here sends the selection on as fractions
 * of Work's width.
 */
using System;
using System.Drawing;
using System.Linq;

namespace WELNORA.Charts
{
    /// <summary>
    /// 区域
    /// </summary>
    public class Area : Base, IDraw
    {
        /// <summary>
        /// 起点X
        /// </summary>
        public int MouseX1 { get; set; }
        /// <summary>
        /// 终点X
        /// </summary>
        public int MouseX2 { get; set; }
        public Area(Chart chart)
            : base(chart)
        { }
        public Area(Chart chart, Rectangle rect)
            : base(chart) { }
        public override void OnScaleChanged(object sender, EventArgs e)
        {
            // Pixels become fractions of Work's width and are put in order, so drag direction does
            // not matter; e.g. Work.X 100, width 650, MouseX1 425 and MouseX2 230 give x1 0.5 and
            // x2 0.2, sent as "0.2|0.5".
            double x1 = (this.MouseX1 - this.Chart.Work.X) * 1.0 / this.Chart.Work.Width;
            double x2 = (this.MouseX2 - this.Chart.Work.X) * 1.0 / this.Chart.Work.Width;
            double start = Math.Min(x1, x2);
            double end = Math.Max(x1, x2);
            if (this.CallBack != null)
            {
                this.CallBack(this, new ChartArgs(ArgsType.SCALE, string.Format("{0}|{1}", start, end)));
            }
        }
        public override void Draw(Graphics g)
        {
            // Semi-transparent grey spanning the full Work height; equal edges leave the rectangle
            // empty.
            Brush brush = new SolidBrush(Color.FromArgb(105, Color.Gray));
            Rectangle rect = new Rectangle();
            if (this.MouseX1 < this.MouseX2)
            {
                Point p1 = new Point(this.MouseX1, (int)(this.Chart.Work.Y));
                Size s1 = new Size(this.MouseX2 - this.MouseX1, (int)(this.Chart.Work.Height));
                rect = new Rectangle(p1, s1);
            }
            else if (this.MouseX2 < this.MouseX1)
            {
                Point p2 = new Point(this.MouseX2, (int)(this.Chart.Work.Y));
                Size s2 = new Size(this.MouseX1 - this.MouseX2, (int)(this.Chart.Work.Height));
                rect = new Rectangle(p2, s2);
            }
            g.FillRectangle(brush, rect);
            brush.Dispose();
        }
    }
}
