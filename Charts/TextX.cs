/*
 * Places an X-axis label horizontally centred on its anchor, below it by default or above it when
 * Above is set.
 */
using System.Drawing;

namespace WELNORA.Charts
{
    public class TextX : TextBase
    {
        /// <summary>
        /// 上面还是下面
        /// </summary>
        public bool Above { get; set; }
        public TextX(string str, PointF p1, Color clr)
            : base(str, p1, clr)
        {
            Above = false;
        }
        public override void Draw(Graphics g)
        {
            PointF point = new PointF();
            if (!Above)
            {
                point.X = Location.X - g.MeasureString(Text, Font).Width / 2;
                // E.g. a label 16 high anchored at Y 550 gets its top at 561 below, or at 529
                // above, so its bottom then sits 5 pixels over the anchor.
                point.Y = Location.Y + g.MeasureString(Text, Font).Height - 5;
            }
            else
            {
                point.X = Location.X - g.MeasureString(Text, Font).Width / 2;
                point.Y = Location.Y - g.MeasureString(Text, Font).Height - 5;
            }
            g.DrawString(Text, Font, Brush, point);
        }
    }
}
