namespace WELNORA.Models
{
    /// <summary>
    /// Tells which kind of reply a request expects.
    /// </summary>
    public enum ResultType
    {
        STATE = 0,      //读状态位

        READ = 1,       //读寄存器

        WRITE = 2,      //往寄存器存值
    }
}
