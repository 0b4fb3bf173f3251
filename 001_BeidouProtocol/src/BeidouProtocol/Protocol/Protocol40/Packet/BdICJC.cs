/*
 * Builds the "$ICJC" packet, whose one-byte body is the given frame number; the constructor sets
 * no user address.
 */
namespace BeidouProtocol.Protocol.Protocol40.Packet
{
    public class BdICJC : BasePacket40
    {
        private byte frame;

        public BdICJC(byte frame)
        {
            this.frame = frame;
        }


        public override byte[] GetBody()
        {
            return new byte[] { this.frame };
        }

        public override string GetHeader()
        {
            return "$ICJC";
        }
    }
}
