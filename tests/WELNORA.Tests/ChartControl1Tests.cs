/*
 * Tests ChartControl1 by filling it with a fixed 3000-row trace and reading its inner Chart back
 * through reflection. NewChart builds the trace, MyChart exposes the private Chart so axis ranges
 * can be asserted, and Mouse calls the Chart's protected mouse handlers. A left drag zooms and a
 * right press shows everything again, all without a real mouse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WELNORA.Controls;
using WELNORA.Models;
using Xunit;

namespace WELNORA.Tests
{
    [Collection("drive")]
    public class ChartControl1Tests
    {
        // 3000 rows: channel 1 (primary axis) is the row number, channel 2 (secondary) ten times it.
        private static ChartControl1 NewChart()
        {
            ChartControl1 control = new ChartControl1();
            control.RealTimeInit(new List<WaveInfo>
            {
                new WaveInfo("速度", Color.Yellow),
                new WaveInfo("位置", Color.Red) { AxisY = Models.AxisY.Secondary },
            });
            control.RealTimeWave(Enumerable.Range(0, 3000).Select(i => new double[] { i, 10 * i }).ToList());
            return control;
        }

        private static Chart MyChart(ChartControl1 control)
        {
            // The field is non-public, so it is read by name; if it were renamed, GetField would
            // return null and the GetValue call would throw.
            return (Chart)typeof(ChartControl1).GetField("MyChart", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        private static void Mouse(Chart chart, string name, MouseButtons button, int x)
        {
            // Only x varies between calls: y is pinned at 200, clicks at 1 and wheel delta at 0,
            // so each call acts at one horizontal position.
            typeof(Chart).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(chart, new object[] { new MouseEventArgs(button, 1, x, 200, 0) });
        }

        [Fact]
        public void RealTimeRowsComeBackAsTable()
        {
            ChartControl1 control = NewChart();
            DataTable table = control.GetDataTable();
            // Column names are the wave name, a space and the 1-based channel number, and cells
            // come back as strings, so row 2999 reads "2999" and "29990".
            Assert.Equal(new[] { "速度 1", "位置 2" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(3000, table.Rows.Count);
            Assert.Equal(new object[] { "2999", "29990" }, table.Rows[2999].ItemArray);
            // The view follows the newest 2000 rows.
            Assert.Equal(1000, MyChart(control).ChartAreas[0].AxisX.ScaleView.Position);
        }

        [Fact]
        public void ZoomFitsEachYAxisToTheRowsInView()
        {
            Chart chart = MyChart(NewChart());
            Mouse(chart, "OnMouseDown", MouseButtons.Left, 300);
            Mouse(chart, "OnMouseMove", MouseButtons.Left, 500);
            Mouse(chart, "OnMouseUp", MouseButtons.Left, 500);
            AxisScaleView view = chart.ChartAreas[0].AxisX.ScaleView;
            // A left drag from x 300 to 500 must narrow the view to a window inside the newest
            // 2000 rows.
            Assert.True(view.Position > 1000 && view.Size < 2000);

            // Rows strictly inside the view; padding a tenth of the range but at least 10.
            double min = view.Position + 1, max = view.Position + view.Size - 1;
            // Primary values equal the row numbers. Secondary values are ten times the rows, so a
            // tenth of their range is exactly (max - min), which is already at least 10 once the
            // view spans ten rows.
            double pad = Math.Max((max - min) / 10, 10);
            Assert.Equal(min - pad, chart.ChartAreas[0].AxisY.Minimum);
            Assert.Equal(max + pad, chart.ChartAreas[0].AxisY.Maximum);
            Assert.Equal(10 * min - (max - min), chart.ChartAreas[0].AxisY2.Minimum);
            Assert.Equal(10 * max + (max - min), chart.ChartAreas[0].AxisY2.Maximum);

            // Showing all again fits the axes to every row after the first.
            Mouse(chart, "OnMouseDown", MouseButtons.Right, 300);
            // Rows 1 to 2999 span 2998, so the pad is 299.8; six decimal places are allowed
            // because the sums are floating-point.
            Assert.Equal(1 - 299.8, chart.ChartAreas[0].AxisY.Minimum, 6);
            Assert.Equal(2999 + 299.8, chart.ChartAreas[0].AxisY.Maximum, 6);
        }
    }
}
