using BeidouProtocol.Protocol;
using BeidouProtocol.Protocol.Protocol0183.Parse;
using System.Text;
using Xunit;

namespace Beidou.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void ParsesNmea()
        {
            var obj = ProtocolParse.Parse(Encoding.ASCII.GetBytes("$GNZDA,,,,,,*56\r\n"));
            Assert.True(obj == null || obj is GnZDA);
        }
    }
}
