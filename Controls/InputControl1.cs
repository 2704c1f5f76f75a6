using System;
using System.Windows.Forms;
using WELNORA.Models;

namespace WELNORA.Controls
{
    /// <summary>
    /// I/O 端子配置：标题、功能下拉框、取反勾选、滤波时间。
    /// 功能寄存器 FuncAddr 的字为 FuncType + (CheckBit &lt;&lt; 8)；滤波写 FiltAddr（FilterEn 时可编辑）。
    /// 用户修改时发出 Callback(InputEventArgs(值, 地址))，代码设置不发出。
    /// </summary>
    public class InputControl1 : ControlBase
    {
        private Label lblTitle = new Label();
        private ComboBox cmbFunc = new ComboBox();
        private CheckBox chkBit = new CheckBox();
        private NumericUpDown nudFilter = new NumericUpDown();
        private string[] items;
        private int funcType;
        private bool setting;

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public string FuncAddr { get; set; }

        public string FiltAddr { get; set; }

        public string[] Items
        {
            get { return items; }
            set
            {
                items = value;
                setting = true;
                cmbFunc.Items.Clear();
                if (items != null) cmbFunc.Items.AddRange(items);
                cmbFunc.SelectedIndex = funcType < cmbFunc.Items.Count ? funcType : -1;
                setting = false;
            }
        }

        public int FuncType
        {
            get { return funcType; }
            set
            {
                funcType = value;
                setting = true;
                cmbFunc.SelectedIndex = funcType < cmbFunc.Items.Count ? funcType : -1;
                setting = false;
            }
        }

        public int CheckBit
        {
            get { return chkBit.Checked ? 1 : 0; }
            set { setting = true; chkBit.Checked = value != 0; setting = false; }
        }

        public int Filter
        {
            get { return (int)nudFilter.Value; }
            set { setting = true; nudFilter.Value = value; setting = false; }
        }

        public bool FilterEn
        {
            get { return nudFilter.Enabled; }
            set { nudFilter.Enabled = value; }
        }

        public InputControl1()
        {
            lblTitle.Dock = DockStyle.Left;
            lblTitle.Width = 50;
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cmbFunc.Dock = DockStyle.Fill;
            cmbFunc.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFunc.SelectedIndexChanged += (s, e) =>
            {
                if (setting || cmbFunc.SelectedIndex < 0) return;
                funcType = cmbFunc.SelectedIndex;
                RaiseFunc();
            };
            chkBit.Dock = DockStyle.Right;
            chkBit.Width = 60;
            chkBit.Text = "取反";
            chkBit.CheckedChanged += (s, e) => { if (!setting) RaiseFunc(); };
            nudFilter.Dock = DockStyle.Right;
            nudFilter.Width = 70;
            nudFilter.Maximum = 65535;
            nudFilter.Enabled = false;
            nudFilter.ValueChanged += (s, e) =>
            {
                if (!setting && Callback != null) Callback(this, new InputEventArgs(Filter.ToString(), FiltAddr));
            };
            Controls.Add(cmbFunc);
            Controls.Add(lblTitle);
            Controls.Add(chkBit);
            Controls.Add(nudFilter);
        }

        private void RaiseFunc()
        {
            if (Callback != null) Callback(this, new InputEventArgs((funcType + (CheckBit << 8)).ToString(), FuncAddr));
        }
    }
}
