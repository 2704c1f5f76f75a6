namespace WELNORA.Models
{
    /// <summary>
    /// 串口操作类型：SerialModule 发送 Connect/Disconnect，窗体判断 OpenPort/ClosePort，同值
    /// </summary>
    public enum OperateType
    {
        Connect,
        Disconnect,
        OpenPort = Connect,
        ClosePort = Disconnect,
    }
}
