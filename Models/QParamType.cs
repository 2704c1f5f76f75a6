namespace WELNORA.Models
{
    /// <summary>
    /// DOUBLE and FLOAT are kept as separate codes even though both hold a floating point number.
    /// </summary>
    public enum QParamType
    {
        NULL = 0,       //空

        INT = 1,        //公共 - 整数

        STRING = 2,     //公共 - 字符串

        ENUM = 3,       //公共 - 枚举

        DOUBLE = 4,     //公共 - 浮点数

        CHAR = 5,       //公共 - 字符

        FLOAT = 6,      //公共 - 浮点数

        BOOL = 7,       //公共 - 是非

        BYTE = 8,       //公共 - 字节

        /// <summary>
        /// BIT is used only for port values given in binary.
        /// </summary>
        BIT = 9,        //端口 - 二进制
    }
}
