/*
 * Draws one Y-axis tick in its axis's colour: a 5-pixel line running left from the given point,
 * plus a TextY label.
 */
using System.Drawing;

namespace WELNORA.Charts
{
    /// <summary>
    /// Y轴缩放
    /// </summary>
    public class ScaleY : IDraw
    {
        public Line line { get; set; }
        TextY text { get; set; }
        int Width { get; set; }
        AxisY AxisY { get; set; }
        public ScaleY(PointF p1, string str, AxisY axis)
        {
            Width = 5;
            this.AxisY = axis;
            PointF p2 = new PointF(p1.X - this.Width, p1.Y);
            // The label is anchored at p1; TextY's 5-pixel offset puts its right edge where the
            // tick line ends.
            text = new TextY(str, p1, this.AxisY.Color);
            line = new Line(p1, p2, this.AxisY.Color);
        }
        public void Draw(System.Drawing.Graphics g)
        {
            line.Draw(g);
            text.Draw(g);
        }
    }
}
