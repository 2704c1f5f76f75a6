using System.Windows.Forms;

namespace WELNORA.Controls
{
    /// <summary>
    /// 参数表格（双缓冲，滚动时不闪烁）
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        public DataGridViewEx()
        {
            DoubleBuffered = true;
        }
    }
}
