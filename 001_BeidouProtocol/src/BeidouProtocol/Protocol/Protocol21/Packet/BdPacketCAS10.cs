/*
 * Builds the "$PCAS10" start-mode command with the mode as its only body field; for example 2
 * gives "2". The value is written unchecked, so any int passes through.
 */
namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 启动模式设置
    /// </summary>
    public class BdPacketCAS10 : BasePacket21
    {
        /// <summary>
        /// 启动模式
        /// 
        /// 0：冷启动
        /// 1：温启动
        /// 2：热启动
        /// </summary>
        int mode;
        public BdPacketCAS10(int mode)
        {
            this.mode = mode;
        }

        public override string GetBody()
        {
            return string.Format("{0}", mode);
        }

        public override string GetHeader()
        {
            return "$PCAS10";
        }
    }
}
