using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BeidouProtocol.Protocol;
using BeidouProtocol.Protocol.Protocol0183.Parse;
using BeidouProtocol.Protocol.Protocol21.Parse;
using BeidouProtocol.Protocol.Protocol40.Parse;
using BeidouProtocol.Utils;
using BeidouSDK.Protocol.Protocol30.Parse;
using Xunit;

namespace Beidou.Tests
{
    /// <summary>Frames built from the layouts the Base packet/parse classes document, and one sample per family.</summary>
    internal static class Wire
    {
        /// <summary>4.0 (BasePacket40): header, 2-byte big-endian total length (checksum included),
        /// 3-byte address, body, then the XOR of every byte before it.</summary>
        public static byte[] Frame40(string header, int addr, params byte[] body)
        {
            var f = new List<byte>(Encoding.ASCII.GetBytes(header));
            int len = header.Length + 2 + 3 + body.Length + 1;
            f.AddRange(new[] { (byte)(len >> 8), (byte)len, (byte)(addr >> 16), (byte)(addr >> 8), (byte)addr });
            f.AddRange(body);
            byte x = 0;
            foreach (byte b in f) x ^= b;
            f.Add(x);
            return f.ToArray();
        }

        /// <summary>2.1 / 3.0 / 0183 (BasePacket21/30/0183): "$header,body*CS\r\n", CS the XOR of the
        /// characters between '$' and '*' as two upper-case hex digits.</summary>
        public static string Sentence(string headerAndBody)
        {
            byte x = 0;
            foreach (char c in headerAndBody.Substring(1)) x ^= (byte)c;
            return headerAndBody + "*" + x.ToString("X2") + "\r\n";
        }

        public static byte[] Bytes(string s) => Encoding.ASCII.GetBytes(s);

        public static byte[] Cat(params byte[][] parts) => parts.SelectMany(p => p).ToArray();

        // Card info, frame 0: broadcast 0x010203, user class 2, frequency 60, level 3, encrypted, 5 users.
        public static readonly byte[] Icxx = Frame40("$ICXX", 100001,
            0x00, 0x01, 0x02, 0x03, 0x02, 0x00, 0x3C, 0x03, 0x01, 0x00, 0x05);
        public static readonly byte[] Ici = Bytes(Sentence("$BDICI,0100001,12345678,0000000,2,60,3,E,5"));
        public static readonly byte[] Tci = Bytes(Sentence("$BDTCI,0100001,0200002,2,123045,2,0,48656C6C6F"));
        public static readonly byte[] Gga = Bytes(Sentence("$GNGGA,023045.000,3015.6000,S,12030.1200,E,1,08,1.2,50.5,M,7.1,M,,"));

        public static byte[] Sample(string family) =>
            family == "4.0" ? Icxx : family == "2.1" ? Ici : family == "3.0" ? Tci : Gga;
    }

    /// <summary>Decoding what a terminal sends: one test per protocol family, through ProtocolParse.Parse.</summary>
    public class ParseTests
    {
        [Fact]
        public void Decodes40BinaryFrame()
        {
            var p = Assert.IsType<BdICXX>(ProtocolParse.Parse(Wire.Icxx));

            Assert.Equal(Wire.Icxx.Length, p.GetParseLen());
            Assert.Equal(100001, p.V_UserAddr);
            Assert.Equal(0, p.Frame);
            Assert.Equal(0x010203, p.Broadcast);
            Assert.Equal(2, p.UserCharacter);
            Assert.Equal(60, p.Frequency);
            Assert.Equal(3, p.Level);
            Assert.True(p.EncryptFlag);
            Assert.Equal(5, p.UserNum);
        }

