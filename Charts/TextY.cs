/*
 * Draws a Y-axis value in a smaller 8.2-point font over a filled black box, so lines behind the
 * text do not show through.
 */
using System.Drawing;

namespace WELNORA.Charts
{
    public class TextY : TextBase
    {
        public TextY(string str, PointF p1, Color clr)
            : base(str, p1, clr)
        {
            Font = new Font("宋体", 8.2f);
        }
        public override void Draw(Graphics g)
        {
            PointF point = new PointF();
            //比较特殊
            SizeF size = g.MeasureString(this.Text, this.Font);
            // The box's right edge sits 5 pixels left of Location, and the box is centred on
            // Location.Y.
            point.X = Location.X - size.Width - 5;
            point.Y = Location.Y - size.Height / 2;
            g.FillRectangle(Brushes.Black, point.X, point.Y, size.Width, size.Height);
            g.DrawString(Text, Font, Brush, point);
        }
    }
}
