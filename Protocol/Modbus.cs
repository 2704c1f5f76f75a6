/*
 * Drives a Modbus RTU slave over a serial port through the Modbus.Device master. Init only stores
 * the port name and baud rate. Open builds the SerialPort from them plus the data bits, stop bits
 * and parity held in PublicInfo, wraps it in an RTU master and publishes both in PublicInfo. The
 * port and master are static, so every Modbus instance shares the last connection opened, and
 * Close on any instance ends it for all. Each register call first checks that the port is open,
 * addresses slave PublicInfo.SlaveId, and turns any exception into -1; success returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Ports;
using Modbus.Device;
using System.Data;
using WELNORA.Common;

namespace WELNORA.Protocol
{
    public class Modbus : IProtocol
    {
        #region 变量

        /// <summary>
        /// Shared by all instances: created by Open, set to null by Close, and used by the private
        /// register helpers.
        /// </summary>
        private static ModbusMaster master = null;

        private static SerialPort serialPort;

        /// <summary>
        /// Set only by Init and read by Open; before Init they are null and 0, and Open then
        /// returns false.
        /// </summary>
        private string PortName;

        private int BaudRate;

        #endregion

        #region 构造函数

        public Modbus()
		{ }

        #endregion

        #region IProtocol 成员

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="obj">串口参数</param>
        /// <returns>成功 0 失败 -1</returns>
        public int Init(object obj)
        {
            // Any other type, or null, gives -1 and leaves the stored settings unchanged.
            // SerialArgs.SlaveId is not stored; requests use PublicInfo.SlaveId.
            SerialArgs serialpara = obj as SerialArgs;
            if (serialpara != null)
            {
                PortName = serialpara.PortName;
                BaudRate = serialpara.BaudRate;
            }
            else
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// 写单个值
        /// </summary>
        /// <param name="address">地址</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public int Write(ushort address, ushort value)
        {
            // Returns -1 at once when the port was never opened or has been closed, without
            // reaching the master.
            if (!Check())
            {
                return -1;
            }
            try
            {
                WriteSignleRegister(address, value);
            }
            catch (Exception e)
            {
                // Any failure from the master, such as the 500 ms timeout set in Open, is reported
                // as -1 and the exception is discarded.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 写多个值
        /// </summary>
        /// <param name="address">地址</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public int Write(ushort address, ushort[] value, ushort length)
        {
            if (!Check())
            {
                return -1;
            }
            // A null value array makes Take throw, which the catch also turns into -1; a length
            // larger than the array writes the whole array.
            try
            {
                // Only the first length values are written; a device error returns -1.
                WriteMultipleRegisters(address, value.Take(length).ToArray());
            }
            catch (Exception e)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// 读单个值
        /// </summary>
        /// <param name="address">地址</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public int Read(ushort address, ref ushort value)
        {
            if (!Check())
            {
                return -1;
            }
            try
            {
                // value is assigned only on success; after -1 the caller's variable keeps what it
                // held.
                value = ReadSignleRegister(address);
            }
            catch (Exception e)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 读多个值
        /// </summary>
        /// <param name="address">地址</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public int Read(ushort address, ref ushort[] value, ushort length)
        {
            if (!Check())
            {
                return -1;
            }
            try
            {
                // Requests above 100 registers are split into chunks; on failure value keeps its
                // old reference even if some chunks were already read.
                value = ReadMulityRegisters(address, length);
            }
            catch (Exception e)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Sends cmd as a one-way frame with function byte 0x7F and reads no reply, so 0 means only
        /// that the bytes were handed to the port.
        /// </summary>
        public int SendQCmdStr(string cmd)
        {
            if (!Check())
            {
                return -1;
            }
            try
            {
                // Spaces are removed before encoding, so "A B" and "AB" send the same payload.
                cmd = cmd.Replace(" ", "");
                byte[] cmdBytes = System.Text.Encoding.Default.GetBytes(cmd);
                MemoryStream stream = new MemoryStream();
                // Frame layout: slave id, 0x7F, payload length high byte then low byte, payload,
                // then the CRC. For a 2-byte payload the header is slave id, 0x7F, 0x00, 0x02, and
                // the buffer is 6 bytes before the CRC.
                byte[] bytes = new byte[cmdBytes.Length + 4];
                bytes[0] = PublicInfo.SlaveId;
                bytes[1] = 0x7F;
                bytes[2] = (byte)(cmdBytes.Length >> 8);
                bytes[3] = (byte)(cmdBytes.Length);
                cmdBytes.CopyTo(bytes, 4);
                // The CRC covers header and payload and is appended after them in the order
                // CRCHelper returns its bytes.
                byte[] crc = CRCHelper.CalculateCrc(bytes);
                stream.Write(bytes, 0, bytes.Length);
                stream.Write(crc, 0, crc.Length);

                var temp = stream.ToArray();
                // Both log lines share one timestamp: the command text after space removal, then
                // the full frame as hex. Logging happens before the port write, so a failed send
                // is still logged.
                string time = System.DateTime.Now.ToString("yyyyMMddHHmmssfff:");
                string buf = ByteHelper.BytesToHexString(temp);
                FileHelper.WriteLine(@"d:\Command.txt", time + cmd);
                FileHelper.WriteLine(@"d:\Command.txt", time + buf);
                // Writes straight to the shared SerialPort, bypassing the master; exceeding the
                // 500 ms write timeout ends in -1.
                serialPort.Write(temp, 0, temp.Length);
            }
            catch (Exception e)
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region 内部方法

        /// <summary>
        /// 读单个寄存器
        /// </summary>
        /// <param name="startAddress"></param>
        /// <returns></returns>
        private ushort ReadSignleRegister(ushort startAddress)
        {
            ushort[] re = master.ReadHoldingRegisters(PublicInfo.SlaveId, startAddress, 1);
            return re[0];
        }

        /// <summary>
        /// 读多个寄存器
        /// </summary>
        /// <param name="startAddress"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        private ushort[] ReadMulityRegisters(ushort startAddress, ushort number)
        {
            // Each request is capped at 100 registers. Example: number 250 reads 100 at
            // startAddress, 100 at startAddress+100, then 50 at startAddress+200 into
            // data[200..249].
            if (number <= 100)
            {
                return master.ReadHoldingRegisters(PublicInfo.SlaveId, startAddress, number);
            }
            ushort[] data = new ushort[number];
            int i = 0;
            // i outlives the loop so the remainder chunk lands right after the full chunks, at
            // index (number / 100) * 100.
            for (i = 0; i < number / 100; i++)
            {
                ushort[] re = master.ReadHoldingRegisters(PublicInfo.SlaveId, startAddress, 100); re.CopyTo(data, i * 100);
                startAddress += 100;
            }
            if ((number % 100) > 0)
            {
                ushort[] re = master.ReadHoldingRegisters(PublicInfo.SlaveId, startAddress, (ushort)(number % 100));
                re.CopyTo(data, i * 100);
            }

            return data;
        }

        /// <summary>
        /// 写多个寄存器
        /// </summary>
        /// <param name="registerAddress"></param>
        /// <param name="value"></param>
        private void WriteMultipleRegisters(ushort registerAddress, ushort[] value)
        {
            try
            {
                master.WriteMultipleRegisters(PublicInfo.SlaveId, registerAddress, value);
            }
            catch (Exception ex)
            {
                ex.ToString();
                // The bare rethrow keeps the original exception and stack, so Write's catch
                // returns -1.
                throw;
            }
        }
        /// <summary>
        /// 写单个寄存器
        /// </summary>
        /// <param name="registerAddress"></param>
        /// <param name="value"></param>
        private void WriteSignleRegister(ushort registerAddress, ushort value)
        {
            try
            {
                master.WriteSingleRegister(PublicInfo.SlaveId, registerAddress, value);
            }
            catch (Exception ex)
            {
                ex.ToString();
                throw;
            }
        }

        /// <summary>
        /// 检查串口通信状态
        /// </summary>
        /// <returns>当串口处于良好状态时,返回true;反之返回false;</returns>
        private bool Check()
        {
            // Unlike Serialbus.Check, this never reopens the port; a closed port stays closed
            // until Open is called.
            bool state = true;

            if (serialPort == null || !serialPort.IsOpen)
            {
                state = false;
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
                // Closing the previous shared port first releases the device, so a new SerialPort
                // on the same name can open.
                if (serialPort != null)
                {
                    serialPort.Close();
                }
                serialPort = new SerialPort();

                serialPort.PortName = PortName;
                serialPort.BaudRate = BaudRate;
                // PublicInfo holds indexes, not raw values: DataBit 3 gives 8 data bits, StopBit 0
                // gives StopBits.One and 1 gives StopBits.Two, and CheckBit is cast straight to
                // Parity, where 0 is None, 1 Odd and 2 Even.
                serialPort.DataBits = PublicInfo.DataBit+5;
                serialPort.StopBits = (StopBits)(PublicInfo.StopBit+1);
                serialPort.Parity = (Parity)PublicInfo.CheckBit;
                serialPort.Handshake = Handshake.None;
                // With these timeouts, a slave that stays silent fails a request within half a
                // second instead of blocking.
                serialPort.ReadTimeout = 500;
                serialPort.WriteTimeout = 500;

                if (!serialPort.IsOpen)
                {
                    serialPort.Open();
                }

                // The master is created only after the port opens, and PublicInfo receives both so
                // other code uses the same connection.
                master = ModbusSerialMaster.CreateRtu(serialPort);
                PublicInfo.SerialPort = serialPort;
                PublicInfo.SerialMaster = master;
                return true; 
            }
            catch (Exception ex)
            {
                // If a step above throws, serialPort may already point to a new unopened port, so
                // Check and State report false.
                Log4netHelper.WriteLog(this.GetType(), ex);
                return false;
            }
        }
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
                // Nulls the master and port after closing and clears PublicInfo.SerialPort, so
                // State and Check return false on every instance.
                master = null;

                PublicInfo.SerialPort = null;
                serialPort = null;
            }
            catch (Exception ex)
            {
                // The error is logged, then rethrown as a new Exception that keeps only the
                // message.
                Log4netHelper.WriteLog(this.GetType(), ex);
                throw new Exception(ex.Message);
            }
        }
        public bool State()
        {
            bool state = true;

            if (serialPort == null || !serialPort.IsOpen)
            {
                state = false;
            }

            return state;
        }
        #endregion
    }
}
