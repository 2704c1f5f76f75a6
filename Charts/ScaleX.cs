/*
 * Draws one X-axis tick: a 5-pixel line hanging down from the given point, with its label centred
 * below it through TextX in the same colour.
 */
using System.Drawing;

namespace WELNORA.Charts
{
    /// <summary>
    /// X轴缩放
    /// </summary>
    public class ScaleX : IDraw
    {
        public Line line { get; set; }
        TextX text { get; set; }
        int Width { get; set; }
        public ScaleX(PointF p1, string str, Color clr)
        {
            Width = 5;
            PointF p2 = new PointF(p1.X, p1.Y + this.Width);
            text = new TextX(str, p1, clr);
            line = new Line(p1, p2, clr);
        }
        public void Draw(System.Drawing.Graphics g)
        {
            line.Draw(g);
            text.Draw(g);
        }
    }
}
