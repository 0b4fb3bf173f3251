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
            // The body is always the single byte 1.
            byte[] body = new byte[] { 1 };
            return body;
        }

        public override string GetHeader()
        {
            return "$DKRS";
        }
    }
}
