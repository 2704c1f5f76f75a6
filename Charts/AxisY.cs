/*
 * Builds one vertical value axis: a line, Block + 1 labelled ticks running from Min at the bottom
 * to Max at the top, and a legend of wave names in matching colors. Axes with different Index
 * values sit one Margin apart, counted from the left. As in AxisX, every handler updates state and
 * then calls OnSizeChanged, which rebuilds Items under itemsLock. Scale messages carry "min|max"
 * as two doubles.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace WELNORA.Charts
{
    public class AxisY : Base, IDraw
    {
        public int Block = 5;

        private double Max { get; set; }

        private double Min { get; set; }

        public int Index { get; set; }

        public PointF Pt1 { get; set; }

        public PointF Pt2 { get; set; }

        public double CoorX { get; set; }

        public double CoorY { get; set; }

        public List<Color> Colors { get; set; }

        public List<string> Names { get; set; }

        public AxisY(Chart chart)
            : this(chart, 0)
        {

        }

        public AxisY(Chart chart, int index)
            : base(chart)
        {
            this.Index = index;
            this.Name = "通道一";
            this.Min = 0;
            this.Max = 100;
            this.Block = 5;
            this.Color = Color.White;

            this.CoorX = 0;
            this.CoorY = 0;

            this.Colors = new List<Color>();
            this.Names = new List<string>();

            this.OnSizeChanged(this, new EventArgs());
        }

        public override void OnSizeChanged(object sender, EventArgs e)
        {
            lock (itemsLock)
            {
                this.Items.Clear();
                // Index 0 lands at x = Margin and Index 1 at 2 * Margin; the line spans from y =
                // Margin down to the work area's bottom.
                this.Pt1 = new PointF(this.Index * this.Chart.Margin + this.Chart.Margin, this.Chart.Margin);
                this.Pt2 = new PointF(this.Index * this.Chart.Margin + this.Chart.Margin, this.Chart.Work.Bottom);

                float StepY = this.Chart.Work.Height / this.Block;
                // With Min 0, Max 100 and Block 5 each step is 20, so the labels read 0, 20, 40,
                // 60, 80, 100 going up, formatted with at most two decimals.
                float StepValue = (float)((this.Max - this.Min) / this.Block);

                for (int i = 0; i <= this.Block; i++)
                {
                    ScaleY scale = new ScaleY(new PointF(this.Pt1.X, this.Pt2.Y - i * StepY), (this.Min + i * StepValue).ToString("0.##"), this);

                    this.Items["scale" + i.ToString()] = scale;
                }

                API.Line line = new API.Line(this.Pt1, this.Pt2, this.Color); this.Items["line"] = line;

                // Names is read at the same positions as Colors, so it needs at least Colors.Count
                // entries.
                for (int i = 0; i < this.Colors.Count; i++)
                {
                    // Chooses the legend side by axis parity against Chart.Count. With Count 2,
                    // Index 0 gives 1 vs 0 and stacks names downward from the bottom, while Index
                    // 1 gives 0 vs 0 and stacks them upward from the top, 15 pixels apart.
                    if (1 - this.Index % 2 == this.Chart.Count % 2)
                    {
                        TextX textx = new TextX(this.Names[i], new PointF(this.Pt1.X, this.Pt1.Y - 15 * i), this.Colors[i]);
                        textx.Above = true;
                        this.Items["text" + i.ToString()] = textx;
                    }
                    else
                    {
                        TextX textx = new TextX(this.Names[i], new PointF(this.Pt2.X, this.Pt2.Y + 15 * i), this.Colors[i]);
                        textx.Above = false;
                        this.Items["text" + i.ToString()] = textx;
                    }
                }
            }
        }

        public override void OnScaleChanged(object sender, EventArgs e)
        {
            ChartArgs args = e as ChartArgs;

            if (args == null) return;
            if (args.ArgsType != ArgsType.SCALE_Y) return;

            this.Min = Convert.ToDouble(args.Message.Split('|')[0]);
            this.Max = Convert.ToDouble(args.Message.Split('|')[1]);

            this.OnSizeChanged(this, new EventArgs());
        }

        public override void OnCoorChanged(object sender, EventArgs e)
        {
            ChartArgs args = e as ChartArgs;

            if (args == null) return;
            if (args.ArgsType != ArgsType.COOR) return;

            this.CoorX = Convert.ToDouble(args.Message.Split('|')[0]);
            this.CoorY = Convert.ToDouble(args.Message.Split('|')[1]);

            this.OnSizeChanged(this, new EventArgs());
        }
    }
}
