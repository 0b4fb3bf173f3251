/*
 * A $BDRNX packet carrying six integers that the constructor sets and GetBody writes
 * comma-separated. Framing the header and body into bytes is left to BasePacket0183.
 */
using BeidouProtocol.Protocol.Protocol0183;

namespace BeidouSDK.Protocol.Protocol0183.Packet
{
    public class GnPacketBDRNX : BasePacket0183
    {
        public int GGA;
        public int GLL;
        public int GSA;
        public int GSV;
        public int RMC;
        public int ZDA;

        /// <summary>
        /// The fields are public and GetBody reads them when called, so changes made after
        /// construction show up in the output.
        /// </summary>
        public GnPacketBDRNX(int gga, int gll, int gsa, int gsv, int rmc, int zda)
        {
            GGA = gga;GLL = gll;GSA = gsa;GSV = gsv;RMC = rmc;ZDA = zda;
        }

        public override string GetBody()
        {
            // The body follows the constructor's parameter order: GGA, GLL, GSA, GSV, RMC, ZDA.
            return string.Format("{0},{1},{2},{3},{4},{5}", GGA,GLL,GSA,GSV,RMC,ZDA);
        }

        public override string GetHeader()
        {
            return "$BDRNX";
        }

    }
}
