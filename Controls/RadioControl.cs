using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELNORA.Controls
{
    /// <summary>
    /// 按钮样式的单选框：选中为绿色，未选中为灰色
    /// </summary>
    public class RadioControl : RadioButton
    {
        public RadioControl()
        {
            Appearance = Appearance.Button;
            FlatStyle = FlatStyle.Flat;
            TextAlign = ContentAlignment.MiddleCenter;
            BackColor = Color.Gray;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            BackColor = Checked ? Color.Green : Color.Gray;
            base.OnCheckedChanged(e);
        }
    }
}
