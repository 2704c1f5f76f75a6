/*
 * Binds each named InputControl to a bit field inside one register word, whose hex address the
 * control holds as text. ReadRegister loads each word into the control's Bit. WriteRegister reads
 * each word again and changes only that control's field, so other bits in the same register keep
 * their device values. Both methods show a message and stop when no mediator is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELNORA.Common;
using WELNORA.Controls;

namespace WELNORA.Module
{
    /// <summary>
    /// 设置模块：每个输入控件对应一个寄存器（十六进制地址）中的一个位段
    /// </summary>
    public class SetupModule : ModuleBase
    {
        public Dictionary<string, InputControl> ControlDict = new Dictionary<string, InputControl>();

        /// <summary>
        /// 读寄存器，各控件显示自己的位段
        /// </summary>
        public void ReadRegister()
        {
            if (Mediator == null)
            {
                MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
                return;
            }
            foreach (InputControl control in ControlDict.Values)
            {
                ushort value = 0;
                // A nonzero result means the read failed, and the control keeps the value it
                // already shows.
                if (Mediator.Read(Convert.ToUInt16(control.Address, 16), ref value) == 0)
                {
                    Bit bit = control.Value;
                    bit.Real = value;
                    control.Value = bit;
                }
            }
        }

        /// <summary>
        /// 写寄存器：先读出整个字，只改该控件的位段
        /// </summary>
        public void WriteRegister()
        {
            if (Mediator == null)
            {
                MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
                return;
            }
            foreach (InputControl control in ControlDict.Values)
            {
                ushort address = Convert.ToUInt16(control.Address, 16);
                ushort value = 0;
                // When the read fails, no write is made, because the bits outside the field would
                // be unknown.
                if (Mediator.Read(address, ref value) != 0)
                {
                    continue;
                }
                Bit bit = control.Value;
                // 位段掩码：同一位段里全为 1 的值
                int mask = new Bit { Start = bit.Start, Length = bit.Length, Real = 0xFFFF }.Real;
                // For example, with a mask of 0x0070 and a device word of 0x1234, the bits outside
                // the field give 0x1204, and the field's bits come from bit.Real & 0x0070.
                Mediator.Write(address, (ushort)((value & ~mask) | (bit.Real & mask)));
            }
        }
    }
}
