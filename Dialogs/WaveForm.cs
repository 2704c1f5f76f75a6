using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELNORA.Common;
using WELNORA.Controls;
using WELNORA.Models;

namespace WELNORA.Dialogs
{
    /// <summary>
    /// 波形比较：打开一个或多个示波器导出的CSV，把各列画在同一个图上
    /// </summary>
    public class WaveForm : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton btnOpen;
        private ChartControl2 chartControl1;
        private OpenFileDialog openFileDialog1;

        public WaveForm()
        {
            InitializeComponent();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                LoadWaves(openFileDialog1.FileNames);
            }
        }

        /// <summary>
        /// 每个文件的每个数值列是一条曲线，名称为"文件名:列名"；同名列共用一个纵轴；较短的文件末尾补0
        /// </summary>
        private void LoadWaves(string[] fileNames)
        {
            var waves = new List<Tuple<WaveInfo, double[]>>();
            foreach (string fileName in fileNames)
            {
                DataTable dt = FileHelper.ReadCSV(fileName);
                foreach (DataColumn col in dt.Columns)
                {
                    double[] values = new double[dt.Rows.Count];
                    bool numeric = true;
                    for (int i = 0; i < dt.Rows.Count && numeric; i++)
                    {
                        numeric = double.TryParse(dt.Rows[i][col].ToString(), out values[i]);
                    }
                    if (numeric)
                    {
                        var info = new WaveInfo(Path.GetFileNameWithoutExtension(fileName) + ":" + col.ColumnName) { Type = col.ColumnName };
                        waves.Add(Tuple.Create(info, values));
                    }
                }
            }
            //图表要求同一纵轴的曲线相邻
            waves = waves.GroupBy(w => w.Item1.Type).SelectMany(g => g).ToList();
            List<Color> colors = chartControl1.SetColor;
            for (int i = 0; i < waves.Count; i++)
            {
                waves[i].Item1.Color = colors[i % colors.Count];
            }
            chartControl1.RealTimeInit(waves.Select(w => w.Item1).ToList());
            int count = waves.Count == 0 ? 0 : waves.Max(w => w.Item2.Length);
            var points = new List<double[]>();
            for (int i = 0; i < count; i++)
            {
                points.Add(waves.Select(w => i < w.Item2.Length ? w.Item2[i] : 0).ToArray());
            }
            chartControl1.RealTimeWave(points);
            Text = "波形比较 - " + string.Join(", ", fileNames.Select(Path.GetFileName));
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.btnOpen = new ToolStripButton();
            this.chartControl1 = new ChartControl2();
            this.openFileDialog1 = new OpenFileDialog();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.btnOpen });
            this.toolStrip1.Name = "toolStrip1";
            // 
            // btnOpen
            // 
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Text = "打开文件";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            // 
            // chartControl1
            // 
            this.chartControl1.Dock = DockStyle.Fill;
            this.chartControl1.Name = "chartControl1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "CSV文件|*.csv";
            this.openFileDialog1.Multiselect = true;
            // 
            // WaveForm
            // 
            this.ClientSize = new Size(900, 560);
            this.Controls.Add(this.chartControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "WaveForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "波形比较";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
