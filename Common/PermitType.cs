namespace WELNORA.Common
{
    /// <summary>
    /// 参数读写权限(RegisterParamTable的TypeRW列)
    /// </summary>
    public enum PermitType
    {
        ReadOnly,
        ReadWrite
    }
}
