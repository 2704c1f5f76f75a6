/*
 * Exercises ChartControl2 and the Chart it draws with. Waves are registered with RealTimeInit and
 * rows arrive through RealTimeWave. The tests then read rows back as a table or a curve array,
 * save a picture, and move a cursor or drag a zoom area through the same handlers a mouse would
 * call. MouseChart reaches the protected OnMouseMove, and TwoGroups supplies three waves split
 * over two Type groups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELNORA.Controls;
using WELNORA.Models;
using Xunit;

namespace WELNORA.Tests
{
    [Collection("drive")]
    public class ControlTests
    {
        private class MouseChart : ChartControl2
        {
            /// <summary>
            /// Sends a move with no button pressed, so it only positions the cursor.
            /// </summary>
            public void MoveTo(int x, int y)
            {
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
            }
        }

        private static List<WaveInfo> TwoGroups()
        {
            // Two waves share the "脉冲" type and one has "速度", which gives two groups.
            return new List<WaveInfo>
            {
                new WaveInfo("脉冲给定", Color.Red) { Type = "脉冲" },
                new WaveInfo("脉冲反馈", Color.Blue) { Type = "脉冲" },
                new WaveInfo("速度给定", Color.Green) { Type = "速度" },
            };
        }

        [Fact]
        public void ChartTakesWavesInTypeGroupsAndSavesThem()
        {
            var chart = new ChartControl2 { Size = new Size(600, 400) };
            chart.RealTimeInit(TwoGroups());
            var rows = new List<double[]>();
            for (int i = 0; i < 50; i++)
            {
                // Each row is { i, 2i, 100 - i }, so row 49 is { 49, 98, 51 }.
                rows.Add(new double[] { i, i * 2, 100 - i });
            }
            chart.RealTimeWave(rows);

            DataTable table = chart.GetDataTable();
            // Unlike ChartControl1, these column names carry no channel number, and the cells hold
            // doubles rather than strings.
            Assert.Equal(new[] { "脉冲给定", "脉冲反馈", "速度给定" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName, table.Columns[2].ColumnName });
            Assert.Equal(50, table.Rows.Count);
            Assert.Equal(98.0, table.Rows[49][1]);

            // GetCurveData(2) returns the third channel as a double array with one entry per row,
            // so its last entry is 100 - 49.
            double[] last = (double[])chart.GetCurveData(2);
            Assert.Equal(50, last.Length);
            Assert.Equal(51.0, last[49]);

            string file = Path.Combine(Path.GetTempPath(), "chartcontrol2-test.png");
            // Any earlier file is removed so only this SaveDataPicture call can satisfy the size
            // check; File.Delete does nothing when the file is absent.
            File.Delete(file);
            chart.SaveDataPicture(file);
            using (var image = Image.FromFile(file))
            {
                Assert.Equal(new Size(600, 400), image.Size);
            }
        }

        [Fact]
        public void CursorAtRightEdgeOfShortTraceDoesNotThrow()
        {
            var chart = new MouseChart { Size = new Size(600, 400) };
            chart.RealTimeInit(TwoGroups());
            chart.RealTimeWave(new List<double[]> { new double[] { 1, 2, 3 }, new double[] { 4, 5, 6 }, new double[] { 7, 8, 9 } });
            // Work spans x 100 to 550 with two groups; its right edge maps to the row count.
            chart.MoveTo(549, 200);
            chart.SaveDataPicture(Path.Combine(Path.GetTempPath(), "chartcontrol2-cursor.png"));
        }

        [Fact]
        public void ChartClickThenResizeKeepsTheTraceAndZoomTakesTheShownWindow()
        {
            // Chart is used without a control: its handlers are called directly, with this test as
            // sender.
            var chart = new WELNORA.Charts.Chart(600, 400);
            chart.RealTimeInit(TwoGroups());
            var rows = new List<double[]>();
            for (int i = 0; i < 4000; i++)
            {
                rows.Add(new double[] { i, i, i });
            }
            chart.RealTimeWave(rows);
            chart.CalculateCurves();
            // A click (a drag over no rows) selects nothing; a resize then still draws the trace.
            chart.OnAreaChanged(this, new MouseEventArgs(MouseButtons.Left, 1, 200, 200, 0));
            // Area is set to null after the press, so the resize and draw below start with no
            // selection.
            chart.Area = null;
            chart.Height = 420;
            chart.OnSizeChanged(this, EventArgs.Empty);
            using (var image = new Bitmap(600, 420))
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    chart.Draw(g);
                }
                // Enumerable.Range(101, 440) scans x 101 to 540 along y 210. Green is the third
                // wave's colour, so any green pixel there shows the trace was drawn after the
                // resize.
                Assert.Contains(Color.Green.ToArgb(), Enumerable.Range(101, 440).Select(x => image.GetPixel(x, 210).ToArgb()));
            }
            // Rows 2000-3999 are shown across Work (x 100 to 550); dragging over its right half
            // shows rows 3000-3999, so the cursor at the left edge reads row 3000.
            chart.OnAreaChanged(this, new MouseEventArgs(MouseButtons.Left, 1, 325, 200, 0));
            // The press with one click at x 325 (the middle of 100 to 550) and this release with
            // no clicks at x 550 together make that drag.
            chart.OnAreaChanged(this, new MouseEventArgs(MouseButtons.Left, 0, 550, 200, 0));
            chart.Area = null;
            // x 100 is the left edge of Work, so CoorXs[0] reads the first row of the zoomed
            // window.
            chart.OnCoorChanged(this, new MouseEventArgs(MouseButtons.None, 0, 100, 200, 0));
            Assert.Equal("3000", chart.CoorXs[0]);
        }
    }
}
