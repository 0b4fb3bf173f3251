/*
 * Builds the "$DKST" packet with a single flag byte, 1 when isOpenRN is true and 0 otherwise; no
 * user address is set.
 */
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Packet
{
    public class BdPacketDKST : BasePacket40
    {
        private bool isOpenRN;

        public BdPacketDKST(bool isOpenRN)
        {
            this.isOpenRN = isOpenRN;
        }

        public override byte[] GetBody()
        {
            byte flag = 0;
            if (isOpenRN)
            {
                flag = 1;
            }
            return new byte[] { flag };
        }

        public override string GetHeader()
        {
            return "$DKST";
        }
    }
}
