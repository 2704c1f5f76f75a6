// Stand-in for the NModbus4 library (not served by NuGet here): a small Modbus RTU master with
// only the members the program calls. Frames carry a CRC; replies are checked, a timeout or an
// exception reply throws.
using System;
using System.IO;
using System.IO.Ports;
using WELNORA.Common;

namespace Modbus.Device
{
    public class ModbusMaster
    {
        private readonly SerialPort port;

        internal ModbusMaster(SerialPort port)
        {
            this.port = port;
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            // numberOfPoints is not range-checked here, unlike NModbus4, which throws
            // ArgumentException outside 1 to 125.
            byte[] reply = Request(slaveAddress, 0x03, new[] { Hi(startAddress), Lo(startAddress), Hi(numberOfPoints), Lo(numberOfPoints) }, 3 + numberOfPoints * 2);
            var data = new ushort[numberOfPoints];
            for (int i = 0; i < numberOfPoints; i++)
            {
                data[i] = (ushort)(reply[3 + i * 2] << 8 | reply[4 + i * 2]);
            }
            return data;
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            Request(slaveAddress, 0x06, new[] { Hi(registerAddress), Lo(registerAddress), Hi(value), Lo(value) }, 6);
        }

        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
        {
            var pdu = new byte[5 + data.Length * 2];
            pdu[0] = Hi(startAddress);
            pdu[1] = Lo(startAddress);
            pdu[2] = Hi((ushort)data.Length);
            pdu[3] = Lo((ushort)data.Length);
            pdu[4] = (byte)(data.Length * 2);
            for (int i = 0; i < data.Length; i++)
            {
                pdu[5 + i * 2] = Hi(data[i]);
                pdu[6 + i * 2] = Lo(data[i]);
            }
            Request(slaveAddress, 0x10, pdu, 6);
        }

        /// <summary>
        /// Sends slave, function, pdu and CRC; returns the reply of replyLength bytes before its CRC.
        /// </summary>
        private byte[] Request(byte slave, byte function, byte[] pdu, int replyLength)
        {
            // Each request is sent once here, whereas NModbus4's transport retries a failed
            // request by default.
            lock (port)
            {
                var frame = new byte[pdu.Length + 2];
                frame[0] = slave;
                frame[1] = function;
                pdu.CopyTo(frame, 2);
                byte[] crc = CRCHelper.CalculateCrc(frame);
                port.DiscardInBuffer();
                port.Write(frame, 0, frame.Length);
                port.Write(crc, 0, 2);

                byte[] head = ReadBytes(2);
                if (head[0] != slave)
                {
                    throw new IOException("Modbus reply from wrong slave " + head[0]);
                }
                bool error = head[1] == (function | 0x80);
                if (!error && head[1] != function)
                {
                    throw new IOException("Modbus reply with wrong function " + head[1]);
                }
                byte[] rest = ReadBytes(error ? 3 : replyLength);
                var reply = new byte[2 + rest.Length - 2];
                head.CopyTo(reply, 0);
                Array.Copy(rest, 0, reply, 2, rest.Length - 2);
                byte[] check = CRCHelper.CalculateCrc(reply);
                if (check[0] != rest[rest.Length - 2] || check[1] != rest[rest.Length - 1])
                {
                    throw new IOException("Modbus reply CRC error");
                }
                if (error)
                {
                    // An exception reply throws IOException here, while NModbus4 throws
                    // SlaveException.
                    throw new IOException("Modbus exception code " + reply[2]);
                }
                return reply;
            }
        }

        private byte[] ReadBytes(int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                read += port.Read(buffer, read, count - read);
            }
            return buffer;
        }

        private static byte Hi(ushort value) { return (byte)(value >> 8); }

        private static byte Lo(ushort value) { return (byte)value; }
    }

    public class ModbusSerialMaster : ModbusMaster
    {
        private ModbusSerialMaster(SerialPort port) : base(port)
        {
        }

        public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
        {
            return new ModbusSerialMaster(serialPort);
        }
    }
}
