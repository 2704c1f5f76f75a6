/*
 * Turns pixel mouse positions into 0..1 fractions of the work area and reports them through
 * CallBack. It then paints a crosshair at the last position along with the chart's current tip
 * texts. Values are drawn in each wave's color along the top edge, and the sample index is drawn
 * beside the cursor.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
using System;

namespace WELNORA.Charts
{
    public class Coor : Base, IDraw
    {
        private int MouseX;
        private int MouseY;

        public Coor(Chart chart)
            : base(chart)
        {
            this.Color = Color.White;
            this.Font = new Font("宋体", 10.2f, FontStyle.Regular);
        }

        public override void OnCoorChanged(object sender, EventArgs e)
        {
            ChartArgs args = e as ChartArgs;

            if (args == null) return;
            if (args.ArgsType != ArgsType.COOR) return;

            // The message holds pixel coordinates as "x|y" integers. They are stored before the
            // range check, so the crosshair still follows the mouse outside the work area.
            this.MouseX = Convert.ToInt32(args.Message.Split('|')[0]);
            this.MouseY = Convert.ToInt32(args.Message.Split('|')[1]);

            // X is measured from the left edge and Y upward from the bottom, so the lower-left
            // corner of the work area is the origin.
            double percentX = (this.MouseX - this.Chart.Work.X) / this.Chart.Work.Width;
            double percentY = (this.Chart.Work.Bottom - this.MouseY) / this.Chart.Work.Height;

            if (percentX < 0 || percentX > 1) return;
            if (percentY < 0 || percentY > 1) return;

            // Sent only while both fractions fall within 0..1.
            if (this.CallBack != null) this.CallBack(this, new ChartArgs(ArgsType.COOR, string.Format("{0}|{1}", percentX, percentY)));
        }

        public override void Draw(Graphics g)
        {
            Pen Pen = new Pen(this.Color, 1.0f);
            Pen.DashStyle = DashStyle.Solid;

            this.DrawHorizontalTips(g);
            this.DrawVerticalTips(g);

            g.DrawLine(Pen, new Point(this.MouseX, (int)this.Chart.Work.Y), new Point(this.MouseX, (int)this.Chart.Work.Bottom));
            g.DrawLine(Pen, new Point((int)this.Chart.Work.X, this.MouseY), new Point((int)this.Chart.Work.Right, this.MouseY));
            Pen.Dispose();
        }

        private void DrawVerticalTips(Graphics g)
        {
            // The joined string's width right-aligns the whole group. Each value is then placed
            // after the previous one, plus a 3-pixel gap.
            string str = string.Join(",", this.Chart.CoorYs);
            SizeF size = g.MeasureString(str, this.Font);

            float x = this.Chart.Work.Right - size.Width;

            // CoorYs needs at least Waves.Count entries and CoorXs at least one.
            for (int i = 0; i < Chart.Waves.Count; i++)
            {
                Color color = this.Chart.Waves[i].Color;
                using (SolidBrush brush = new SolidBrush(color))
                {
                    g.DrawString(this.Chart.CoorYs[i], this.Font, brush, new PointF(x, this.Chart.Work.Y - size.Height));
                }

                x += g.MeasureString(this.Chart.CoorYs[i], this.Font).Width + 3;
            }

            //文本
            SizeF size2 = g.MeasureString(this.Chart.CoorXs[0], this.Font);
            g.DrawString(this.Chart.CoorXs[0], this.Font, Brushes.Green, new PointF(this.MouseX - size2.Width, this.MouseY - size2.Height));
        }

        private void DrawHorizontalTips(Graphics g)
        {
        }
    }
}
