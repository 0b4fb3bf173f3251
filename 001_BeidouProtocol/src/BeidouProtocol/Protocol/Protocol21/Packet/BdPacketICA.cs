/*
 * Builds the "$CCICA" command from a direction type and a frame number.
 */
namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 入站信号指向性
    /// </summary>
    public class BdPacketICA : BasePacket21
    {
        /// <summary>
        /// 方向
        /// 
        /// 0-最强指向
        /// 1-以下我标记的帧。
        /// </summary>
        private int type;

        /// <summary>
        /// 帧编号
        /// 方向为 1 时，有效。
        /// </summary>
        private int frame;

        public BdPacketICA(int type, int frame)
        {
            this.type = type;
            this.frame = frame;
        }

        public override string GetBody()
        {
            // With type 0 the frame is forced to 0 and the field itself is overwritten, so (0, 5)
            // gives "0,0" now and on every later call.
            if (type == 0)
            {
                frame = 0;
            }
            return string.Format("{0},{1}", type, frame);
        }

        public override string GetHeader()
        {
            return "$CCICA";
        }
    }
}
