/*
 * Common drawing entry point that lets Chart paint every item the same way.
 */
using System.Drawing;

namespace WELNORA.Charts
{
    /// <summary>
    /// 可绘制接口
    /// </summary>
    public interface IDraw
    {
        void Draw(Graphics g);
    }
}
