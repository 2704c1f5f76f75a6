/*
 * Holds an IP and a port, both as strings, with no parsing or validation.
 */
namespace WELNORA.Protocol
{
    /// <summary>
    /// 网络参数
    /// </summary>
    public class NetworkArgs
    {
        public string IP { get; set; }

        public string Port { get; set; }
    }
}
