using BeidouProtocol.Protocol.Protocol21;

namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// Command with a header only.
    /// </summary>
    public class BdPacketCAS00 : BasePacket21
    {
        public BdPacketCAS00() { }

        /// <summary>
        /// A null body makes BasePacket21 write the header with no comma before the checksum.
        /// </summary>
        public override string GetBody()
        {
            return null;
        }

        public override string GetHeader()
        {
            return "$PCAS00";
        }
    }
}
