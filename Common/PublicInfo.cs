using System;
using System.Data;
using System.IO.Ports;
using System.Linq;
using Modbus.Device;

namespace WELNORA.Common
{
    /// <summary>
    /// 全局共享信息：串口、语言表、驱动器类型与型号
    /// </summary>
    public static class PublicInfo
    {
        //驱动器型号(DriverNo低字节)与类型(DriverNo高字节)
        public static int ModeIndex;
        public static int TypeIndex;

        //语言表与当前语种列名(textcn/texten)
        public static DataTable LanguageTable = new DataTable();
        public static string LanguageText = "textcn";

        //串口与Modbus主站
        public static SerialPort SerialPort;
        public static ModbusMaster SerialMaster;
        public static int BaudRate = ReadInt("BaudRate", 115200);
        public static string PortName = GlobalHelper.ReadSettings("PortName");
        public static byte SlaveId = 1;

        //数据位索引(3=8位)、停止位索引(0=1位)、校验位(0=无)
        public static int DataBit = 3;
        public static int StopBit = 0;
        public static int CheckBit = 0;

        //状态与数据轮询周期(ms)
        public static int StateInterval = 500;
        public static int DataInterval = 500;

        /// <summary>
        /// 按名称取当前语种文本，没有时返回空串
        /// </summary>
        public static string GetLanguageText(string name)
        {
            string filter = string.Format("name='{0}'", name);
            DataRow row = LanguageTable.Columns.Contains(LanguageText) ? LanguageTable.Select(filter).FirstOrDefault() : null;
            return row == null ? "" : row[LanguageText].ToString();
        }

        private static int ReadInt(string key, int value)
        {
            int.TryParse(GlobalHelper.ReadSettings(key), out value);
            return value;
        }
    }
}
