/*
 * USBbus fills the IProtocol contract with no transfer behavior: Init returns -1 for any argument
 * and each other member throws NotImplementedException.
 */
using System;

namespace WELNORA.Protocol
{
    public class USBbus : IProtocol
    {
        #region IProtocol 成员

        public void Close()
        {
            throw new NotImplementedException();
        }

        public bool State()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The -1 matches the failure code from Modbus.Init, so a caller that checks Init rejects
        /// this bus before calling Open, which would throw.
        /// </summary>
        public int Init(object obj)
        {
            return -1;
        }

        public bool Open()
        {
            throw new NotImplementedException();
        }

        public int Write(ushort address, ushort value)
        {
            throw new NotImplementedException();
        }

        public int Read(ushort address, ref ushort result)
        {
            throw new NotImplementedException();
        }

        public int Read(ushort address, ref ushort[] value, ushort length)
        {
            throw new NotImplementedException();
        }

        public int SendQCmdStr(string cmd)
        {
            throw new NotImplementedException();
        }

        public int Write(ushort address, ushort[] value, ushort length)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
