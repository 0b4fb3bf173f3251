using System;
using System.Linq;
using BeidouProtocol.Protocol;
using BeidouProtocol.Protocol.Protocol0183.Parse;
using BeidouProtocol.Protocol.Protocol21.Parse;
using BeidouSDK.Protocol;
using BeidouSDK.Protocol.Protocol30.Parse;
using Xunit;

namespace Beidou.Tests
{
    /// <summary>Tests that read or write the static BdProtocol.Version run alone, one after another.</summary>
    [CollectionDefinition("BdProtocol.Version", DisableParallelization = true)]
    public class VersionCollection { }

    /// <summary>The rules the handlers' framing rests on: how much of a buffer one parse takes, and which parser a header picks.</summary>
    public class FramingTests
    {
        // Each family has its own length logic (binary length field, or CR LF for the text families).
        [Theory]
        [InlineData("4.0")]
        [InlineData("2.1")]
        [InlineData("3.0")]
        [InlineData("0183")]
        public void ParseTakesOneWholeFrameAndWaitsForAPartialOne(string family)
        {
            byte[] frame = Wire.Sample(family);

            // Two frames joined in one buffer: only the first is taken, the rest is left for the next parse.
            Assert.Equal(frame.Length, ProtocolParse.Parse(Wire.Cat(frame, frame)).GetParseLen());
            // A frame missing its last byte: -1, the handler keeps the bytes and waits for more.
            Assert.Equal(-1, ProtocolParse.Parse(frame.Take(frame.Length - 1).ToArray()).GetParseLen());
        }

        [Theory]
        [InlineData("$GPGGA,023045.000,3015.6000,N,12030.1200,E,1,08,1.2,50.5,M,7.1,M,,", typeof(GnGGA))] // talker id is not part of the match
        [InlineData("$BDXYZ,1,2", null)] // unknown header: null, so the handlers resync on the next '$'
        public void HeaderPicksTheParser(string sentence, Type expected)
        {
            Assert.Equal(expected, ProtocolParse.Parse(Wire.Bytes(Wire.Sentence(sentence)))?.GetType());
        }
    }

    /// <summary>$BDFKI is both a 2.1 and a 3.0 sentence; the selected protocol version decides.</summary>
    [Collection("BdProtocol.Version")]
    public class FkiVersionTests
    {
        [Theory]
        [InlineData(BdProtocolVersion.BD2_1, typeof(BdParseFKI))]
        [InlineData(BdProtocolVersion.BD3, typeof(BdParseFKI3))]
        [InlineData(BdProtocolVersion.BD4_0, null)]
        public void FkiIsDecodedByTheSelectedVersion(BdProtocolVersion version, Type expected)
        {
            byte[] fki = Wire.Bytes(Wire.Sentence("$BDFKI,023045,TCQ,Y,0,0"));
            BdProtocol.Version = version;

            BaseParse p = ProtocolParse.Parse(fki);

            Assert.Equal(expected, p?.GetType());
            if (p != null) Assert.Equal(fki.Length, p.GetParseLen());
        }
    }
}
