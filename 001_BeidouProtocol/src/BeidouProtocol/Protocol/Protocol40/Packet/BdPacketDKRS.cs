/*
 * Builds the "$DKRS" packet with a fixed one-byte body of 1 and no user address set.
 */
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Packet
{
    public class BdPacketDKRS : BasePacket40
    {
        public BdPacketDKRS()
        {
        }

        public override byte[] GetBody()
        {
            return new byte[] { 1 };
        }

        public override string GetHeader()
        {
            return "$DKRS";
        }
    }
}
