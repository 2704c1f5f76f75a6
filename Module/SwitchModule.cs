/*
 * Turns switch clicks into register writes: each click reads the 16-bit register at the control's
 * hex Address through Mediator, replaces the Length-bit field at BitIndex with State, and writes
 * it back with other bits unchanged.
 */
using System;
using WELNORA.Controls;
using WELNORA.Common;
using WELNORA.Dialogs;
using WELNORA.BLL;

namespace WELNORA.Module
{
    public partial class SwitchModule : ModuleBase,IModule
    {
        public SwitchModule()
        {
            InitializeComponent();
            // All six controls share one handler, which takes every value it needs from the
            // sender.
            swtichControl1.Callback+=new EventHandler(swtichControl1_Click);
            swtichControl2.Callback+=new EventHandler(swtichControl1_Click);
            swtichControl3.Callback+=new EventHandler(swtichControl1_Click);
            swtichControl4.Callback+=new EventHandler(swtichControl1_Click);
            swtichControl5.Callback+=new EventHandler(swtichControl1_Click);
            swtichControl6.Callback+=new EventHandler(swtichControl1_Click);
        }
        public void StartModule()
        {
        }

        public void CloseModule()
        {
        }
       private void swtichControl1_Click(object sender, EventArgs e)
        {
            // Without a Mediator the user is warned and no register is read or written.
            if (Mediator==null)
            {
                System.Windows.Forms.MessageBox.Show(PublicInfo.GetLanguageText("DisconnectCOM"));
                return;
            }
            SwitchControl swtichControlSender = sender as SwitchControl;
            ushort valueBefore = 0;
            int address = Convert.ToInt32(swtichControlSender.Address, 16);
            Mediator.Read((ushort)address, ref valueBefore);

            int bits = 0;
            for (int i = 0; i < swtichControlSender.Length; i++)
            {
                bits += 1 << i;
            }
            // Builds the clearing mask, e.g. Length 2 and BitIndex 4 give 0b11 shifted to bits
            // 4–5, then inverted.
            bits = ~(bits << swtichControlSender.BitIndex);
            int bitValue = swtichControlSender.State ? 1 : 0;
            // State sets only the field's lowest bit: with Length 2 and State true, bit 4 becomes
            // 1 and bit 5 becomes 0.
            int valueAfter = ((valueBefore & bits)) + (bitValue << swtichControlSender.BitIndex);
            Mediator.Write((ushort)address, (ushort)valueAfter);
        }
    }
}
