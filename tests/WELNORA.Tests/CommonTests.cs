using WELNORA.Common;
using Xunit;

namespace WELNORA.Tests
{
    public class CommonTests
    {
        [Fact]
        public void CrcIsModbusLowByteFirst()
        {
            Assert.Equal(new byte[] { 0x84, 0x0A }, CRCHelper.CalculateCrc(new byte[] { 1, 3, 0, 0, 0, 1 }));
        }
    }
}
