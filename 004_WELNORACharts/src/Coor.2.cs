using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELNORA.Charts
{
    /// <summary>
    /// 坐标
    /// </summary>
    public class Coor : Base, IDraw
    {
        public Coor(Chart chart)
            : base(chart) { }
        /// <summary>
        /// Relays only COOR messages onward to the axes. The "x|y" payload is passed through
        /// unchanged.
        /// </summary>
        public override void OnCoorChanged(object sender, EventArgs e)
        {
            ChartArgs ce = e as ChartArgs;
            if (ce.ArgsType != ArgsType.COOR)
            {
                return;
            }
            if (this.CallBack != null)
            {
                this.CallBack(this, e);
            }
        }
        public override void Draw(Graphics g)
        {
        }
    }
}