        [Fact]
        public void Decodes21Sentence()
        {
            var p = Assert.IsType<BdParseICI>(ProtocolParse.Parse(Wire.Ici));

            Assert.Equal(Wire.Ici.Length, p.GetParseLen());
            Assert.Equal(100001, p.UserAddr);
            Assert.Equal("12345678", p.SerialNo);
            Assert.Equal(2, p.UserCharacter);
            Assert.Equal(60, p.Frequency);
            Assert.Equal(3, p.Level);
            Assert.True(p.IsEncrypt);
            Assert.Equal(5, p.UserNum);
        }

        [Fact]
        public void Decodes30Sentence()
        {
            var p = Assert.IsType<BdParseTCI>(ProtocolParse.Parse(Wire.Tci));

            Assert.Equal(Wire.Tci.Length, p.GetParseLen());
            Assert.Equal(100001, p.FromAddr);
            Assert.Equal(200002, p.ToAddr);
            Assert.Equal(2, p.Station);
            Assert.Equal(new TimeSpan(12, 30, 45), p.Time.TimeOfDay);
            Assert.Equal(2, p.Encode);
            Assert.Equal("Hello", p.Content); // encode 2: hex text turned back into bytes
        }

        [Fact]
        public void Decodes0183Sentence()
        {
            var p = Assert.IsType<GnGGA>(ProtocolParse.Parse(Wire.Gga));

            Assert.Equal(Wire.Gga.Length, p.GetParseLen());
            Assert.Equal(new TimeSpan(10, 30, 45), p.Time.TimeOfDay); // UTC 02:30:45 shown as UTC+8
            Assert.Equal(-30.26, p.Latitude, 6);    // 30°15.6' S
            Assert.Equal(120.502, p.Longitude, 6);  // 120°30.12' E
            Assert.Equal(1, p.Status);
            Assert.Equal(8, p.SatelliteNum);
            Assert.Equal(1.2, p.Hdop, 6);
            Assert.Equal(50.5, p.Height, 6);
        }

        // Receivers write hhmmss.ss, and before a fix leave the time and date empty; the fields after them
        // are still read.
        [Fact]
        public void Decodes0183TimesWithTwoFractionDigitsAndNoFixSentences()
        {
            T Parse<T>(string body) => Assert.IsType<T>(ProtocolParse.Parse(Wire.Bytes(Wire.Sentence(body))));
            var halfPast10 = new TimeSpan(0, 10, 30, 45, 500); // UTC 02:30:45.50 shown as UTC+8

            Assert.Equal(halfPast10, Parse<GnGGA>("$GNGGA,023045.50,3015.6000,S,12030.1200,E,1,08,1.2,50.5,M,7.1,M,,").Time.TimeOfDay);
            Assert.Equal(25.5, Parse<GnGGA>("$GNGGA,,,,,,0,00,25.5,,,,,,").Hdop, 6);
            Assert.Equal(new DateTime(2026, 12, 14) + halfPast10, Parse<GnRMC>("$GNRMC,023045.50,A,3015.6000,N,12030.1200,E,1.50,90.0,141226,,,A").Time);
            Assert.Equal("N", Parse<GnRMC>("$GNRMC,,V,,,,,,,,,,N").Mode);
            var gll = Parse<GnGLL>("$GNGLL,3015.6000,N,12030.1200,E,023045.50,A,A");
            Assert.Equal(halfPast10, gll.Time.TimeOfDay);
            Assert.Equal("A", gll.Status);
            Assert.Equal(new DateTime(2026, 12, 14) + halfPast10, Parse<GnZDA>("$GNZDA,023045.50,14,12,2026,00,00").Time);
        }

        // A received message whose encoding is none of 0, 1 and 2 has no content, and shows as such.
        [Fact]
        public void Decodes21MessageWithAnUnknownEncoding()
        {
            var p = Assert.IsType<BdParseTXR>(ProtocolParse.Parse(Wire.Bytes(Wire.Sentence("$BDTXR,1,0654321,3,,abc"))));

            Assert.Contains("内容：()", p.ToString());
        }

        [Fact]
        public void EmptyHexGivesEmptyText()
        {
            Assert.Equal("", DataConvert.Hex2ASCII(""));
        }
    }
}
