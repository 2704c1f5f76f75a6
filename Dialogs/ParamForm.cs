using System;
using System.Drawing;
using System.Windows.Forms;
using WELNORA.Common;

namespace WELNORA.Dialogs
{
    /// <summary>
    /// 参数管理：显示数据库文件中的RegisterParamTable
    /// </summary>
    public class ParamForm : Form
    {
        private DataGridView dataGridView1;

        public ParamForm(string dbFile)
        {
            InitializeComponent();
            dataGridView1.DataSource = SqliteHelper1.GetTableData("RegisterParamTable", dbFile);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            // 
            // ParamForm
            // 
            this.ClientSize = new Size(900, 500);
            this.Controls.Add(this.dataGridView1);
            this.Name = "ParamForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "参数管理";
            this.ResumeLayout(false);
        }
    }
}
