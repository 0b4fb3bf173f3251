/*
 * Builds the "$FDKJ" packet with a fixed one-byte body of 1 and no user address set.
 */
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Packet
{
    public class BdPacketFDKJ : BasePacket40
    {
        public BdPacketFDKJ()
        {
        }

        public override byte[] GetBody()
        {
            return new byte[] { 1 };
        }

        public override string GetHeader()
        {
            return "$FDKJ";
        }
    }
}
