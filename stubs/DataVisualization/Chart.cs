// Stand-in for .NET's MS Chart (System.Windows.Forms.DataVisualization.Charting), whose Mono build
// throws NotImplementedException as soon as a ChartArea is added. Only the types and members that
// ChartControl1 and its designer use. It draws the first chart area: grid, axis labels, the series
// as lines on the primary or secondary Y axis, title and legend. The X axis view shows Size units
// from Position (kept inside the data; all data when Size is NaN); a left drag selects a range and
// zooms to it, a right click shows all data, both raise AxisViewChanged. A left click moves the X
// cursor; hovering a point raises GetToolTipText and shows its text. Other style members are kept.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Every paint and mouse step reads only ChartAreas[0], so a chart with no chart area throws
    /// here, where MS Chart just draws nothing. OnPaint takes the plot rectangle from
    /// PlotRectangle, the X view from GetViewX and each Y range from GetRangeY. It then maps points
    /// to pixels through Pixels. The mouse handlers reuse the same rectangle, and PixelToX turns a
    /// pixel back into an X value. A left drag lives in dragStart and dragEnd across OnMouseDown,
    /// OnMouseMove and OnMouseUp, where a dragStart of -1 means no drag is in progress.
    /// </summary>
    public enum AxisEnabled { Auto, True }
    public enum AxisType { Primary, Secondary }
    public enum ChartDashStyle { NotSet, Dash, Dot }
    public enum ChartElementType { Nothing, DataPoint }
    public enum ChartValueType { Auto, Int32 }
    public enum Docking { Top }
    public enum LegendItemOrder { Auto, SameAsSeriesOrder }
    public enum SeriesChartType { Line, FastLine }
    public enum TextOrientation { Auto, Horizontal }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class TickMark : Grid
    { }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; }
        public string Format { get; set; } = "";
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; } = true;
        public double Size { get; set; } = 14;
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color LineColor { get; set; }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; } = true;
        public double Position { get; set; } = double.NaN;
        public double Size { get; set; } = double.NaN;
    }

    public class Axis
    {
        public AxisEnabled Enabled { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid { Enabled = false };
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark { Enabled = false };
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public Color TitleForeColor { get; set; }
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public bool IsStartedFromZero { get; set; } = true;
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
        public float MaximumAutoSize { get; set; } = 75f;
    }

    public class Cursor
    {
        public bool AutoScroll { get; set; } = true;
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color SelectionColor { get; set; } = Color.LightGray;
        public double Position { get; set; } = double.NaN;
        public Color LineColor { get; set; } = Color.Red;
    }

    /// <summary>
    /// Position in percent of the chart; Auto uses the whole chart.
    /// </summary>
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; } = 100f;
        public float Height { get; set; } = 100f;

        public void FromRectangleF(RectangleF rect)
        {
            X = rect.X; Y = rect.Y; Width = rect.Width; Height = rect.Height; Auto = false;
        }

        public RectangleF ToRectangleF()
        {
            return new RectangleF(X, Y, Width, Height);
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public Color BorderColor { get; set; } = Color.Black;
        public ElementPosition Position { get; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
    }

    public class Legend
    {
        public string Name { get; set; }
        public StringAlignment Alignment { get; set; }
        public Color BackColor { get; set; }
        public Docking Docking { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public bool IsDockedInsideChartArea { get; set; }
        public LegendItemOrder LegendItemOrder { get; set; }
        public Color TitleForeColor { get; set; }
        public Color TitleSeparatorColor { get; set; }
    }

    public class Title
    {
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public ContentAlignment Alignment { get; set; }
        public string DockedToChartArea { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public TextOrientation TextOrientation { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        /// <summary>
        /// yValues is a comma separated list, e.g. "100,100".
        /// </summary>
        public DataPoint(double xValue, string yValues)
        {
            XValue = xValue;
            YValues = yValues.Split(',').Select(m => double.Parse(m, CultureInfo.InvariantCulture)).ToArray();
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }
    }

    public class DataPointCustomProperties
    {
        public Color LabelBackColor { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Font Font { get; set; }
        public Color LabelForeColor { get; set; }
        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties();
        public DataPointCollection Points { get; } = new DataPointCollection();
        public int YValuesPerPoint { get; set; } = 1;
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public AxisType XAxisType { get; set; }
        public AxisType YAxisType { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;

        public Series()
        { }

        public Series(string name)
        {
            Name = name;
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        public ChartArea this[string name]
        {
            get { return this.First(m => m.Name == name); }
        }

        public ChartArea Add(string name)
        {
            ChartArea area = new ChartArea { Name = name };
            Add(area);
            return area;
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; }
    }

    public class ToolTipEventArgs : EventArgs
    {
        public HitTestResult HitTestResult { get; set; }
        public string Text { get; set; } = "";
    }

    public class ViewEventArgs : EventArgs
    {
        public double NewPosition { get; set; }
        public double NewSize { get; set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public Collection<Title> Titles { get; } = new Collection<Title>();
        public event EventHandler<ToolTipEventArgs> GetToolTipText;
        public event EventHandler<ViewEventArgs> AxisViewChanged;

        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly ToolTip toolTip = new ToolTip();
        private int dragStart = -1;
        private int dragEnd;

        public Chart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            // Points are added from outside; redraw ten times a second to show them.
            timer.Tick += (s, e) => Invalidate();
            timer.Start();
        }

        public void BeginInit()
        { }

        public void EndInit()
        { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }

        private Rectangle PlotRectangle()
        {
            ElementPosition p = ChartAreas[0].Position;
            // The plot keeps fixed margins of 60 px on each side, 30 px on top and 25 px below,
            // and InnerPlotPosition is ignored, unlike MS Chart. For example, a 400x300 client
            // with Auto gives a plot from (60,30) to (340,275).
            RectangleF box = p.Auto ? ClientRectangle : new RectangleF(Width * p.X / 100, Height * p.Y / 100, Width * p.Width / 100, Height * p.Height / 100);
            return Rectangle.Round(RectangleF.FromLTRB(box.Left + 60, box.Top + 30, box.Right - 60, box.Bottom - 25));
        }

        /// <summary>
        /// Suppose the X values run from 5 to 20. With Size NaN the view is 5 to 20, and a single X
        /// of 5 widens to 5 to 6. With Position 2 and Size 10, Position is raised to 5, giving 5 to
        /// 15.
        /// </summary>
        private void GetViewX(out double min, out double max)
        {
            List<double> xs = Series.SelectMany(s => s.Points).Select(m => m.XValue).ToList();
            double first = xs.Count > 0 ? xs.Min() : 0;
            AxisScaleView view = ChartAreas[0].AxisX.ScaleView;
            if (double.IsNaN(view.Size))
            {
                min = first;
                max = Math.Max(xs.Count > 0 ? xs.Max() : 0, first + 1);
                return;
            }
            min = double.IsNaN(view.Position) ? first : Math.Max(view.Position, first);
            max = min + view.Size;
        }

        /// <summary>
        /// The range is the exact data minimum and maximum of the first Y value of each point, plus
        /// 0 when IsStartedFromZero. MS Chart rounds axis ends to interval values instead.
        /// </summary>
        private void GetRangeY(Axis axis, AxisType type, out double min, out double max)
        {
            List<double> ys = Series.Where(s => s.YAxisType == type).SelectMany(s => s.Points).Select(m => m.YValues[0]).ToList();
            if (axis.IsStartedFromZero) ys.Add(0);
            min = double.IsNaN(axis.Minimum) ? (ys.Count > 0 ? ys.Min() : 0) : axis.Minimum;
            max = double.IsNaN(axis.Maximum) ? (ys.Count > 0 ? ys.Max() : 1) : axis.Maximum;
            if (max <= min) max = min + 1;
        }

        /// <summary>
        /// The index and pixel of each point of a series that lies in the X view.
        /// </summary>
        private IEnumerable<KeyValuePair<int, PointF>> Pixels(Series s, Rectangle plot)
        {
            double x0, x1, y0, y1;
            GetViewX(out x0, out x1);
            ChartArea area = ChartAreas[0];
            GetRangeY(s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY, s.YAxisType, out y0, out y1);
            for (int i = 0; i < s.Points.Count; i++)
            {
                DataPoint p = s.Points[i];
                if (p.XValue < x0 || p.XValue > x1) continue;
                yield return new KeyValuePair<int, PointF>(i, new PointF((float)(plot.Left + (p.XValue - x0) * plot.Width / (x1 - x0)), (float)(plot.Bottom - (p.YValues[0] - y0) * plot.Height / (y1 - y0))));
            }
        }

        private double PixelToX(int x)
        {
            double x0, x1;
            GetViewX(out x0, out x1);
            Rectangle plot = PlotRectangle();
            // The result is rounded to a whole number, so cursor positions and zoom ranges always
            // fall on integer X values.
            return Math.Round(x0 + (x - plot.Left) * (x1 - x0) / plot.Width);
        }

        private void DrawAxis(Graphics g, Rectangle plot, Axis axis, double min, double max, bool vertical, bool right)
        {
            // Each axis always gets eleven evenly spaced lines, with labels on the six even ones.
            // MS Chart picks its intervals from the data instead.
            for (int i = 0; i <= 10; i++)
            {
                float f = i / 10f;
                PointF a = vertical ? new PointF(plot.Left, plot.Bottom - f * plot.Height) : new PointF(plot.Left + f * plot.Width, plot.Bottom);
                PointF b = vertical ? new PointF(plot.Right, a.Y) : new PointF(a.X, plot.Top);
                Grid grid = i % 2 == 0 ? axis.MajorGrid : axis.MinorGrid;
                if (grid.Enabled)
                {
                    using (Pen pen = new Pen(grid.LineColor, grid.LineWidth))
                    {
                        pen.DashStyle = grid.LineDashStyle == ChartDashStyle.Dash ? DashStyle.Dash : grid.LineDashStyle == ChartDashStyle.Dot ? DashStyle.Dot : DashStyle.Solid;
                        g.DrawLine(pen, a, b);
                    }
                }
                if (i % 2 != 0 || !axis.LabelStyle.Enabled) continue;
                string text = (min + f * (max - min)).ToString(string.IsNullOrEmpty(axis.LabelStyle.Format) ? "0.##" : axis.LabelStyle.Format);
                StringFormat sf = new StringFormat { Alignment = vertical ? (right ? StringAlignment.Near : StringAlignment.Far) : StringAlignment.Center, LineAlignment = vertical ? StringAlignment.Center : StringAlignment.Near };
                using (Brush brush = new SolidBrush(axis.LabelStyle.ForeColor))
                {
                    g.DrawString(text, axis.LabelStyle.Font ?? Font, brush, vertical ? new PointF(right ? plot.Right + 4 : plot.Left - 4, a.Y) : new PointF(a.X, plot.Bottom + 4), sf);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Rectangle plot = PlotRectangle();
            if (plot.Width < 10 || plot.Height < 10) return;
            ChartArea area = ChartAreas[0];
            double x0, x1, y0, y1;
            using (Brush brush = new SolidBrush(area.BackColor)) g.FillRectangle(brush, plot);
            GetViewX(out x0, out x1);
            DrawAxis(g, plot, area.AxisX, x0, x1, false, false);
            GetRangeY(area.AxisY, AxisType.Primary, out y0, out y1);
            DrawAxis(g, plot, area.AxisY, y0, y1, true, false);
            if (Series.Any(s => s.YAxisType == AxisType.Secondary))
            {
                GetRangeY(area.AxisY2, AxisType.Secondary, out y0, out y1);
                DrawAxis(g, plot, area.AxisY2, y0, y1, true, true);
            }
            using (Pen pen = new Pen(area.BorderColor)) g.DrawRectangle(pen, plot);
            if (dragStart >= 0)
            {
                using (Brush brush = new SolidBrush(Color.FromArgb(120, area.CursorX.SelectionColor)))
                    g.FillRectangle(brush, Math.Min(dragStart, dragEnd), plot.Top, Math.Abs(dragEnd - dragStart), plot.Height);
            }
            g.SetClip(plot);
            foreach (Series s in Series)
            {
                PointF[] points = Pixels(s, plot).Select(m => m.Value).ToArray();
                if (points.Length < 2) continue;
                using (Pen pen = new Pen(s.Color, s.BorderWidth)) g.DrawLines(pen, points);
            }
            double cursor = area.CursorX.Position;
            if (cursor >= x0 && cursor <= x1)
            {
                float x = (float)(plot.Left + (cursor - x0) * plot.Width / (x1 - x0));
                using (Pen pen = new Pen(area.CursorX.LineColor)) g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
            }
            g.ResetClip();
            // Title at the top left, legend entries at the top right in their series colours.
            foreach (Title title in Titles.Take(1))
                using (Brush brush = new SolidBrush(title.ForeColor)) g.DrawString(title.Text, title.Font ?? Font, brush, plot.Left, 6);
            float right = plot.Right;
            // Legend entries appear only when Legends holds at least one legend, and they are
            // coloured by Legends[0]. Docking and Alignment are not used.
            foreach (Series s in Series.Where(m => m.IsVisibleInLegend && Legends.Count > 0).Reverse())
            {
                right -= g.MeasureString(s.Name, Font).Width + 24;
                using (Brush brush = new SolidBrush(s.Color)) g.FillRectangle(brush, right, 10, 14, 6);
                using (Brush brush = new SolidBrush(Legends[0].ForeColor)) g.DrawString(s.Name, Font, brush, right + 18, 6);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ChartArea area = ChartAreas[0];
            if (e.Button == MouseButtons.Right && area.AxisX.ScaleView.Zoomable)
            {
                area.AxisX.ScaleView.Position = double.NaN;
                area.AxisX.ScaleView.Size = double.NaN;
                AxisViewChanged?.Invoke(this, new ViewEventArgs { NewPosition = double.NaN, NewSize = double.NaN });
            }
            else if (e.Button == MouseButtons.Left && PlotRectangle().Contains(e.Location))
            {
                dragStart = dragEnd = e.X;
                if (area.CursorX.IsUserEnabled) area.CursorX.Position = PixelToX(e.X);
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Rectangle plot = PlotRectangle();
            if (dragStart >= 0)
            {
                dragEnd = Math.Max(plot.Left, Math.Min(plot.Right, e.X));
                Invalidate();
                return;
            }
            string text = "";
            foreach (Series s in Series)
            {
                foreach (KeyValuePair<int, PointF> p in Pixels(s, plot))
                {
                    // The event is raised only for a data point within 4 px of the mouse. MS Chart
                    // also raises GetToolTipText for other elements and for empty space.
                    if (Math.Abs(p.Value.X - e.X) > 4 || Math.Abs(p.Value.Y - e.Y) > 4) continue;
                    ToolTipEventArgs args = new ToolTipEventArgs { HitTestResult = new HitTestResult { ChartElementType = ChartElementType.DataPoint, Series = s, PointIndex = p.Key } };
                    GetToolTipText?.Invoke(this, args);
                    text = args.Text;
                    break;
                }
                if (text != "") break;
            }
            if (toolTip.GetToolTip(this) != text) toolTip.SetToolTip(this, text);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragStart < 0) return;
            ChartArea area = ChartAreas[0];
            double start = PixelToX(Math.Min(dragStart, dragEnd));
            double end = PixelToX(Math.Max(dragStart, dragEnd));
            dragStart = -1;
            // After rounding, a drag narrower than one X unit gives equal start and end, so no
            // zoom happens.
            if (end > start && area.CursorX.IsUserSelectionEnabled && area.AxisX.ScaleView.Zoomable)
            {
                area.AxisX.ScaleView.Position = start;
                area.AxisX.ScaleView.Size = end - start;
                AxisViewChanged?.Invoke(this, new ViewEventArgs { NewPosition = start, NewSize = end - start });
            }
            Invalidate();
        }
    }
}
