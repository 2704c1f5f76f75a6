using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELNORA.Controls
{
    /// <summary>
    /// 颜色下拉框：列出命名颜色，每项前画色块；Text 为颜色名
    /// </summary>
    public class ColorComboBox : ComboBox
    {
        /// <summary>
        /// 按颜色名选中
        /// </summary>
        public string SelectColorName
        {
            get { return Text; }
            set { SelectedIndex = Items.IndexOf(value); }
        }

        public ColorComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color color = Color.FromKnownColor(known);
                if (!color.IsSystemColor && color.A == 255) Items.Add(color.Name);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                string name = Items[e.Index].ToString();
                Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 24, e.Bounds.Height - 4);
                using (Brush brush = new SolidBrush(Color.FromName(name)))
                {
                    e.Graphics.FillRectangle(brush, swatch);
                }
                e.Graphics.DrawRectangle(Pens.Black, swatch);
                using (Brush brush = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(name, e.Font, brush, swatch.Right + 4, e.Bounds.Y + 1);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
