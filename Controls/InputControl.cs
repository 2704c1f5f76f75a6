using System;
using System.Windows.Forms;

namespace WELNORA.Controls
{
    /// <summary>
    /// 参数输入：标题、输入框（有 Items 时为下拉框，值为序号）、范围。
    /// Value 为寄存器 Address 中的位段；设置 Value 后显示其值，用户修改后按 Range 限幅写回 Value。
    /// </summary>
    public class InputControl : ControlBase
    {
        private Label lblTitle = new Label();
        private TextBox txtValue = new TextBox();
        private ComboBox cmbValue = new ComboBox();
        private Label lblRange = new Label();
        private Bit value = new Bit();
        private string range = "";
        private string[] items;
        private string defaultValue;

        /// <summary>
        /// 寄存器地址（十六进制）
        /// </summary>
        public string Address { get; set; }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        /// <summary>
        /// 默认值，同时作为初始显示
        /// </summary>
        public string Default
        {
            get { return defaultValue; }
            set
            {
                defaultValue = value;
                int number;
                if (int.TryParse(value, out number))
                {
                    this.value.Show = number;
                    ShowValue();
                }
            }
        }

        /// <summary>
        /// 范围 "min-max"
        /// </summary>
        public string Range
        {
            get { return range; }
            set { range = value; lblRange.Text = string.IsNullOrEmpty(value) ? "" : "(" + value + ")"; }
        }

        /// <summary>
        /// 选项；为 null 时用输入框
        /// </summary>
        public string[] Items
        {
            get { return items; }
            set
            {
                items = value;
                cmbValue.Items.Clear();
                if (items != null) cmbValue.Items.AddRange(items);
                cmbValue.Visible = items != null;
                txtValue.Visible = items == null;
                ShowValue();
            }
        }

        public Bit Value
        {
            get { return value; }
            set { this.value = value; ShowValue(); }
        }

        public InputControl()
        {
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            txtValue.Dock = DockStyle.Right;
            txtValue.Width = 90;
            txtValue.Leave += (s, e) => CommitText();
            txtValue.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) CommitText(); };
            cmbValue.Dock = DockStyle.Right;
            cmbValue.Width = 90;
            cmbValue.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbValue.Visible = false;
            cmbValue.SelectionChangeCommitted += (s, e) => value.Show = cmbValue.SelectedIndex;
            lblRange.Dock = DockStyle.Right;
            lblRange.Width = 90;
            lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Controls.Add(lblTitle);
            Controls.Add(txtValue);
            Controls.Add(cmbValue);
            Controls.Add(lblRange);
        }

        private void ShowValue()
        {
            txtValue.Text = value.Show.ToString();
            cmbValue.SelectedIndex = value.Show >= 0 && value.Show < cmbValue.Items.Count ? value.Show : -1;
        }

        /// <summary>
        /// 用户输入：按范围限幅后存入 Value；不是数字时恢复原值
        /// </summary>
        private void CommitText()
        {
            int number;
            if (int.TryParse(txtValue.Text, out number))
            {
                int dash = range.IndexOf('-', 1);
                if (dash > 0)
                {
                    number = Math.Max(number, Convert.ToInt32(range.Substring(0, dash)));
                    number = Math.Min(number, Convert.ToInt32(range.Substring(dash + 1)));
                }
                value.Show = number;
            }
            ShowValue();
        }
    }
}
