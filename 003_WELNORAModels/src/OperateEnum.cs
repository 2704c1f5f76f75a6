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
        BACKUP = 0x10, Save = BACKUP, Export = BACKUP,
        IMPORT = 0x11, Open = IMPORT, Load = IMPORT, Import = IMPORT,
        ReadFunc = 0x12, Default = ReadFunc, FaultRead = ReadFunc, ReadBasic = ReadFunc,
        ReadInteg = 0x13, Read2 = ReadInteg, AlarmRead = ReadInteg,
        Read = 0x14,
        Write = 0x15,
        ReadEEPROMFlag = 0x16, Read_Flash = ReadEEPROMFlag, ReadEPPROM = ReadEEPROMFlag, ReadEEPROM = ReadEEPROMFlag,
        Write_Flash = SaveFlash, SaveEPPROM = SaveFlash, SaveEEPROM = SaveFlash,
        ClearFlashParam = 0x17, Clear = ClearFlashParam, Factory = ClearFlashParam, Restore = ClearFlashParam,
        UpdataFlashAndEEPROM = 0x18, ReadOther = UpdataFlashAndEEPROM,
    }
}
