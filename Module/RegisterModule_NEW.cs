/*
 * Writes edited register fields from the grid to the device, combining the fields that share an
 * address into one 16-bit word per address. The first pass builds, for each hex address, a word
 * that starts from a cell's Tag value and has each changed field's bits replaced. The second pass
 * sends each word through Mediator.Write and reports the result. Any exception stops the rest of
 * the work and shows a message box.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace WELNORA.Module
{
    public class RegisterModule_NEW:RegisterModule
    {
        public override void WriteRegisterFunc()
        {
            try
            {
                Dictionary<string, int> _addressDict = new Dictionary<string, int>(); // 地址字典<地址,值>
                for (int i = 0; i < dgvRegister.Rows.Count; i++)
                {
                    Thread.Sleep(10);
                    // Hidden rows have no Tag and are skipped, as in the base class.
                    if (dgvRegister.Rows[i].Cells[AddressIndex].Value != null && dgvRegister.Rows[i].Cells[VisibleIndex].Value.ToString().ToUpper() != "FALSE")
                    {
                        string setValue = dgvRegister.Rows[i].Cells[SetValueIndex].Value.ToString();
                        string oldValue = dgvRegister.Rows[i].Cells[SetValueIndex].Tag.ToString();
                        // Changed means different from the field value as last read.
                        if (setValue != dgvRegister.Rows[i].Cells[CurValueIndex].Value.ToString())
                        {
                            string writeAddress = dgvRegister.Rows[i].Cells[AddressIndex].Value.ToString();
                            string titleName = dgvRegister.Rows[i].Cells[NameIndex].Value.ToString();
                            int startPos =Convert.ToInt32(dgvRegister.Rows[i].Cells[StartIndex].Value.ToString());
                            int valueLength =Convert.ToInt32(dgvRegister.Rows[i].Cells[LengthIndex].Value.ToString());
                            // Builds a run of valueLength one-bits, shifts it to startPos and
                            // inverts it, so the & clears only this field; for example, length 3
                            // at start 4 gives 0x7, then 0x70, then a mask with just those bits
                            // zero.
                            int mask = 0;
                            for (int j = 0; j < valueLength; j++)
                            {
                                mask += 1 << j;
                            }
                            mask = ~(mask << startPos); // 取反
                            // A later field at an address already seen builds on the merged word,
                            // so several fields in one register go out as one write, and only the
                            // first field uses its Tag as the base; for example, base 0xFF with a
                            // field at start 4, length 3, set to 2 gives 0x8F + 0x20 = 0xAF.
                            if (_addressDict.ContainsKey(writeAddress))
                            {
                                _addressDict[writeAddress] = (_addressDict[writeAddress] & mask) + (Convert.ToInt32(setValue) << startPos);
                            }
                            else
                            {
                                _addressDict.Add(writeAddress, (Convert.ToInt32(oldValue) & mask) + (Convert.ToInt32(setValue) << startPos));
                            }
                            DisplayCellColor(i);
                        }
                    }
                }
                foreach (KeyValuePair<string, int> _keyValuePair in _addressDict)
                {
                    // Keys are parsed as hex, and the ushort casts keep only the low 16 bits of
                    // the address and the value.
                    ushort address = (ushort)Convert.ToInt32(_keyValuePair.Key, 16);
                    ushort i_value = (ushort)_keyValuePair.Value;
                    int stateCode = Mediator.Write(address, i_value);

                    string msg = "Write Address: " + _keyValuePair.Key + " Value：" + i_value;
                    // Only a state code of 0 counts as success, and each address gets its own
                    // message.
                    if (stateCode == 0)
                    {
                        msg += GetLanguageText("StateSuccess");
                    }
                    else
                    {
                        msg += GetLanguageText("StateFailure");
                    }
                    CallbackMessage(msg);
                }
            }
            catch
            {
                MessageBox.Show("下载数据异常，请重新下载！");
            }
        }
    }
}
