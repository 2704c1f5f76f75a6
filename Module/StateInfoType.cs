namespace WELNORA.Module
{
    /// <summary>
    /// 端子灯的型号布局：Dio4/Do2 为型号 4（无 X5-X7、Y3），Locked 为其他型号（全部端子）
    /// </summary>
    public enum StateInfoType
    {
        Dio4,
        Do2,
        DioLocked,
        DoLocked,
    }
}
