/*
 * Shows eight segment rows in a grid on a register page based at 0x0140, one column each for
 * position, speed and acceleration time.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WELNORA.Module
{
    /// <summary>
    /// 多段参数配置：8 段，每段 4 个寄存器（位置低字、位置高字、速度、加减速时间），
    /// 寄存器 0x0140-0x015F。连接时读一次。
    /// </summary>
    public class SegmentModule : RegisterPageModule
    {
        private const int SegmentCount = 8;
        private DataGridViewTextBoxColumn colNo;
        private DataGridViewTextBoxColumn colPosition;
        private DataGridViewTextBoxColumn colSpeed;
        private DataGridViewTextBoxColumn colAccTime;

        public SegmentModule()
            : base(0x0140, "读取多段参数失败", "保存多段参数失败")
        {
            InitializeComponent();
            for (int i = 0; i < SegmentCount; i++)
            {
                // The grid blocks users from adding rows, so all rows are made here: the 1-based
                // segment number, then zeros.
                dataGridView1.Rows.Add(i + 1, 0, 0, 0);
            }
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.colNo = new DataGridViewTextBoxColumn();
            this.colPosition = new DataGridViewTextBoxColumn();
            this.colSpeed = new DataGridViewTextBoxColumn();
            this.colAccTime = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.colNo,
            this.colPosition,
            this.colSpeed,
            this.colAccTime});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(934, 547);
            this.dataGridView1.TabIndex = 0;
            // 
            // colNo
            // 
            this.colNo.HeaderText = "段号";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            // 
            // colPosition
            // 
            this.colPosition.HeaderText = "位置(脉冲)";
            this.colPosition.Name = "colPosition";
            this.colPosition.Width = 150;
            // 
            // colSpeed
            // 
            this.colSpeed.HeaderText = "速度(rpm)";
            this.colSpeed.Name = "colSpeed";
            this.colSpeed.Width = 120;
            // 
            // colAccTime
            // 
            this.colAccTime.HeaderText = "加减速时间(ms)";
            this.colAccTime.Name = "colAccTime";
            this.colAccTime.Width = 120;
            // 
            // SegmentModule
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "SegmentModule";
            this.Size = new Size(934, 547);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
