/*
 * Draws live multi-channel waveforms on a single chart area and rescales the Y axes to fit
 * whatever the user scrolls or zooms to. RealTimeInit must run first: it configures zoom,
 * scrolling and cursors, removes the series built by the designer and adds one line series per
 * wave. RealTimeWave then appends sample rows, one value per series per row, at consecutive X
 * positions kept in Count, and moves the view to the newest samples. When the X view changes, the
 * visible points are grouped by Y axis and passed to ResetAxisExtremum. Tooltips and GetDataTable
 * read the first Y value of each point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WELNORA.Models;

namespace WELNORA.Controls
{
    public partial class ChartControl1 : ChartBase, IChartControl
    {
        public ChartControl1()
        {
            // Builds the designer chart, including two placeholder series that RealTimeInit later
            // clears.
            InitializeComponent();
        }

        private void InitChartControl()
        {
            // Only the X axis zooms and scrolls; both Y axes are set from the data by
            // ResetAxisExtremum instead.
            this.MyChart.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
            this.MyChart.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            this.MyChart.ChartAreas[0].AxisY.ScaleView.Zoomable = false;
            this.MyChart.ChartAreas[0].AxisY.IsStartedFromZero = false;
            this.MyChart.ChartAreas[0].AxisY.ScrollBar.Enabled = false;
            // NaN hands the Y range back to the chart's automatic scaling until ResetAxisExtremum
            // sets real limits.
            this.MyChart.ChartAreas[0].AxisY.Maximum = double.NaN;
            this.MyChart.ChartAreas[0].AxisY.Minimum = double.NaN;
            this.MyChart.ChartAreas[0].AxisY.MaximumAutoSize = 100f;

            this.MyChart.ChartAreas[0].AxisY2.ScaleView.Zoomable = false;
            this.MyChart.ChartAreas[0].AxisY2.IsStartedFromZero = false;
            this.MyChart.ChartAreas[0].AxisY2.ScrollBar.Enabled = false;
            this.MyChart.ChartAreas[0].AxisY2.Maximum = double.NaN;
            this.MyChart.ChartAreas[0].AxisY2.Minimum = double.NaN;
            this.MyChart.ChartAreas[0].AxisY2.MaximumAutoSize = 100f;

            this.MyChart.ChartAreas[0].CursorX.AutoScroll = true;
            this.MyChart.ChartAreas[0].AxisX.ScrollBar.Size = 20;
            //游标信号
            this.MyChart.ChartAreas[0].CursorX.IsUserEnabled = true;
            this.MyChart.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            this.MyChart.ChartAreas[0].CursorX.SelectionColor = Color.LightGray;
            this.MyChart.ChartAreas[0].CursorX.Position = -1;

            this.MyChart.ChartAreas[0].CursorY.IsUserEnabled = false;
            this.MyChart.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
            this.MyChart.ChartAreas[0].CursorY.SelectionColor = Color.Transparent;
            this.MyChart.ChartAreas[0].CursorY.Position = -1;

            // The visible window spans SHOW_COUNT X units, which is one sample per unit because
            // RealTimeWave steps X by one.
            this.MyChart.ChartAreas[0].AxisX.ScaleView.Size = SHOW_COUNT;

        }

        #region 初始化Y轴
        public void CreateYAxis(System.Windows.Forms.DataVisualization.Charting.Chart chart, System.Windows.Forms.DataVisualization.Charting.ChartArea area, System.Windows.Forms.DataVisualization.Charting.Series series, float axisOffset, float labelsSize)
        {
            // Adds a transparent area with the same position as area and moves the series onto it,
            // so the series can scale independently. Area names must be unique in the chart, so a
            // second call for the same series fails here.
            ChartArea mainArea = chart.ChartAreas.Add("ChartArea_" + series.Name);
            mainArea.BackColor = Color.Transparent;
            mainArea.BorderColor = Color.Transparent;


            mainArea.Position.FromRectangleF(area.Position.ToRectangleF());
            mainArea.InnerPlotPosition.FromRectangleF(area.InnerPlotPosition.ToRectangleF());


            mainArea.AxisX.MajorGrid.Enabled = false;
            mainArea.AxisX.MajorTickMark.Enabled = false;
            mainArea.AxisX.LabelStyle.Enabled = false;
            mainArea.AxisY.MajorGrid.Enabled = false;
            mainArea.AxisY.MajorTickMark.Enabled = false;
            mainArea.AxisY.LabelStyle.Enabled = false;
            mainArea.AxisY.IsStartedFromZero = area.AxisY.IsStartedFromZero;

            series.ChartArea = mainArea.Name;

            ChartArea axisArea = chart.ChartAreas.Add("AxisY_" + series.ChartArea);
            axisArea.BackColor = Color.Transparent;
            axisArea.BorderColor = Color.Transparent;
            axisArea.Position.FromRectangleF(chart.ChartAreas[series.ChartArea].Position.ToRectangleF());
            axisArea.InnerPlotPosition.FromRectangleF(chart.ChartAreas[series.ChartArea].InnerPlotPosition.ToRectangleF());

            // The copy is a snapshot of the first Y value of each point at call time, so points
            // added later do not appear in it. It is drawn transparent and exists only so axisArea
            // has data for its Y axis.
            Series copy = chart.Series.Add(series.Name + "_Copy");
            copy.ChartType = series.ChartType;
            foreach (DataPoint point in series.Points)
            {
                copy.Points.AddXY(point.XValue, point.YValues[0]);
            }

            copy.IsVisibleInLegend = false;
            copy.Color = Color.Transparent;
            copy.BorderColor = Color.Transparent;
            copy.ChartArea = axisArea.Name;

            axisArea.AxisX.LineWidth = 0;
            axisArea.AxisX.MajorGrid.Enabled = false;
            axisArea.AxisX.MajorTickMark.Enabled = false;
            axisArea.AxisX.LabelStyle.Enabled = false;
            axisArea.AxisY.MajorGrid.Enabled = false;
            axisArea.AxisY.IsStartedFromZero = area.AxisY.IsStartedFromZero;
            axisArea.AxisY.LabelStyle.Font = area.AxisY.LabelStyle.Font;

            // Shifts the axis-only area left by axisOffset and its plot right by labelsSize, which
            // places its Y axis beside the main plot.
            axisArea.Position.X -= axisOffset;
            axisArea.InnerPlotPosition.X += labelsSize;
        }
        #endregion

        public void RealTimeWave(List<double[]> points)
        {
            // A row shorter than LINE_COUNT raises IndexOutOfRange, which the catch shows in a
            // message box. Rows added before it stay on the chart.
            if (LINE_COUNT == 0 || points.Count == 0)
                return;
            try
            {
                for (int i = 0; i < points.Count; i++)
                {
                    for (int j = 0; j < LINE_COUNT; j++)
                    {
                        // Example: with OVERFLOW 0 and Count 5, a batch of two rows is placed at X
                        // 5 and 6, and Count ends at 7.
                        MyChart.Series[j].Points.AddXY(OVERFLOW + Count, points[i][j]);
                    }

                    Count++;
                }
                // Scrolls so the view ends at the newest sample.
                MyChart.ChartAreas[0].AxisX.ScaleView.Position = Count - SHOW_COUNT;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public void RealTimeInit(List<WaveInfo> Waves)
        {
            InitChartControl();

            // Count, LINE_COUNT and OVERFLOW are reset together because RealTimeWave derives every
            // X position and series index from them.
            Count = 0;
            MyChart.Series.Clear();
            this.ShowPoints.Clear();
            LINE_COUNT = Waves.Count;
            OVERFLOW = 0;
            for (int i = 0; i < Waves.Count; i++)
            {
                // The index suffix keeps series names unique even when two waves share a name. The
                // chart requires unique series names.
                Series series = new Series(Waves[i].Name + " " + (i + 1));
                series.ChartType = SeriesChartType.FastLine;
                series.Color = Waves[i].Color;
                series.BorderWidth = 2;
                series.YValueType = ChartValueType.Int32;
                series.XValueType = ChartValueType.Int32;
                // The integer axis settings are cast straight to AxisType, so 0 selects the
                // primary axis and 1 the secondary.
                series.YAxisType = (AxisType)Waves[i].AxisY;
                series.XAxisType = (AxisType)Waves[i].AxisX;

                MyChart.Series.Add(series);
            }

            if (Waves.Count == 0) return;
            // The primary axis takes its label format from the first wave and the secondary axis
            // from the second, whichever axes those waves actually use.
            this.MyChart.ChartAreas[0].AxisY.LabelStyle.Format = Waves[0].Format;

            if (Waves.Count == 1) return;
            this.MyChart.ChartAreas[0].AxisY2.LabelStyle.Format = Waves[1].Format;
        }

        private void MyChart_AxisViewChanged(object sender, ViewEventArgs e)
        {
            try
            {
                double start = e.NewPosition;
                double end = start + e.NewSize;
                Console.WriteLine("Start:{0},End:{1}", start, end);
                // A NaN position or size means no zoom is active, so the full range from 0 to
                // Count is used.
                if (double.IsNaN(start)) start = 0;
                if (double.IsNaN(end)) end = Count;
                if (start == end) return;

                List<DataPoint> secondaryPoints = new List<DataPoint>();
                List<DataPoint> primaryPoints = new List<DataPoint>();

                for (int i = 0; i < this.MyChart.Series.Count; i++)
                {
                    if (this.MyChart.Series[i].YAxisType == AxisType.Secondary)
                    {
                        // The comparisons are strict, so points exactly on the view edges are left
                        // out of the rescale.
                        secondaryPoints.AddRange(this.MyChart.Series[i].Points.Where(m => m.XValue > start && m.XValue < end).ToList<DataPoint>());
                    }
                    else if (this.MyChart.Series[i].YAxisType == AxisType.Primary)
                    {
                        primaryPoints.AddRange(this.MyChart.Series[i].Points.Where(m => m.XValue > start && m.XValue < end).ToList<DataPoint>());
                    }
                }

                ResetAxisExtremum(secondaryPoints, AxisType.Secondary);
                ResetAxisExtremum(primaryPoints, AxisType.Primary);
            }
            catch (Exception ex)
            {
                // If the visible-range pass fails, the axes are rescaled from every point instead.
                Console.WriteLine(ex.ToString());
                List<DataPoint> secondaryPoints = new List<DataPoint>();
                List<DataPoint> primaryPoints = new List<DataPoint>();

                for (int i = 0; i < this.MyChart.Series.Count; i++)
                {
                    if (this.MyChart.Series[i].YAxisType == AxisType.Secondary)
                    {
                        secondaryPoints.AddRange(this.MyChart.Series[i].Points.ToList<DataPoint>());
                    }
                    else if (this.MyChart.Series[i].YAxisType == AxisType.Primary)
                    {
                        primaryPoints.AddRange(this.MyChart.Series[i].Points.ToList<DataPoint>());
                    }
                }

                ResetAxisExtremum(secondaryPoints, AxisType.Secondary);
                ResetAxisExtremum(primaryPoints, AxisType.Primary);
            }

        }


        private void ResetAxisExtremum(IEnumerable<DataPoint> list, AxisType type)
        {
            // An empty group leaves that axis with its current limits.
            if (list.Count() == 0) return;

            double max = list.Max(m => m.YValues[0]);
            double min = list.Min(m => m.YValues[0]);

            // Pads each side by a tenth of the span, at least 10. Example: data from 20 to 420
            // gives a padding of 40 and an axis from -20 to 460. Data from 0 to 50 gets a padding
            // of 10, giving -10 to 60. A flat line still gets a range of 20.
            double interval = (max - min) / 10;
            if (interval < 10) interval = 10;

            if (type == AxisType.Secondary)
            {
                this.MyChart.ChartAreas[0].AxisY2.Maximum = max + interval;
                this.MyChart.ChartAreas[0].AxisY2.Minimum = min - interval;
            }
            else if (type == AxisType.Primary)
            {
                this.MyChart.ChartAreas[0].AxisY.Maximum = max + interval;
                this.MyChart.ChartAreas[0].AxisY.Minimum = min - interval;
            }
        }

        private void MyChart_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                // PointIndex identifies the hovered point within its own series.
                int iSerialIndex = e.HitTestResult.PointIndex;
                DataPoint cPointInfo = e.HitTestResult.Series.Points[iSerialIndex];
                // Shows three decimals, so 12.5 is shown as 12.500.
                e.Text = string.Format("{0:F3}", cPointInfo.YValues[0]);
            }
        }

        public System.Data.DataTable GetDataTable()
        {
            DataTable table = new DataTable();
            for (int i = 0; i < this.MyChart.Series.Count; i++)
            {
                // One string column per series, named after the series, in series order.
                table.Columns.Add(this.MyChart.Series[i].Name, typeof(string));
            }
            // The row count comes from the first series, so every other series must hold at least
            // as many points. With no series the table has no rows.
            for (int i = 0; this.MyChart.Series.Count > 0 && i < this.MyChart.Series[0].Points.Count; i++)
            {
                DataRow row = table.NewRow();
                for (int j = 0; j < this.MyChart.Series.Count; j++)
                {
                    // Values are converted with the current culture's default number format.
                    row[j] = this.MyChart.Series[j].Points[i].YValues[0].ToString();
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
