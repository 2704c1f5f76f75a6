using System;
using System.Collections.Generic;
using WELNORA.Common;
using WELNORA.Models;
using WELNORA.Protocol;

namespace WELNORA.BLL
{
    /// <summary>
    /// 唯一的中介：经 Modbus 协议读写驱动器，忙时拒绝普通读写，并把未过滤地址的读写打印给 CallBack
    /// </summary>
    public class Mediator : AbstractMediator
    {
        private static readonly Mediator instance = new Mediator();

        private readonly IProtocol protocol = new Protocol.Modbus();

        private WorkType workType = WorkType.None;

        private Dictionary<ushort, string> filter = new Dictionary<ushort, string>();

        /// <summary>
        /// 读写打印
        /// </summary>
        public EventHandler CallBack;

        /// <summary>
        /// 连接状态(true 已连接)
        /// </summary>
        public Action<bool> ObserverStateHandler;

        /// <summary>
        /// 工作状态(true 空闲)
        /// </summary>
        public Action<bool> ObserverWorkTypeHandler;

        private Mediator()
        {
        }

        public static Mediator CreateInstance()
        {
            return instance;
        }

        public void SetFilter(Dictionary<ushort, string> filter)
        {
            this.filter = filter;
        }

        public bool Open()
        {
            protocol.Init(new SerialArgs(PublicInfo.PortName, PublicInfo.BaudRate, PublicInfo.SlaveId));
            bool state = protocol.Open();
            if (ObserverStateHandler != null)
            {
                ObserverStateHandler(state);
            }
            return state;
        }

        public void Close()
        {
            protocol.Close();
            if (ObserverStateHandler != null)
            {
                ObserverStateHandler(false);
            }
        }

        /// <summary>
        /// 发送Q指令(0x7F帧)，忙时也发送
        /// </summary>
        public int SendQCmdStr(string cmd)
        {
            return protocol.SendQCmdStr(cmd);
        }

        public override void SetWorkType(WorkType workType)
        {
            this.workType = workType;
            if (ObserverWorkTypeHandler != null)
            {
                ObserverWorkTypeHandler(!IsBusy());
            }
        }

        public override int Read(ushort address, ref ushort value)
        {
            if (IsBusy())
            {
                return -1;
            }
            int result = protocol.Read(address, ref value);
            Print("读", address, result, value);
            return result;
        }

        public override int Read(ushort address, ref ushort[] value, ushort length)
        {
            if (IsBusy())
            {
                return -1;
            }
            int result = protocol.Read(address, ref value, length);
            Print("读", address, result, value);
            return result;
        }

        public override int Write(ushort address, ushort value)
        {
            if (IsBusy())
            {
                return -1;
            }
            return WriteInBusy(address, value);
        }

        public override int WriteInBusy(ushort address, ushort value)
        {
            int result = protocol.Write(address, value);
            Print("写", address, result, value);
            return result;
        }

        private bool IsBusy()
        {
            return workType >= WorkType.Busy;
        }

        //打印一行：操作 地址 = 值 (失败时注明)
        private void Print(string operate, ushort address, int result, params ushort[] values)
        {
            if (CallBack == null || filter.ContainsKey(address))
            {
                return;
            }
            string line = operate + " 0x" + address.ToString("X4") + " = " + string.Join(" ", values) + (result == 0 ? "" : " 失败");
            CallBack(this, new MessageArgs(line));
        }
    }
}
