namespace WELNORA.Models
{
    public enum OperateEnum
    {
        WriteRegister = 0x00,       //写寄存器
        ReadRegister = 0x01,        //读寄存器
        SaveParameter = 0x02,       //保存参数
        ReadParameter = 0x03,       //读取参数
        /// <summary>
        /// Save and read only cover flash sectors 4 to 6.
        /// </summary>
        SaveFlash = 0x04,           //保存Flash扇区4-6
        ReadFlash = 0x05,           //读取Flash扇区4-6
        UpdateFlash = 0x06,         //更新Flash
        ClearFlash = 0x07,          //清除Flash
        /// <summary>
        /// The last two select how register data is encoded, hex or decoded, rather than being
        /// operations.
        /// </summary>
        RegisterType1 = 0x08,       //Hex编码的数据-补充
        RegisterType2 = 0x09,       //Decode编码的数据

        // RegisterModule 发送的名称，各窗体使用的名称是同值的别名
        BACKUP = 0x10,              //导出参数
        Save = BACKUP,              //导出参数
        Export = BACKUP,            //导出参数
        IMPORT = 0x11,              //导入参数
        Open = IMPORT,              //导入参数
        Load = IMPORT,              //导入参数
        Import = IMPORT,            //导入参数
        ReadFunc = 0x12,            //连接后读基础参数
        Default = ReadFunc,         //连接后读基础参数
        FaultRead = ReadFunc,       //连接后读基础参数
        ReadBasic = ReadFunc,       //连接后读基础参数
        ReadInteg = 0x13,           //连接后读整定参数
        Read2 = ReadInteg,          //连接后读整定参数
        AlarmRead = ReadInteg,      //连接后读整定参数
        Read = 0x14,                //上传参数
        Write = 0x15,               //下载参数
        ReadEEPROMFlag = 0x16,      //读取掉电参数
        Read_Flash = ReadEEPROMFlag,//读取掉电参数
        ReadEPPROM = ReadEEPROMFlag,//读取掉电参数
        ReadEEPROM = ReadEEPROMFlag,//读取掉电参数
        Write_Flash = SaveFlash,    //保存掉电参数
        SaveEPPROM = SaveFlash,     //保存掉电参数
        SaveEEPROM = SaveFlash,     //保存掉电参数
        ClearFlashParam = 0x17,     //恢复出厂设置
        Clear = ClearFlashParam,    //恢复出厂设置
        Factory = ClearFlashParam,  //恢复出厂设置
        Restore = ClearFlashParam,  //恢复出厂设置
        UpdataFlashAndEEPROM = 0x18,//更新Flash与EEPROM
        ReadOther = UpdataFlashAndEEPROM,//更新Flash与EEPROM
    }
}
