using System.Linq;

namespace WELNORA.Common
{
    public class ByteHelper
    {
        public static string BytesToHexString(byte[] bytes)
        {
            return string.Join(" ", bytes.Select(b => b.ToString("X2")));
        }
    }
}
