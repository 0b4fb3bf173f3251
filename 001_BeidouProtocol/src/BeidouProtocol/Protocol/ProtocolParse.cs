/*
 * Picks a parser for received bytes by testing their leading header against a fixed list, and
 * returns the first match built over the same array, or null. The tests run in groups:
 * BaseParse40's header check first, then BaseParse21's, then BaseParse30's, and last
 * BaseParse0183's for the $GN sentences. $BDFKI appears in two groups, and the global
 * BdProtocol.Version decides which parser it gets. The stream handlers call this with their whole
 * receive buffer and use GetParseLen on the result to learn how many bytes it consumed.
 */
using System;
using BeidouProtocol.Protocol.Protocol0183;
using BeidouProtocol.Protocol.Protocol0183.Parse;
using BeidouProtocol.Protocol.Protocol21;
using BeidouProtocol.Protocol.Protocol21.Parse;
using BeidouProtocol.Protocol.Protocol40;
using BeidouProtocol.Protocol.Protocol40.Parse;
using BeidouSDK.Protocol;
using BeidouSDK.Protocol.Protocol30;
using BeidouSDK.Protocol.Protocol30.Parse;

namespace BeidouProtocol.Protocol
{
    public class ProtocolParse
    {
        /// <summary>
        /// The array may hold several frames or only part of one. The parser receives the same
        /// array, and the caller's handling of GetParseLen decides whether that counts as a
        /// complete frame.
        /// </summary>
        public static BaseParse Parse(byte[] datas)
        {
            if (BaseParse40.IsHeader(datas,"$BBXX"))
            {
                return new BdBBXX(datas);
            }
            if (BaseParse40.IsHeader(datas, "$DWXX"))
            {
                return new BdDWXX(datas);
            }
            if (BaseParse40.IsHeader(datas, "$FKXX"))
            {
                return new BdFKXX(datas);
            }
            if (BaseParse40.IsHeader(datas, "$GLZK"))
            {
                return new BdGLZK(datas);
            }
            if (BaseParse40.IsHeader(datas, "$ICXX"))
            {
                return new BdICXX(datas);
            }
            if (BaseParse40.IsHeader(datas, "$SJXX"))
            {
                return new BdSJXX(datas);
            }
            if (BaseParse40.IsHeader(datas, "$TXHZ"))
            {
                return new BdTXHZ(datas);
            }
            if (BaseParse40.IsHeader(datas, "$TXXX"))
            {
                return new BdTXXX(datas);
            }
            if (BaseParse40.IsHeader(datas, "$XHXX"))
            {
                return new BdXHXX(datas);
            }
            if (BaseParse40.IsHeader(datas, "$ZJXX"))
            {
                return new BdZJXX(datas);
            }
            if (BaseParse40.IsHeader(datas, "$FDKJ"))
            {
                return new BdParseFDKJ(datas);
            }
            // $BDXSD and $BDXST begin with $BD but are still tested with the BaseParse40 check,
            // like the five-character headers above them.
            if (BaseParse40.IsHeader(datas, "$BDXSD"))
            {
                return new BdBDXSD(datas);
            }
            if (BaseParse40.IsHeader(datas, "$BDXST"))
            {
                return new BdBDXST(datas);
            }
            // The checks from here through $BDWAA use BaseParse21's header test.
            if (BaseParse21.IsHeader(datas, "$BDBSI"))
            {
                return new BdParseBSI(datas);
            }
            if (BaseParse21.IsHeader(datas, "$BDDWR"))
            {
                return new BdParseDWR(datas);
            }
            // $BDFKI is also handled in the 3.0 group below, so this branch is taken only when the
            // configured version is BD2_1. Under any other version it falls through to the later
            // test.
            if (BaseParse21.IsHeader(datas, "$BDFKI")&&BdProtocol.Version==BdProtocolVersion.BD2_1)
            {
                return new BdParseFKI(datas);
            }
            if (BaseParse21.IsHeader(datas, "$BDGXM"))
            {
                return new BdParseGXM(datas);
            }
            if (BaseParse21.IsHeader(datas, "$BDHZR"))
            {
                return new BdParseHZR(datas);
            }
            if (BaseParse21.IsHeader(datas, "$BDICI"))
            {
                return new BdParseICI(datas);
            }
            if (BaseParse21.IsHeader(datas, "$BDICZ"))
            {
                return new BdParseICZ(datas);
            }
            if (BaseParse21.IsHeader(datas, "$BDLZM"))
            {
                return new BdParseLZM(datas);
            }
            if (BaseParse21.IsHeader(datas, "$BDTXR"))
            {
                return new BdParseTXR(datas);
            }
            if (BaseParse21.IsHeader(datas, "$BDWAA"))
            {
                return new BdParseWAA(datas);
            }

            //报文格式 3.0
            if (BaseParse30.IsHeader(datas, "$BDEPI"))
            {
                return new BdParseEPI(datas);
            }
            // This is the second $BDFKI test, taken only under BD3. Under a version that is
            // neither BD2_1 nor BD3, a $BDFKI frame matches no branch and ends in the null return.
            if (BaseParse30.IsHeader(datas, "$BDFKI") && BdProtocol.Version == BdProtocolVersion.BD3)
            {
                return new BdParseFKI3(datas);
            }
            if (BaseParse30.IsHeader(datas, "$BDICP"))
            {
                return new BdParseICP(datas);
            }
            if (BaseParse30.IsHeader(datas, "$BDPWI"))
            {
                return new BdParsePWI(datas);
            }
            if (BaseParse30.IsHeader(datas, "$BDTCI"))
            {
                return new BdParseTCI(datas);
            }
            //报文格式0183
            if (BaseParse0183.IsHeader(datas, "$GNRMC"))
            {
                // The NMEA 0183 $GN sentences are tested last, so a frame reaches them only after
                // every BD header test has failed.
                return new GnRMC(datas);
            }
            if (BaseParse0183.IsHeader(datas, "$GNGGA"))
            {
                return new GnGGA(datas);
            }
            if (BaseParse0183.IsHeader(datas, "$GNGSA"))
            {
                return new GnGSA(datas);
            }
            if (BaseParse0183.IsHeader(datas, "$GNGSV"))
            {
                return new GnGSV(datas);
            }
            if (BaseParse0183.IsHeader(datas, "$GNGLL"))
            {
                return new GnGLL(datas);
            }
            if (BaseParse0183.IsHeader(datas, "$GNTXT"))
            {
                return new GnTXT(datas);
            }
            if (BaseParse0183.IsHeader(datas, "$GNVTG"))
            {
                return new GnVTG(datas);
            }
            if (BaseParse0183.IsHeader(datas, "$GNZDA"))
            {
                return new GnZDA(datas);
            }

            // A null result means no header matched. The handlers then drop bytes up to the next
            // '$' after the first one and retry, or clear the buffer if there is none.
            return null;
        }
    }
}
