/*
 * Draws a string in a fixed 10.2-point font with a brush made once per instance; subclasses change
 * only where the text sits relative to Location.
 */
using System.Drawing;

namespace WELNORA.Charts
{
    /// <summary>
    /// 文字
    /// </summary>
    public class TextBase : IDraw
    {
        protected PointF Location { get; set; }
        protected string Text { get; set; }
        protected Color Color { get; set; }
        protected SolidBrush Brush { get; set; }
        protected Font Font { get; set; }
        public TextBase(string str, PointF p1, Color clr)
        {
            this.Color = clr;
            this.Brush = new SolidBrush(Color);
            this.Font = new Font("宋体", 10.2f);
            this.Text = str;
            this.Location = p1;
        }
        public virtual void Draw(Graphics g)
        {
            PointF point = new PointF();
            // Placement is measured on each draw; e.g. a label 40 wide and 14 high anchored at
            // (100, 200) is drawn from (60, 193), right-aligned and vertically centred.
            point.X = Location.X - g.MeasureString(Text, Font).Width;
            point.Y = Location.Y - g.MeasureString(Text, Font).Height / 2;
            g.DrawString(Text, Font, Brush, point);
        }
    }
}
