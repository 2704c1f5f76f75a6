using System;
using System.Windows.Forms;
using WELNORA.Models;

namespace WELNORA.Controls
{
    /// <summary>
    /// I/O 端子：使能勾选（EnableAddr 的第 EnableBit 位）和功能下拉框（FuncAddr 的值）。
    /// 勾选变化发出 "BIT"，功能变化发出 "FUN"，代码设置时也发出。
    /// </summary>
    public class InputControl2 : ControlBase
    {
        private CheckBox chkEnable = new CheckBox();
        private ComboBox cmbFunc = new ComboBox();
        private string[] items;
        private int funcType;

        public string Title
        {
            get { return chkEnable.Text; }
            set { chkEnable.Text = value; }
        }

        public string EnableAddr { get; set; }

        public int EnableBit { get; set; }

        public string FuncAddr { get; set; }

        public bool Checked
        {
            get { return chkEnable.Checked; }
            set { chkEnable.Checked = value; }
        }

        public string[] Items
        {
            get { return items; }
            set
            {
                items = value;
                cmbFunc.Items.Clear();
                if (items != null) cmbFunc.Items.AddRange(items);
                FuncType = funcType;
            }
        }

        public int FuncType
        {
            get { return funcType; }
            set
            {
                funcType = value;
                cmbFunc.SelectedIndex = funcType < cmbFunc.Items.Count ? funcType : -1;
            }
        }

        public InputControl2()
        {
            chkEnable.Dock = DockStyle.Fill;
            chkEnable.CheckedChanged += (s, e) =>
            {
                if (Callback != null) Callback(this, new InputEventArgs(Checked ? "1" : "0", EnableAddr, "BIT", EnableBit.ToString()));
            };
            cmbFunc.Dock = DockStyle.Right;
            cmbFunc.Width = 200;
            cmbFunc.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunc.SelectedIndexChanged += (s, e) =>
            {
                if (cmbFunc.SelectedIndex < 0) return;
                funcType = cmbFunc.SelectedIndex;
                if (Callback != null) Callback(this, new InputEventArgs(funcType.ToString(), FuncAddr, "FUN", null));
            };
            Controls.Add(chkEnable);
            Controls.Add(cmbFunc);
        }
    }
}
