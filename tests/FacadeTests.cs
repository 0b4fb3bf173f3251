using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using BeidouProtocol.Protocol;
using BeidouProtocol.Protocol.Protocol21.Packet;
using BeidouProtocol.Protocol.Protocol21.Parse;
using BeidouSDK.Protocol;
using BeidouSDK.Protocol.Protocol0183.Packet;
using BeidouSDK.Protocol.Protocol30.Packet;
using Xunit;

namespace Beidou.Tests
{
    /// <summary>Encoding what the program sends: the BdProtocol facade under each version, checked byte for byte
    /// against the frame layouts (Wire.Frame40 / Wire.Sentence).</summary>
    [Collection("BdProtocol.Version")]
    public class FacadeTests
    {
        const int From = 100001; // 0x0186A1
        const int To = 200002;   // 0x030D42

        // TXSQ body: flag (0x44 for mode 0, 0x46 otherwise), 3-byte destination, 2-byte content length in bits,
        // ack flag 0, content (mode 2 puts 0xA4 in front). 300 content bytes make both 2-byte length fields
        // (frame length and bit count) use their high byte.
        [Theory]
        [InlineData(0, 0x44, new byte[0])]
        [InlineData(2, 0x46, new byte[] { 0xA4 })]
        public void BD4_0_TxPacketBuildsTxsqFrame(byte mode, byte flag, byte[] prefix)
        {
            BdProtocol.Version = BdProtocolVersion.BD4_0;
            byte[] text = Enumerable.Repeat((byte)'A', 300).ToArray();
            byte[] content = prefix.Concat(text).ToArray();
            int bits = content.Length * 8;
            byte[] body = new byte[] { flag, 0x03, 0x0D, 0x42, (byte)(bits >> 8), (byte)bits, 0x00 }.Concat(content).ToArray();

            BasePacket packet = BdProtocol.TxPacket(From, To, mode, text);
            byte[] frame = packet.GetBytes();

            Assert.Equal(Wire.Frame40("$TXSQ", From, body), frame);
            // Building the same packet again, as for a resend, gives the same frame.
            packet.Packet();
            Assert.Equal(frame, packet.GetBytes());
        }

        // Mode 1 sends the content as hex, mode 2 as hex after "A4"; under 3.0 the mode picks encode mode+1.
        [Theory]
        [InlineData(BdProtocolVersion.BD2_1, 1, "$CCTXA,200002,1,1,12AB")]
        [InlineData(BdProtocolVersion.BD2_1, 2, "$CCTXA,200002,1,2,A412AB")]
        [InlineData(BdProtocolVersion.BD3, 1, "$CCTCQ,200002,2,1,2,12AB,0")]
        [InlineData(BdProtocolVersion.BD3, 2, "$CCTCQ,200002,2,1,3,A412AB,0")]
        public void TextVersionsTxPacketBuildsSentence(BdProtocolVersion version, byte mode, string expected)
        {
            BdProtocol.Version = version;

            byte[] sentence = BdProtocol.TxPacket(From, To, mode, new byte[] { 0x12, 0xAB }).GetBytes();

            Assert.Equal(Wire.Sentence(expected), Encoding.ASCII.GetString(sentence));
        }

        [Fact]
        public void Nmea0183PacketBuildsSentenceWithTwoDigitChecksum()
        {
            // The checksum of this body is 0x03, so it must be written with its leading zero.
            string expected = Wire.Sentence("$PCAS03,0,1,2,3,4,0,5,0");
            Assert.EndsWith("*03\r\n", expected);

            Assert.Equal(expected, Encoding.ASCII.GetString(new GnPacketPCAS03(0, 1, 2, 3, 4, 5).GetBytes()));
            // Each rate goes in the slot of its own sentence.
            Assert.Equal(Wire.Sentence("$BDRNX,1,2,3,4,5,6"), new GnPacketBDRNX(1, 2, 3, 4, 5, 6).GetStr());
        }

        // A machine whose culture writes a decimal comma still sends '.' inside the comma-separated fields.
        [Fact]
        public void FractionalHeightIsWrittenWithADecimalPointInAnyCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var epq = new BdPacketEPQ(To, BdLocReportMod.Normal, BdReportLf.Lf1_Bd3, BdReportRate.Rate1, BdReportFlag.Normal, 12.5,
                    BdRescueMode.Cancel, 60, 0, 0, "");
                Assert.Equal(Wire.Sentence("$CCEPQ,200002,4,2,1,2,12.5,2,60,0,0,"), epq.GetStr());
                var waa = (BdParseWAA)ProtocolParse.Parse(new BdPacketWAA(1, 123, 116.5, 39.05, 12.5).GetBytes());
                Assert.Equal("12.5", waa.Height);
                Assert.StartsWith("3902.9", waa.Latitude);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
