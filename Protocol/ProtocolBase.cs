/*
 * Abstract IProtocol base whose members all throw NotImplementedException and are not virtual, so
 * a derived class cannot override them and must re-implement IProtocol or hide them with new to
 * supply behavior.
 */
using System;

namespace WELNORA.Protocol
{
    #region 类
    public abstract class ProtocolBase : IProtocol
    {
        #region IProtocol 成员
        /// <summary>
        /// 回调
        /// </summary>
        public EventHandler Callback;

        public int Write(ushort address, ushort value)
        {
            throw new NotImplementedException();
        }

        public int Read(ushort address, ref ushort value)
        {
            throw new NotImplementedException();
        }

        public int Read(ushort address, ref ushort[] value, ushort length)
        {
            throw new NotImplementedException();
        }

        public int Init(object obj)
        {
            throw new NotImplementedException();
        }

        public bool Open()
        {
            throw new NotImplementedException();
        }

        public void Close()
        {
            throw new NotImplementedException();
        }

        public bool State()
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
    #endregion
}
