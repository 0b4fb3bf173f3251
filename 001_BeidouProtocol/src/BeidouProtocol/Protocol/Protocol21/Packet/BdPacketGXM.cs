/*
 * Builds the "$CCGXM" command from a type and free text. A null info is written as empty, and any
 * comma inside it becomes an extra field.
 */
namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 广播信号
    /// </summary>
    public class BdPacketGXM : BasePacket21
    {
        private int type;
        private string info;

        public BdPacketGXM(int type, string info)
        {
            this.type = type;
            this.info = info;
        }

        public override string GetBody()
        {
            return string.Format("{0},{1}", type, info);
        }

        public override string GetHeader()
        {
            return "$CCGXM";
        }
    }
}
