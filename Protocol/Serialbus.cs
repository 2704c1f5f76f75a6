/*
 * Talks to one serial port owned by each instance, with port name, baud rate and slave id fixed by
 * the constructor; Init does not change them and returns -1. Open replaces any existing port with
 * a new 8N1 port using 5000 ms timeouts. Close closes the port but keeps the object, so State then
 * reports false and a later Open builds a fresh one. Read only drains pending input, and the other
 * transfer members throw NotImplementedException.
 */
using System;
using System.IO.Ports;

namespace WELNORA.Protocol
{
    /// <summary>
    /// Raw serial bus with 8N1 fixed. Each instance has its own port and settings.
    /// </summary>
    public class Serialbus : IProtocol
    {
        #region 变量

        private SerialPort serialPort;

        private int SlaveId;

        private string PortName;

        private int BaudRate;

        #endregion

        #region 构造函数

        public Serialbus(string portName, int baudRate, int slaveId)
        {
            PortName = portName;
            BaudRate = baudRate;
            SlaveId = slaveId;
        }

        #endregion

        #region IProtocol 成员

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Init(object  obj)
        {
            // Settings come only from the constructor, so this returns -1 for any obj, including a
            // SerialArgs.
            return -1;
        }

        /// <summary>
        /// 检查串口通信状态
        /// </summary>
        /// <returns>当串口处于良好状态时,返回true;反之返回false;</returns>
        private bool Check()
        {
            // Unlike State, a missing or closed port triggers Open, so true here can mean a fresh
            // reconnect and false means that attempt failed.
            bool state = true;

            if (serialPort == null || !serialPort.IsOpen)
            {
                state = Open();
            }

            return state;
        }

        /// <summary>
        /// 打开串口连接
        /// </summary>
        /// <returns>成功 true</returns>
        public bool Open()
        {
            try
            {
                // Closing the old port before replacing it releases the port name for the new
                // SerialPort.
                if (serialPort != null)
                {
                    serialPort.Close();
                }
                serialPort = new SerialPort();
                serialPort.PortName = PortName;
                serialPort.BaudRate = BaudRate;
                serialPort.DataBits = 8;
                serialPort.StopBits = StopBits.One;
                serialPort.Parity = Parity.None;
                serialPort.Handshake = Handshake.None;
                serialPort.ReadTimeout = 5000;
                serialPort.WriteTimeout = 5000;
                serialPort.Open();

                return true; 
            }
            catch (Exception)
            {
                // Any failure, such as a busy or unknown port name, returns false; serialPort then
                // holds the new, unopened port.
                return false;
            }
        }
        #region 串口事件
        /// <summary>
        /// 串口数据监听代理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int number = serialPort.BytesToRead;
        }
        #endregion
        /// <summary>
        /// 关闭SerialPort 串口通信
        /// </summary>
        public void Close()
        {
            try
            {
                if (serialPort != null)
                {
                    serialPort.Close();
                }
            }
            catch (Exception ex)
            {
                // Rethrown with only the message kept; serialPort stays assigned, so a later Open
                // can replace it.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 判断协议状态
        /// </summary>
        /// <returns></returns>
        public bool State()
        {
            bool state = true;

            if (serialPort == null || !serialPort.IsOpen)
            {
                state = false;
            }

            return state;
        }

        public int Write(ushort address, ushort value)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reads and discards every pending byte, one per pass, with a 10 ms pause before
        /// BytesToRead is checked again so bytes still arriving are drained too. It returns 0
        /// without using address or setting result. Open must have succeeded first, since the port
        /// is used with no null check.
        /// </summary>
        public int Read(ushort address, ref ushort result)
        {
            while (serialPort.BytesToRead>0)
            {
                byte[] buff = new byte[1];
                int offset = 0; int count = 1;
                serialPort.Read(buff, offset, count);
                System.Threading.Thread.Sleep(10);
            }
            return 0;
        }

        public int Read(ushort address, ref ushort[] value, ushort length)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IProtocol 成员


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
