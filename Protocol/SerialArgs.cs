/*
 * Carries the serial settings passed to Modbus.Init, which reads PortName and BaudRate from it.
 */
namespace WELNORA.Protocol
{
    /// <summary>
    /// 串口参数
    /// </summary>
    public class SerialArgs
    {
        /// <summary>
        /// 串口号
        /// </summary>
        public string PortName { get; set; }

        /// <summary>
        /// 波特率
        /// </summary>
        public int BaudRate { get; set; }
        
        /// <summary>
        /// 驱动编号
        /// </summary>
        public int SlaveId{ get; set; }

        /// <summary>
        /// Leaves PortName null and both numbers 0, for use with object initializers.
        /// </summary>
        public SerialArgs()
        {}

        public SerialArgs(string portName, int baudRate, int slaveId)
        {
            PortName = portName;
            BaudRate = baudRate;
            SlaveId = slaveId;
        }
    }
}
