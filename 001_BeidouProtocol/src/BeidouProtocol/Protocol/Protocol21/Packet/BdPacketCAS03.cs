/*
 * Builds the "$PCAS03" command. Its body always holds eight comma-separated output rates in the
 * order gga, gll, gsa, gsv, rmc, vtg, zda, grs.
 */
namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    public class BdPacketCAS03 : BasePacket21
    {
        private int gga;
        private int gll;
        private int gsa;
        private int gsv;
        private int rmc;
        private int vtg;
        private int zda;
        private int grs;

        public BdPacketCAS03(int gga, int gll, int gsa, int gsv, int rmc, int vtg, int zda, int grs)
        {
            this.gga = gga;
            this.gll = gll;
            this.gsa = gsa;
            this.gsv = gsv;
            this.rmc = rmc;
            this.vtg = vtg;
            this.zda = zda;
            this.grs = grs;
        }

        /// <summary>
        /// This form leaves vtg and grs at 0, so the body still has eight fields: (1,0,1,1,1,1)
        /// gives "1,0,1,1,1,0,1,0".
        /// </summary>
        public BdPacketCAS03(int gga, int gll, int gsa, int gsv, int rmc, int zda)
        {
            this.gga = gga;
            this.gll = gll;
            this.gsa = gsa;
            this.gsv = gsv;
            this.rmc = rmc;
            this.zda = zda;
        }


        /// <summary>
        /// The field order here, not the constructor's parameter order, decides the wire layout.
        /// </summary>
        public override string GetBody()
        {
            return string.Format("{0},{1},{2},{3},{4},{5},{6},{7}", gga, gll, gsa, gsv, rmc, vtg, zda, grs);
        }

        public override string GetHeader()
        {
            return "$PCAS03";
        }
    }
}
