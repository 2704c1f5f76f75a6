namespace WELNORA.Models
{
    /// <summary>
    /// Decides how many operands follow a command, or whether it takes a register or a jump target.
    /// </summary>
    public enum QOperType
    {
        NULL_OPER = 0x00,    //无参数
        ONE_PARAM = 0x01,    //1个参数
        TWO_PARAM = 0x02,    //2个参数
        REGISTER  = 0x03,    //寄存器
        JMP_CALL  = 0x04,    //跳转符 CALL
        JMP_GOTO  = 0x05,    //跳转符 GOTO
    }
}
