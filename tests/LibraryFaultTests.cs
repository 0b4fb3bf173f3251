/*
 * Tests for faulty input: a sentence or 4.0 frame whose body throws must still report its whole
 * length through GetParseLen, and the UDP and TCP server handlers must keep delivering after a
 * no-fix sentence or a closed peer. Other tests build a packet, feed its bytes to
 * ProtocolParse.Parse and check that the packet and parse classes agree on field order, padding
 * and what callers can read. The handler tests take a free loopback port from HandlerTests,
 * collect RxNotify objects in a thread-safe collection, and dispose the handler in finally.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BeidouProtocol.Protocol;
using BeidouProtocol.Protocol.Protocol21.Packet;
using BeidouProtocol.Protocol.Protocol21.Parse;
using BeidouProtocol.Protocol.Protocol40.Parse;
using BeidouProtocol.Utils;
using BeidouSDK.Protocol.Protocol0183.Packet;
using Xunit;

namespace Beidou.Tests
{
    public class LibraryFaultTests
    {
        /// <summary>
        /// The good sentence placed after the one under test, so the buffer holds more than one
        /// sentence and the expected length shows where the first one ends.
        /// </summary>
        const string GoodRmc = "$GNRMC,023543.000,A,3954.6000,N,11630.0000,E,0.00,0.00,010124,,,A*7D\r\n";

        // A complete sentence whose body throws is still consumed.
        [Theory]
        [InlineData("$GNGGA,,,,,,0,00,25.5,,,,,,*64")]
        [InlineData("$GNRMC,,V,,,,,,,,,,N*4D")]
        [InlineData("$GNGLL,,,,,,V,N*7A")]
        [InlineData("$GNZDA,,,,,,*56")]
        [InlineData("$BDDWR,1,0,,,,,,,M*27")]
        [InlineData("$BDPWI,,0,1,1,0,0,0*64")]
        [InlineData("$GNTXT*51")]
        [InlineData("$BDDWR*47")]
        [InlineData("$BDPWI*48")]
        public void SentenceThatThrowsIsConsumed(string sentence)
        {
            var datas = Encoding.ASCII.GetBytes(sentence + "\r\n" + GoodRmc);
            // The +2 counts the CR LF that ends the sentence; for "$GNTXT*51" (9 characters) the
            // expected length is 11, not the whole buffer.
            Assert.Equal(sentence.Length + 2, ProtocolParse.Parse(datas).GetParseLen());
        }

        // A 4.0 frame whose body throws (a frame-0 ICXX cut short) is still consumed.
        [Fact]
        public void Frame40ThatThrowsIsConsumed()
        {
            // The body is the single byte 0, so the frame is 6 + 2 + 3 + 1 + 1 = 13 bytes, too
            // short for an ICXX body.
            var f = Wire.Frame40("$ICXX", 0, 0);
            Assert.Equal(f.Length, ProtocolParse.Parse(f).GetParseLen());
        }

        // A no-fix GGA between good RMCs no longer stalls UdpServerHandler.
        [Fact]
        public void UdpServerHandlerDeliversFramesAfterNoFixSentence()
        {
            int port = HandlerTests.FreeUdpPort();
            var got = new ConcurrentQueue<object>();
            var handler = new UdpServerHandler("127.0.0.1", port);
            // The handler raises RxNotify on its own reader thread, hence a ConcurrentQueue.
            handler.RxNotify += got.Enqueue;
            handler.Start();
            try
            {
                // One datagram with 7 sentences: an RMC, the no-fix GGA, then 5 more RMCs; a count
                // of 7 means the GGA and every RMC after it were delivered.
                var text = GoodRmc + "$GNGGA,,,,,,0,00,25.5,,,,,,*64\r\n" + string.Concat(Enumerable.Repeat(GoodRmc, 5));
                var datas = Encoding.ASCII.GetBytes(text);
                using (var sender = new UdpClient())
                {
                    sender.Send(datas, datas.Length, new IPEndPoint(IPAddress.Loopback, port));
                }
                // The result of SpinUntil is ignored; if 5 s pass first, the Assert below fails
                // with the count reached.
                SpinWait.SpinUntil(() => got.Count >= 7, 5000);
                Assert.Equal(7, got.Count);
            }
            finally
            {
                handler.Dispose();
            }
        }

        // 116°30′0″ and 39°54′36″ in a DWXX position.
        [Fact]
        public void DwxxPositionDividesMinutesAndSeconds()
        {
            // 116 + 30/60 + 0/3600 = 116.5 and 39 + 54/60 + 36/3600 = 39 + 0.9 + 0.01 = 39.91.
            var body = new byte[] { 0, 0, 0, 1, 10, 20, 30, 0, 116, 30, 0, 0, 39, 54, 36, 0, 0, 0, 0, 0 };
            var p = ((BdDWXX)ProtocolParse.Parse(Wire.Frame40("$DWXX", 0, body))).Position;
            Assert.Equal(116.5, p.Longitude, 4);
            Assert.Equal(39.91, p.Latitude, 4);
        }

        // Latitude comes first in WAA, as BdPacketWAA writes it.
        [Fact]
        public void WaaRoundTripKeepsLatitudeAndLongitude()
        {
            // This constructor takes longitude before latitude, so a parse that read the fields in
            // that order would swap them.
            var packet = new BdPacketWAA(1, 123, "123456.78", "11630.00", "E", "3954.60", "N", "50", "M");
            var waa = (BdParseWAA)ProtocolParse.Parse(packet.GetBytes());
            Assert.Equal("3954.60", waa.Latitude);
            Assert.Equal("N", waa.LatitudeDir);
            Assert.Equal("11630.00", waa.Longitude);
            Assert.Equal("E", waa.LongitudeDir);
        }

        // Minutes and time are zero-padded, so BdParseWAA can read the packet. West and south
        // degrees are written as their magnitude with W and S.
        [Theory]
        [InlineData(116.5, 39.05, "11630.0", "E", "3902.", "N")]
        [InlineData(-116.125, -39.5, "11607.5", "W", "3930.0", "S")]
        public void WaaFromDegreesIsPaddedAndParses(double longitude, double latitude, string lng, string lngDir, string lat, string latDir)
        {
            // -116.125 gives 0.125 × 60 = 7.5 minutes, written "11607.5" with W; -39.5 gives
            // "3930.0" with S. The fraction of 39.05 as a double, times 60, falls just under 3, so
            // only the prefix "3902." is checked.
            var waa = (BdParseWAA)ProtocolParse.Parse(new BdPacketWAA(1, 123, longitude, latitude, 50).GetBytes());
            Assert.StartsWith(lat, waa.Latitude);
            Assert.Equal(latDir, waa.LatitudeDir);
            Assert.Equal(lng, waa.Longitude);
            Assert.Equal(lngDir, waa.LongitudeDir);
            Assert.Matches(@"^\d{6}\.00$", waa.TimeStr);
        }

        // The 2.1 CAS03 packet matches the 0183 one, "$" and checksum included.
        [Fact]
        public void Cas03SentenceStartsWithDollar()
        {
            Assert.Equal(new GnPacketPCAS03(1, 0, 1, 1, 1, 0).GetStr(), new BdPacketCAS03(1, 0, 1, 1, 1, 0).GetStr());
        }

        // An empty code-mode message keeps its category byte in Type.
        [Fact]
        public void TxxxEmptyCodeMessageKeepsType()
        {
            // The first body byte 0x60 is the category kept in Type; with no content bytes,
            // ToString shows empty parentheses.
            var txxx = (BdTXXX)ProtocolParse.Parse(Wire.Frame40("$TXXX", 0, 0x60, 0, 0, 1, 10, 20, 0, 0, 0));
            Assert.Equal(0x60, txxx.Type);
            Assert.Equal(1, txxx.Mode);
            Assert.Contains("内容：()", txxx.ToString());
        }

        // Receipts are readable by callers.
        [Fact]
        public void TxhzReceiptsArePublic()
        {
            var txhz = (BdTXHZ)ProtocolParse.Parse(Wire.Frame40("$TXHZ", 0, 1, 10, 5, 10, 7));
            Assert.Equal(7, txhz.Receipts.Single().ReceiptMinute);
        }

        // After the first client closes, a second client is accepted and read.
        [Fact]
        public void TcpServerHandlerAcceptsNextClientAfterPeerCloses()
        {
            int port = HandlerTests.FreeTcpPort();
            // BlockingCollection lets TryTake wait up to 5 s for the message of each client.
            var got = new BlockingCollection<object>();
            var handler = new TcpServerHandler("127.0.0.1", port);
            handler.RxNotify += got.Add;
            handler.Start();
            try
            {
                var datas = Encoding.ASCII.GetBytes(GoodRmc);
                for (int i = 0; i < 2; i++)
                {
                    // Disposing the client closes the connection before the next connect, so the
                    // second round only passes if the handler accepts again.
                    using (var c = new TcpClient())
                    {
                        c.Connect(IPAddress.Loopback, port);
                        c.GetStream().Write(datas, 0, datas.Length);
                        Assert.True(got.TryTake(out _, 5000), "client " + (i + 1) + " was not read");
                    }
                }
            }
            finally
            {
                handler.Dispose();
            }
        }
    }
}
