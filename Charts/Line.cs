using System.Drawing;

namespace WELNORA.Charts
{
    /// <summary>
    /// 线
    /// </summary>
    public class Line : IDraw
    {
        /// <summary>
        /// A single segment. A new Pen is created and disposed on every Draw.
        /// </summary>
        public Color Color { get; set; }
        public PointF Pt1 { get; set; }
        public PointF Pt2 { get; set; }
        public Line(PointF p1, PointF p2, Color color)
        {
            this.Color = color;
            this.Pt1 = p1;
            this.Pt2 = p2;
        }
        public void Draw(System.Drawing.Graphics g)
        {
            using (System.Drawing.Pen pen = new System.Drawing.Pen(this.Color))
            {
                g.DrawLine(pen, this.Pt1, this.Pt2);
            }
        }
    }
}

namespace WELNORA.Charts.API
{
    /// <summary>
    /// 线（与 WELNORA.Charts.Line 相同）
    /// </summary>
    public class Line : WELNORA.Charts.Line
    {
        public Line(PointF p1, PointF p2, Color color)
            : base(p1, p2, color)
        {
        }
    }
}
