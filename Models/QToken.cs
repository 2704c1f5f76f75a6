/*
 * Per-token state (text, letter code and command), filled in by successive passes.
 */
namespace WELNORA.Models
{
    public class QToken
    {
        public string strCmd { get; set; }
        public string Code { get; set; }
        public QCommand Command { get; set; }
        public QToken()
        {
        }
    }
}
