/*
 * Teach-point page of 16 rows and two columns, so each row takes two registers: 16 × 2 = 32 words,
 * from 0x0120 to 0x0120 + 31 = 0x013F.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WELNORA.Module
{
    /// <summary>
    /// 试教界面：16 个试教点位置（32 位，低字在前），寄存器 0x0120-0x013F。连接时读一次。
    /// </summary>
    public class DemoModule : RegisterPageModule
    {
        private const int PointCount = 16;
        private DataGridViewTextBoxColumn colNo;
        private DataGridViewTextBoxColumn colPosition;

        public DemoModule()
            : base(0x0120, "读取试教参数失败", "保存试教参数失败")
        {
            InitializeComponent();
            // Rows are created here because RegisterPageModule sizes its reads and writes from the
            // row count.
            for (int i = 0; i < PointCount; i++)
            {
                dataGridView1.Rows.Add(i + 1, 0);
            }
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.colNo = new DataGridViewTextBoxColumn();
            this.colPosition = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.colNo,
            this.colPosition});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(934, 547);
            this.dataGridView1.TabIndex = 0;
            // 
            // colNo
            // 
            this.colNo.HeaderText = "试教点";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            // 
            // colPosition
            // 
            this.colPosition.HeaderText = "位置(脉冲)";
            this.colPosition.Name = "colPosition";
            this.colPosition.Width = 150;
            // 
            // DemoModule
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "DemoModule";
            this.Size = new Size(934, 547);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
