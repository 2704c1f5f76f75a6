/*
 * Base for pages that map a fixed grid onto one block of registers starting at startAddress.
 * Setting a non-null mediator posts a single ReadParameter to the UI thread and reports any
 * failure through Callback. SaveParameter checks and encodes every cell before it writes anything,
 * and then writes one register at a time.
 */
using System;
using System.Windows.Forms;
using WELNORA.BLL;

namespace WELNORA.Module
{
    /// <summary>
    /// 驱动器寄存器页（试教、多段）：表格每行依次占寄存器，第 1 列为序号，第 2 列为位置（32 位，低字在前），
    /// 其余列各占一个寄存器，所以每行的寄存器数等于列数。连接时读一次。
    /// </summary>
    public class RegisterPageModule : ModuleBase
    {
        protected DataGridView dataGridView1;
        private readonly ushort startAddress;
        private readonly string readError;
        private readonly string saveError;

        protected RegisterPageModule(ushort startAddress, string readError, string saveError)
        {
            this.startAddress = startAddress;
            this.readError = readError;
            this.saveError = saveError;
        }

        public override void SetMediator(AbstractMediator mediator)
        {
            base.SetMediator(mediator);
            if (mediator != null)
            {
                // Posted, not run in place, so the grid is read on the UI thread after the caller
                // returns; a read failure becomes a message and never reaches SetMediator's
                // caller.
                this.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        ReadParameter();
                    }
                    catch (Exception ex)
                    {
                        CallbackMessage(ex.Message);
                    }
                }));
            }
        }

        /// <summary>
        /// 读失败抛异常，由调用方提示
        /// </summary>
        public void ReadParameter()
        {
            if (Mediator == null)
            {
                return;
            }
            int words = dataGridView1.ColumnCount;
            // One block read covers all rows; for DemoModule that is 16 rows × 2 words = 32
            // registers.
            ushort[] data = new ushort[dataGridView1.Rows.Count * words];
            if (Mediator.Read(startAddress, ref data, (ushort)data.Length) != 0)
            {
                throw new Exception(readError);
            }
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView1.Rows[i];
                // In unchecked int arithmetic, a high word of 0xFFFF and a low word of 0xFFFE give
                // -2, so the position reads back as signed.
                row.Cells[1].Value = data[words * i] + data[words * i + 1] * 0x10000;
                for (int j = 2; j < words; j++)
                {
                    // From column 2 on, a cell takes offset j within its row; with 3 columns, row
                    // i spans words 3i, 3i+1 and 3i+2.
                    row.Cells[j].Value = data[words * i + j];
                }
            }
        }

        /// <summary>
        /// 写失败或数值无效时抛异常，由调用方提示；先检查全部数值，有无效值时一个也不写
        /// </summary>
        public void SaveParameter()
        {
            if (Mediator == null)
            {
                return;
            }
            //正在输入的值也要检查：不能提交的(如非数字)是无效值
            if (!dataGridView1.EndEdit())
            {
                throw new FormatException();
            }
            int words = dataGridView1.ColumnCount;
            ushort[] data = new ushort[dataGridView1.Rows.Count * words];
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView1.Rows[i];
                // Non-numeric text throws FormatException here, before any register is written.
                int position = Convert.ToInt32(row.Cells[1].Value);
                data[words * i] = (ushort)position;
                // This reverses the read: -2 splits into a low word of 0xFFFE and, through the
                // arithmetic shift, a high word of 0xFFFF.
                data[words * i + 1] = (ushort)(position >> 16);
                for (int j = 2; j < words; j++)
                {
                    // Values outside 0 to 65535 throw OverflowException, also before any write.
                    data[words * i + j] = Convert.ToUInt16(row.Cells[j].Value);
                }
            }
            for (int k = 0; k < data.Length; k++)
            {
                // Registers are written one by one in address order; the loop stops at the first
                // failure, and the registers before it stay written.
                if (Mediator.Write((ushort)(startAddress + k), data[k]) != 0)
                {
                    throw new Exception(saveError);
                }
            }
        }
    }
}
