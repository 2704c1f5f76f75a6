/*
 * Declares an empty class with no members that does not derive from EventArgs.
 */
namespace WELNORA.Protocol
{
    public class ProtocolEventArgs
    {
    }
}
