/*
 * A $PCAS03 packet whose body is eight comma-separated integers. The constructor sets six of them;
 * VTG and GRS stay 0 unless assigned later, so all-ones arguments give "1,1,1,1,1,0,1,0".
 */
using BeidouProtocol.Protocol.Protocol0183;

namespace BeidouSDK.Protocol.Protocol0183.Packet
{
    public class GnPacketPCAS03 : BasePacket0183
    {
        public int GGA;
        public int GLL;
        public int GSA;
        public int GSV;
        public int RMC;
        public int VTG;
        public int ZDA;
        public int GRS;

        public GnPacketPCAS03(int gga, int gll, int gsa, int gsv, int rmc, int zda)
        {
            GGA = gga; GLL = gll; GSA = gsa; GSV = gsv; RMC = rmc; ZDA = zda;
        }

        public override string GetBody()
        {
            // The body places VTG between RMC and ZDA, an order that differs from the
            // constructor's parameters.
            return string.Format("{0},{1},{2},{3},{4},{5},{6},{7}",GGA,GLL,GSA,GSV,RMC,VTG,ZDA,GRS);
        }

        public override string GetHeader()
        {
            return "$PCAS03";
        }
    }
}
