/*
 * Builds the "$CCWBA" position report request: target address, height mode letter, line height in
 * metres and frequency, in that order.
 */
namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 位置报告请求
    /// </summary>
    public class BdPacketWBA : BasePacket21
    {
        /// <summary>
        /// 请求的目的地址
        /// </summary>
        int toAddr;

        /// <summary>
        /// 高度类型标识
        /// 
        /// H－由地面控制中心处理高度；
        /// L－由终端用户处理高度
        /// </summary>
        string heightMode;

        /// <summary>
        /// 从水面到参考椭球面的距离 ，单位：1米
        /// </summary>
        int lineHeight;

        /// <summary>
        /// 发送频度
        /// </summary>
        int frequency;

        /// <summary>
        /// heightMode is written as given, so a value other than "H" or "L" passes through.
        /// </summary>
        public BdPacketWBA(int toAddr, string heightMode, int lineHeight, int frequency)
        {
            this.toAddr = toAddr;
            this.heightMode = heightMode;
            this.lineHeight = lineHeight;
            this.frequency = frequency;
        }
        /// <summary>
        /// The short form defaults to mode "L" and height 0: (1234, 60) gives "1234,L,0,60".
        /// </summary>
        public BdPacketWBA(int toAddr, int frequency)
        {
            this.toAddr = toAddr;
            this.heightMode = "L";
            this.lineHeight = 0;
            this.frequency = frequency;
        }

        public override string GetBody()
        {
            // No field is checked or padded.
            return string.Format("{0},{1},{2},{3}", toAddr, heightMode, lineHeight, frequency);
        }

        public override string GetHeader()
        {
            return "$CCWBA";
        }
    }
}
