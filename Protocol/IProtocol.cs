/*
 * Contract shared by the bus classes: 16-bit register reads and writes, a raw command string, and
 * Init, Open, Close and State for the link.
 */
using System;

namespace WELNORA.Protocol
{
    #region 接口
    public interface IProtocol
    {
        int Write(ushort address, ushort value);
        
        int Read(ushort address, ref ushort value);

        int Read(ushort address, ref ushort[] value, ushort length);

        int Write(ushort address, ushort[] value, ushort length);

        int SendQCmdStr(string cmd);

        int Init(Object obj);

        bool Open();

        void Close();

        bool State();
    }
    #endregion
}
