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
            // The body is always the single byte 1.
            byte[] body = new byte[] { 1 };
            return body;
        }

        public override string GetHeader()
        {
            return "$FDKJ";
        }
    }
}
