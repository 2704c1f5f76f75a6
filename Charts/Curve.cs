/*
 * Keeps the rows for one group of lines, a visible window over them, and the screen points for
 * that window. Chart feeds new rows through OnCurveChanged, which snaps the window to the most
 * recent SHOW_COUNT rows; SCALE messages from an Area zoom into the current window through the
 * Scales stack. Each change recomputes the points in CalculatingCurve under a lock on Points that
 * Draw also takes, then reports the window and value range through CallBack as SCALE_X and SCALE_Y
 * messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace WELNORA.Charts
{
    /// <summary>
    /// 曲线
    /// </summary>
    public class Curve : Base, IDraw
    {
        /// <summary>
        /// Value range of the visible window, padded by 10; both start at opposite extremes until
        /// the first computation replaces them.
        /// </summary>
        public double Max { get; set; }
        public double Min { get; set; }
        /// <summary>
        /// The window covers rows StartX up to EndX, and CountX is EndX − StartX.
        /// </summary>
        public int StartX { get; set; }
        public int EndX { get; set; }
        /// <summary>
        /// 曲线点数
        /// </summary>
        public int CountX { get; set; }
        /// <summary>
        /// 缩放比例
        /// </summary>
        public List<double[]> Scales { get; set; }
        /// <summary>
        /// 曲线数据
        /// </summary>
        public List<double[]> Curves { get; set; }
        /// <summary>
        /// 坐标点
        /// </summary>
        public List<PointF>[] Points { get; set; }
        /// <summary>
        /// 颜色
        /// </summary>
        public List<Color> Colors { get; set; }
        /// <summary>
        /// 波形数目
        /// </summary>
        public int LineNumber { get; set; }
        private int CurIndex = -1;
        public Curve(Chart chart, int number)
            : base(chart)
        {
            LineNumber = number;
            Curves = new List<double[]>();
            Scales = new List<double[]>();
            Colors = new List<Color>();
            // One point list per line, indexed like the row columns and like Colors.
            Points = new List<PointF>[LineNumber];
            for (int i = 0; i < LineNumber; i++)
            {
                Points[i] = new List<PointF>();
            }
            Max = Single.MinValue;
            Min = Single.MaxValue;
            // Scales is a stack of [start, end] fractions of all rows; the last entry is the
            // current view, and [0, 1] means everything.
            Scales.Add(new double[] { 0, 1 });
        }
        public void OnCurveChanged(List<double[]> list)
        {
            this.Curves.AddRange(list);
            // Trimmed to MAX_COUNT like the chart's own list, oldest first.
            if (this.Curves.Count > this.Chart.MAX_COUNT)
            {
                this.Curves.RemoveRange(0, this.Curves.Count - this.Chart.MAX_COUNT);
            }
            // New data resets the view, and the zoom windows, to the trailing window. For example,
            // 5000 rows with SHOW_COUNT 2000 gives StartX 3000 and EndX 5000, Scales [0.6,1].
            StartX = (this.Curves.Count < this.Chart.SHOW_COUNT) ? 0 : this.Curves.Count - this.Chart.SHOW_COUNT;
            EndX = this.Curves.Count;
            this.CountX = this.EndX - this.StartX;
            // Clearing drops the zoom history, so later selections are relative to the new
            // trailing window.
            Scales.Clear();
            Scales.Add(new double[] { StartX * 1.0 / this.Curves.Count, 1 });
            CalculatingCurve();
        }
        public override void OnSizeChanged(object sender, EventArgs e)
        {
            CalculatingCurve();
        }
        public override void OnScaleChanged(object sender, EventArgs e)
        {
            ChartArgs args = e as ChartArgs;
            if (args == null
                || args.ArgsType != ArgsType.SCALE)
            {
                return;
            }
            // The message is "start|end" as fractions of the current view width, as sent by Area.
            double start = Convert.ToDouble(args.Message.Split('|')[0]);
            double end = Convert.ToDouble(args.Message.Split('|')[1]);
            // Afterwards the values are fractions of all rows; e.g. with last scale [0.6, 1], a
            // selection of 0.5 to 1 becomes 0.8 to 1.0.
            CalScaleValue(ref start, ref end);

            // A selection that maps to zero samples is ignored: the window stays and no scale is
            // pushed.
            if ((int)(end * this.Curves.Count) - (int)(start * this.Curves.Count) == 0)
            {
                return;
            }
            // E.g. 0.8 to 1.0 over 5000 rows gives StartX 4000, EndX 5000 and CountX 1000; pushing
            // the scale makes the next selection nest inside this one.
            this.StartX = (int)(start * this.Curves.Count);
            this.EndX = (int)(end * this.Curves.Count);
            this.CountX = this.EndX - this.StartX;
            Scales.Add(new double[] { start, end });
            CalculatingCurve();
        }
        private void CalScaleValue(ref double start, ref double end)
        {
            if (Scales.Count == 0)
            {
                return;
            }
            int last = Scales.Count - 1;
            // Linear map from the current view to the whole range; a selection starting left of
            // Work or ending right of it gives values outside 0 to 1, which are clamped.
            start = start * (Scales[last][1] - Scales[last][0]) + Scales[last][0];
            end = end * (Scales[last][1] - Scales[last][0]) + Scales[last][0];

            if (start < 0)
            {
                start = 0;
            }
            if (end > 1)
            {
                end = 1;
            }
        }
        private void CalculatingCurve()
        {
            lock (Points)
            {
                //数据
                List<double[]> list = new List<double[]>();
                // No data, or a window ending past the stored rows, leaves the previous points
                // unchanged.
                if (this.Curves.Count == 0
                    || this.EndX > this.Curves.Count)
                {
                    return;
                }
                // When rows follow the window, one extra row is taken so the last point lands
                // exactly on Work's right edge (i = CountX). At the end of the data only CountX
                // rows exist, so the line stops one step short of that edge.
                if (this.EndX < this.Curves.Count)
                {
                    list = this.Curves.GetRange(this.StartX, this.CountX + 1);
                }
                else if (this.EndX == this.Curves.Count)
                {
                    list = this.Curves.GetRange(this.StartX, this.CountX);
                }
                if (list.Count == 0)
                {
                    return;
                }
                //最大最小值
                double[] min = new double[LineNumber];
                double[] max = new double[LineNumber];
                for (int i = 0; i < this.LineNumber; i++)
                {
                    min[i] = list.Select(m => m[i]).ToList().Min();
                    max[i] = list.Select(m => m[i]).ToList().Max();
                }
                // One range serves all lines of this curve so they share its Y axis; the padding
                // of 10 is in data units and keeps the extremes off the edges.
                this.Max = max.Max() + 10;
                this.Min = min.Min() - 10;
                double range = this.Max - this.Min;
                //计算坐标点
                for (int j = 0; j < LineNumber; j++)
                {
                    this.Points[j].Clear();

                    for (int i = 0; i < list.Count; i++)
                    {
                        PointF point = new PointF();
                        // X advances by Work.Width / CountX per row; Y maps Min to Work.Bottom and
                        // Max to the top. E.g. with Min 0, Max 100 and height 500, a value of 50
                        // sits 250 pixels above the bottom.
                        point.X = (float)(this.Chart.Work.X + i * this.Chart.Work.Width * 1.0 / this.CountX);
                        point.Y = (float)(this.Chart.Work.Bottom - (list[i][j] - this.Min) * this.Chart.Work.Height * 1.0 / range);

                        Points[j].Add(point);
                    }
                }
                //坐标传送
                if (this.CallBack != null)
                {
                    // Chart wires this to the matching AxisY and, for curve 0, also to the X axis
                    // and grid; the messages are "StartX|CountX" and "Min|Max".
                    this.CallBack(this, new ChartArgs(ArgsType.SCALE_X, string.Format("{0}|{1}", this.StartX, this.CountX)));
                }
                if (this.CallBack != null)
                {
                    this.CallBack(this, new ChartArgs(ArgsType.SCALE_Y, string.Format("{0}|{1}", Min, Max)));
                }
            }
        }
        public override void Draw(Graphics g)
        {
            lock (Points)
            {
                for (int j = 0; j < LineNumber; j++)
                {
                    // DrawLines needs at least two points, and Colors must hold one colour per
                    // line, filled by Chart.RealTimeInit.
                    if (this.Points[j].Count >= 2)
                    {
                        //画线
                        Color color = this.Colors[j];
                        PointF[] list = this.Points[j].ToArray();
                        using (System.Drawing.Pen pen = new System.Drawing.Pen(color))
                        {
                            g.DrawLines(pen, list);
                        }
                    }
                }
            }
        }
    }
}
