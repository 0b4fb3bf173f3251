namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 加密管理
    /// </summary>
    public class BdPacketJMS : BasePacket21
    {

        /// <summary>
        /// 加密状态
        /// </summary>
        bool isJM;

        public BdPacketJMS(bool isJM)
        {
            this.isJM = isJM;
        }

        /// <summary>
        /// The body is a single letter, "E" when encrypting and otherwise "N".
        /// </summary>
        public override string GetBody()
        {
            string S2 = "N";
            if (isJM)
            {
                S2 = "E";
            }
            return S2;
        }

        public override string GetHeader()
        {
            return "$CCJMS";
        }
    }
}
