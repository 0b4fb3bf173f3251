/*
 * Builds the "$CCJMS" encryption command. Its whole body is one letter with no commas: "E" when
 * isEncrypted is true and "N" otherwise.
 */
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
        bool isEncrypted;

        public BdPacketJMS(bool isEncrypted)
        {
            this.isEncrypted = isEncrypted;
        }

        public override string GetBody()
        {
            string encryptFlag = "N";
            if (isEncrypted)
            {
                encryptFlag = "E";
            }
            return encryptFlag;
        }

        public override string GetHeader()
        {
            return "$CCJMS";
        }
    }
}
