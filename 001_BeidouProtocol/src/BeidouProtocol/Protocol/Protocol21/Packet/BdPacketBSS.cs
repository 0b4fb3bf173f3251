/*
 * Builds the "$CCBSS" command, whose body is the receipt flag and the fixed delay as two
 * comma-separated decimals; for example (1, 0) gives "1,0". Header and body reach BasePacket21
 * through the two overrides.
 */
using BeidouProtocol.Protocol.Protocol21;

namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 北斗通信设置
    /// </summary>
    public class BdPacketBSS : BasePacket21
    {
        /// <summary>
        /// 回执标志
        /// </summary>
        int respBs;

        /// <summary>
        /// 固定时延时间
        /// </summary>
        int timeBs;
        public BdPacketBSS(int respBs, int timeBs)
        {
            this.respBs = respBs;
            this.timeBs = timeBs;
        }

        public override string GetBody()
        {
            return string.Format("{0},{1}", respBs, timeBs);
        }

        public override string GetHeader()
        {
            return "$CCBSS";
        }
    }
}
