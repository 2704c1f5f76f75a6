/*
 * Holds the state of a multi-axis real-time line chart and routes data, sizing and mouse events
 * between its drawable parts. RealTimeInit groups the waves by Type, builds one Curve and one
 * AxisY per group plus a shared AxisX and grid, and wires each curve's CallBack to its axes.
 * RealTimeWave queues incoming rows under a lock on the pending list, and CalculateCurves later
 * splits the queued rows by column among the curves. Mouse handlers create the Coor and Area items
 * on demand; the Area's selection zooms every curve through OnScaleChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELNORA.Models;

namespace WELNORA.Charts
{
    public class Chart : Abstract, IDraw
    {
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width
        {
            get { return rect.Width; }
            set { this.rect.Width = value; }
        }
        /// <summary>
        /// 高度
        /// </summary>
        public int Height
        {
            get { return rect.Height; }
            set { this.rect.Height = value; }
        }
        /// <summary>
        /// 曲线个数
        /// </summary>
        public int Count { get; set; }
        /// <summary>
        /// 分类，用于生成曲线绘制组件
        /// </summary>
        public Dictionary<string, int> Types { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        private List<double[]> mDatas = new List<double[]>();
        /// <summary>
        /// X轴进度
        /// </summary>
        public string[] CoorXs { get; set; }
        /// <summary>
        /// Y轴进度
        /// </summary>
        public string[] CoorYs { get; set; }
        /// <summary>
        /// 曲线数据
        /// </summary>
        public List<double[]> Curves = new List<double[]>();
        /// <summary>
        /// 数据集组成
        /// </summary>
        public List<WaveInfo> Waves { get; set; }
        /// <summary>
        /// 矩形
        /// </summary>
        private Rectangle rect = new Rectangle();
        /// <summary>
        /// 矩形
        /// </summary>
        public Rectangle Rect
        {
            get { return rect; }
            set { this.rect = value; }
        }
        /// <summary>
        /// 间距
        /// </summary>
        private float margin = 50;
        /// <summary>
        /// 间距
        /// </summary>
        public float Margin
        {
            get { return margin; }
            set { this.margin = value; }
        }
        /// <summary>
        /// Upper bound on stored rows, both in Curves here and inside each Curve; the oldest rows
        /// are dropped first.
        /// </summary>
        public int MAX_COUNT { get; set; }
        /// <summary>
        /// Number of most recent rows a Curve shows after new data arrives, before any zoom.
        /// </summary>
        public int SHOW_COUNT { get; set; }
        /// <summary>
        /// 绘图区域
        /// </summary>
        public RectangleF Work { get; set; }
        /// <summary>
        /// Keys are fixed strings: "curveN" and "axisYN" for N from 0 to Count − 1, plus "axisX",
        /// "grid", "coor" and "area"; the last two hold null while inactive.
        /// </summary>
        protected Dictionary<string, IDraw> Items { get; set; }
        private Random RandomNum = new Random((int)DateTime.Now.Ticks);
        /// <summary>
        /// 坐标
        /// </summary>
        public Coor Coor
        {
            get { return (Coor)Items["coor"]; }
            set { Items["coor"] = value; }
        }
        /// <summary>
        /// 区域划定
        /// </summary>
        public Area Area
        {
            get { return (Area)Items["area"]; }
            set
            {
                // Replacing a live Area with null first fires the old area's OnScaleChanged, which
                // reaches this chart's OnScaleChanged through the CallBack subscribed below and
                // zooms every curve; clearing the area therefore commits the zoom.
                if (value == null
                    && Items["area"] != null)
                {
                    ((Area)Items["area"]).OnScaleChanged(this, new EventArgs());
                }
                else if (value != null
                    && Items["area"] == null)
                {
                    // The subscription happens only when no Area is present; replacing one
                    // non-null Area with another does not subscribe the new one.
                    value.CallBack += OnScaleChanged;
                }
                Items["area"] = value;
            }
        }
        public Chart(int width, int height)
            : this(width, height, 1)
        { }

        /// <summary>
        /// Items and Types must exist before RealTimeInit, which clears and refills them; the count
        /// argument is overwritten there by the number of distinct wave types.
        /// </summary>
        public Chart(int width, int height, int count)
        {
            // Setting Width and Height on the zero-origin rect makes Rect.Right and Rect.Bottom
            // equal to them, which is what CreateWorkArea reads.
            Width = width; Height = height;
            this.Count = count;
            MAX_COUNT = 50000;
            SHOW_COUNT = 2000;
            Items = new Dictionary<string, IDraw>();
            Types = new Dictionary<string, int>();
            // One wave of Type "T" gives a single curve and a single Y axis until RealTimeInit is
            // called with other waves.
            List<WaveInfo> wave = new List<WaveInfo>
            {
                new WaveInfo{Name="通道一",Color=Color.Red,Type="T"},
            };
            RealTimeInit(wave);
        }
        /// <summary>
        /// 初始化可绘制项
        /// </summary>
        private void CreateItems()
        {
            // One slot per wave, not per type.
            CoorXs = new string[Waves.Count];
            CoorYs = new string[Waves.Count];
            //创建工作区域
            CreateWorkArea();
            //创建坐标轴
            CreateAxisXY();
            //创建网格
            CreateGrid();
            //创建曲线
            CreateCurve();
            // The keys are added with null so the Coor and Area getters, which index Items
            // directly, return null instead of throwing KeyNotFoundException.
            Items["coor"] = null;
            Items["area"] = null;
        }
        /// <summary>
        /// 计算波形种类
        /// </summary>
        /// <param name="waves"></param>
        private void CalculateTypes(List<WaveInfo> waves)
        {
            // Counts waves per Type; e.g. types T, T, U give {T: 2, U: 1}, meaning two curves with
            // 2 and 1 lines. CreateCurve reads these counts by position.
            this.Types.Clear();
            foreach (WaveInfo wave in waves)
            {
                if (this.Types.Keys.Contains<string>(wave.Type))
                {
                    this.Types[wave.Type] += 1;
                }
                else
                {
                    this.Types[wave.Type] = 1;
                }
            }
        }
        public void RealTimeInit(List<WaveInfo> waves)
        {
            //清空数据
            this.mDatas.Clear();
            this.Curves.Clear();
            this.Waves = waves;
            CalculateTypes(this.Waves);
            // Count becomes the number of distinct types, and CreateItems uses it to size the work
            // area and create that many curves and Y axes.
            this.Count = this.Types.Keys.Count;
            this.Items.Clear();
            //创建
            CreateItems();
            //连接事件
            int pos = 0;
            // Waves are consumed in list order, LineNumber at a time: curve i and Y axis i get the
            // names and colours of the next group. CalculateCurves splits row columns with the
            // same running pos, so wave positions must match the column positions of incoming
            // rows.
            for (int i = 0; i < Count; i++)
            {
                int number = ((Curve)Items["curve" + i]).LineNumber;
                for (int j = pos; j < pos + number; j++)
                {
                    ((AxisY)Items["axisY" + i]).Names.Add(Waves[j].Name);
                    ((AxisY)Items["axisY" + i]).Colors.Add(Waves[j].Color);
                    ((Curve)Items["curve" + i]).Colors.Add(Waves[j].Color);
                }
                ((Curve)Items["curve" + i]).CallBack += ((AxisY)Items["axisY" + i]).OnScaleChanged;
                pos += number;
            }
            //没有曲线时不画
            if (Count > 0)
            {
                ((Curve)Items["curve" + 0]).CallBack += ((AxisX)Items["axisX"]).OnScaleChanged;
                ((Curve)Items["curve" + 0]).CallBack += ((Grid)Items["grid"]).OnScaleChanged;
            }
            //计算
            this.OnSizeChanged(this, new EventArgs());
        }
        /// <summary>
        /// 实时曲线显示
        /// </summary>
        /// <param name="datas"></param>
        public void RealTimeWave(List<double[]> datas)
        {
            // The lock on mDatas also covers Curves, so appends here do not interleave with
            // CalculateCurves draining the queue. mDatas keeps every row until drained, while
            // Curves keeps at most MAX_COUNT; e.g. 49,990 stored rows plus 20 new ones make
            // 50,010, and the oldest 10 are removed.
            lock (mDatas)
            {
                this.mDatas.AddRange(datas);
                this.Curves.AddRange(datas);
                if (Curves.Count > this.MAX_COUNT)
                {
                    this.Curves.RemoveRange(0, Curves.Count - MAX_COUNT);
                }
            }
        }
        public void CalculateCurves()
        {
            lock (mDatas)
            {
                // With nothing queued, no curve is recomputed and no callbacks fire.
                if (mDatas.Count == 0)
                {
                    return;
                }
                // pos is the first column of the current group; e.g. row [a, b, c] with curves of
                // 2 and 1 lines gives curve 0 [a, b] and curve 1 [c]. Each row needs at least as
                // many columns as the lines in all groups together.
                int pos = 0;
                for (int i = 0; i < this.Count; i++)
                {
                    int number = ((Curve)Items["curve" + i]).LineNumber;
                    List<double[]> list = new List<double[]>();
                    for (int j = 0; j < mDatas.Count; j++)
                    {
                        double[] temp = new double[number];
                        for (int k = 0; k < number; k++)
                        {
                            temp[k] = this.mDatas[j][pos + k];
                        }
                        list.Add(temp);
                    }
                    ((Curve)Items["curve" + i]).OnCurveChanged(list);
                    pos += number;
                }
                // Queued rows are consumed once; the chart-level Curves list still holds them.
                mDatas.Clear();
            }
        }
        /// <summary>
        /// 绘制网格
        /// </summary>
        private void CreateGrid()
        {
            Grid grid = new Grid(this);
            Items["grid"] = grid;
        }
        /// <summary>
        /// 初始化绘制区域
        /// </summary>
        private void CreateWorkArea()
        {
            // There is one Margin on the left per Y axis, and one each on the right, top and
            // bottom; e.g. an 800×600 rect with Margin 50 and 2 axes puts Work at (100, 50), 650
            // wide and 500 high.
            PointF p1 = new PointF(Margin * Count, Margin);
            float height = Rect.Bottom - 2 * Margin;
            float width = Rect.Right - (Count + 1) * Margin;
            Work = new RectangleF(p1.X, p1.Y, width, height);
        }
        /// <summary>
        /// 初始化曲线
        /// </summary>
        private void CreateCurve()
        {
            for (int i = 0; i < Count; i++)
            {
                int num = Types.Values.ElementAt<int>(i);
                Curve curve = new Curve(this, num);
                Items["curve" + i] = curve;
            }
        }
        /// <summary>
        /// 初始化坐标轴
        /// </summary>
        private void CreateAxisXY()
        {
            for (int i = 0; i < Count; i++)
            {
                AxisY axisY = new AxisY(this, i);
                Items["axisY" + i] = axisY;
            }

            AxisX axisX = new AxisX(this);
            Items["axisX"] = axisX;
        }
        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="g"></param>
        public void Draw(Graphics g)
        {
            // Null entries, such as an inactive coor or area, are skipped.
            foreach (IDraw draw in Items.Values)
            {
                if (draw != null)
                {
                    draw.Draw(g);
                }
            }
        }
        /// <summary>
        /// 大小调整事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnSizeChanged(object sender, EventArgs e)
        {
            //大小变化后，工作区修改
            CreateWorkArea();
            PointF p1 = new PointF(Margin * Count, Margin);
            float height = Rect.Bottom - 2 * Margin;
            float width = Rect.Right - (Count + 1) * Margin;
            Work = new RectangleF(p1.X, p1.Y, width, height);
            //大小变化后，曲线尺寸大小变化
            for (int i = 0; i < Count; i++)
            {
                ((Curve)Items["curve" + i]).OnSizeChanged(this, new EventArgs());
                ((AxisY)Items["axisY" + i]).OnSizeChanged(this, new EventArgs());
            }
            //大小变化后，网格大小变化
            ((Grid)Items["grid"]).OnSizeChanged(this, new EventArgs());
            //大小变化后，坐标转字符串
            ((AxisX)Items["axisX"]).OnSizeChanged(this, new EventArgs());
        }
        public override void OnColorChanged(object sender, EventArgs e)
        {
        }

        public override void OnFontChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 缩放处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnScaleChanged(object sender, EventArgs e)
        {
            // Area's CallBack feeds this method, so a selection's SCALE message reaches every
            // curve, and each curve maps it onto its own current zoom.
            for (int i = 0; i < Count; i++)
            {
                ((Curve)Items["curve" + i]).OnScaleChanged(this, e);
            }
        }
        /// <summary>
        /// 坐标处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnCoorChanged(object sender, EventArgs e)
        {
            // Only mouse events move the Coor; other event args are ignored.
            MouseEventArgs me = e as MouseEventArgs;
            if (me == null)
            {
                return;
            }
            // Inside Work, the first entry creates the Coor and wires it to every Y axis and to
            // the X axis before it receives "x|y". Leaving Work sends "0|0" to those axes and
            // drops the Coor, so the next entry wires a fresh one.
            if (Work.Contains(new Point(me.X, me.Y)))
            {
                if (this.Coor == null)
                {
                    Coor = new Coor(this);
                    for (int i = 0; i < Count; i++)
                    {
                        this.Coor.CallBack += ((AxisY)Items["axisY" + i]).OnCoorChanged;
                    }
                    this.Coor.CallBack += ((AxisX)Items["axisX"]).OnCoorChanged;
                    this.Coor.OnCoorChanged(this, new ChartArgs(ArgsType.COOR, string.Format("{0}|{1}", me.X, me.Y)));
                }
                else
                {
                    this.Coor.OnCoorChanged(this, new ChartArgs(ArgsType.COOR, string.Format("{0}|{1}", me.X, me.Y)));
                }
            }
            else
            {
                if (Coor != null)
                {
                    this.Coor.OnCoorChanged(this, new ChartArgs(ArgsType.COOR, string.Format("{0}|{1}", 0, 0)));
                    this.Coor = null;
                }
            }
        }
        /// <summary>
        /// 区域处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnAreaChanged(object sender, EventArgs e)
        {
            MouseEventArgs me = e as MouseEventArgs;
            if (me == null)
            {
                return;
            }
            // The first mouse event anchors both edges at the same X, giving an empty selection,
            // and later events move only MouseX2; assigning through the Area property subscribes
            // the new area's CallBack.
            if (this.Area == null)
            {
                Area = new Area(this);
                Area.MouseX1 = me.X;
                Area.MouseX2 = me.X;
            }
            else
            {

                Area.MouseX2 = me.X;
            }
        }
        /// <summary>
        /// 获得曲线数据
        /// </summary>
        public List<double[]> GetCurveDatas()
        {
            // Returns the stored list itself, so callers see later appends and trimming.
            return this.Curves;
        }
        /// <summary>
        /// 获得曲线数据
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public double[] GetCurveData(int index)
        {
            // An index at or past Waves.Count gives an empty array.
            if (Waves.Count <= index)
            {
                return new double[0];
            }
            // Takes column index (a wave, in Waves order) from every stored row.
            return this.Curves.Select(m => m[index]).ToArray();
        }
        public List<string> GetCurveNames()
        {
            // Names come out group by group in the order RealTimeInit assigned them, matching the
            // column order of the data rows.
            List<string> names = new List<string>();
            for (int i = 0; i < Count; i++)
            {
                int num = ((Curve)Items["curve" + i]).LineNumber;
                for (int j = 0; j < num; j++)
                {
                    names.Add(((AxisY)Items["axisY" + i]).Names[j]);
                }
            }
            return names;
        }
    }
}
