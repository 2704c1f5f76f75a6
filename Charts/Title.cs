/*
 * Chart subtype with title text, font and colour; its Draw is empty, and because the class lists
 * IDraw again, IDraw calls reach it instead of Chart.Draw.
 */
using System;
using System.Drawing;

namespace WELNORA.Charts
{
    /// <summary>
    /// 标题
    /// </summary>
    public class Title : Chart, IDraw
    {
        public String MyTitle { get; set; }
        public Font Font { get; set; }
        public Color Color { get; set; }
        public Title(int width, int height)
            : base(width, height)
        { }
        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="g"></param>
        public virtual void Draw(Graphics g)
        {

        }
    }
}
