/*
 * Shows one row per input and output terminal, each holding an enable register address with a bit
 * number and a function register address. When a mediator is set, the control hides four rows if
 * the mode index is 4, then reads every row's enable bit and function value from the device. Row
 * edits arrive through each row's Callback at CallBackController, which writes a function value
 * directly or changes a single bit in place. The handler is detached while values load, so values
 * pushed into rows never reach CallBackController.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using WELNORA.BLL;
using WELNORA.Common;
using WELNORA.Models;

namespace WELNORA.Module
{
    public partial class IOConfigModule : ModuleBase ,IModule
    {
        /// <summary>
        /// Hooks every InputControl2 inside groupBox1 to CallBackController; the as-cast skips the
        /// panel1 spacer.
        /// </summary>
        public IOConfigModule()
        {
            InitializeComponent();

            //--Begin 添加回调处理方法
            foreach (object o in groupBox1.Controls)
            {
                WELNORA.Controls.InputControl2 ctrltem = o as WELNORA.Controls.InputControl2;
                if (ctrltem != null)
                {
                    ctrltem.Callback += this.CallBackController;
                }
            }
        }

        public override void SetMediator(AbstractMediator mediator)
        {
            base.SetMediator(mediator);
            if (mediator != null)
            {
                // BeginInvoke queues initialisation and reading to run on the UI thread after this
                // call returns.
                this.BeginInvoke(new Action(() =>
                {
                    this.IOControlInit();
                    this.ReadParameter();
                }));
            }
        }

        private void IOControlInit()
        {
            // Mode 4 hides the X5, X6, X7 and Y3 rows.
            if (PublicInfo.ModeIndex == 4)
            {
                inputControl28.Visible = false;
                inputControl29.Visible = false;
                inputControl210.Visible = false;
                inputControl214.Visible = false;
            }
            else
            {
                inputControl28.Visible = true;
                inputControl29.Visible = true;
                inputControl210.Visible = true;
                inputControl214.Visible = true;
            }
            System.Drawing.Size size = groupBox1.Size;
            size.Width = size.Width + 1;
            groupBox1.Size = size;
        }

        public void ReadParameter()
        {
            // Without a mediator, nothing is read and all rows keep their current values.
            if (Mediator == null)
            {
                return;
            }
            //======去除回调方法，避免影响数据值设定
            foreach (object o in this.groupBox1.Controls)
            {
                WELNORA.Controls.InputControl2 ctrltem = o as WELNORA.Controls.InputControl2;
                if (ctrltem != null)
                {
                    ctrltem.Callback -= this.CallBackController;
                }
            }

            // A failed read leaves its control as it was and is reported once, after the loop.
            bool failed = false;
            foreach (object o in groupBox1.Controls)
            {
                WELNORA.Controls.InputControl2 ctrltem = o as WELNORA.Controls.InputControl2;
                if (ctrltem != null)
                {
                    ushort val = 0;
                    // A base-16 parse accepts the "0x" prefix, so "0x004B" becomes 75.
                    int addr = Convert.ToInt32(ctrltem.EnableAddr, 16);
                    if (Mediator.Read((ushort)addr, ref val) != 0)
                    {
                        // Skips this row's function read too, so that row keeps both its old
                        // Checked and its old FuncType.
                        failed = true;
                        continue;
                    }

                    // Worked example: val 0x0008 with EnableBit 3 gives (8 >> 3) & 1 = 1, so
                    // Checked becomes true.
                    int res = (val >> ctrltem.EnableBit) & 1;
                    ctrltem.Checked = Convert.ToBoolean(res);

                    addr = Convert.ToInt32(ctrltem.FuncAddr, 16);
                    if (Mediator.Read((ushort)addr, ref val) != 0)
                    {
                        failed = true;
                        continue;
                    }
                    // val is reused here, so it now holds the function register rather than the
                    // enable register.
                    ctrltem.FuncType = val;
                }
            }

            //=== 添加回调处理方法
            foreach (object o in groupBox1.Controls)
            {
                WELNORA.Controls.InputControl2 ctrltem = o as WELNORA.Controls.InputControl2;
                if (ctrltem != null)
                {
                    ctrltem.Callback += this.CallBackController;
                }
            }
            // One message covers any number of failed rows.
            if (failed)
            {
                MessageBox.Show("参数读取失败！");
            }
        }

        /// <summary>
        /// No work happens here; reading is triggered only from SetMediator.
        /// </summary>
        public void StartModule()
        {
        }

        public void CloseModule()
        {
        }

        /// <summary>
        /// The mediator is checked before the event arguments, so a missing connection shows a
        /// message even when the arguments are unusable.
        /// </summary>
        private void CallBackController(object sender, EventArgs e)
        {
            WELNORA.Models.InputEventArgs ie = e as WELNORA.Models.InputEventArgs;
            if (Mediator == null)
            {
                MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
                return;
            }

            if (ie == null)
            {
                throw new ArgumentNullException("EventArgs");
            }

            int addr = Convert.ToInt32(ie.Address, 16);
            // A "FUN" event writes Message, parsed as decimal, straight to the function address.
            if (ie.Type == "FUN")
            {
                int val = Convert.ToInt32(ie.Message);
                int res = Mediator.Write((ushort)addr, (ushort)val);
                if (res != 0)
                {
                    MessageBox.Show("参数配置失败！");
                    return;
                }
            }
            else if (ie.Type == "BIT")
            {
                // The register is read first so that the other 15 bits are kept when one bit
                // changes.
                ushort val = 0;
                int res = Mediator.Read((ushort)addr, ref val);
                if (res != 0)
                {
                    MessageBox.Show("参数配置失败！");
                    return;
                }

                int bit = Convert.ToInt32(ie.Bit);
                int v = Convert.ToInt32(ie.Message);

                // The mask has every bit of 16 set except the target; bit 2 gives 0xFFFB.
                int mask = 0;
                for (int i = 0; i < 16; i++)
                {
                    if (i != bit)
                        mask += (1 << i);
                }

                // Worked example: val 0x000F, bit 2, v 0 gives 0x000B; v 1 gives back 0x000F.
                val = (ushort)((val & mask) + (v << bit));
                res = Mediator.Write((ushort)addr, val);
                if (res != 0)
                {
                    MessageBox.Show("参数配置失败！");
                }
            }
        }

        /// <summary>
        /// Attached to inputControl214's Load event in the designer.
        /// </summary>
        private void inputControl214_Load(object sender, EventArgs e)
        {
        }
    }
}
