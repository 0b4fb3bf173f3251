/*
 * Builds the "$PCAS02" command, with one output interval as its decimal body; for example 1000
 * gives "1000". The header and body are supplied through the GetHeader and GetBody overrides.
 */
using BeidouProtocol.Protocol.Protocol21;

namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 设置信息输出频度
    /// </summary>
    public class BdPacketCAS02 : BasePacket21
    {
        /// <summary>
        /// 输出频度
        /// </summary>
        int interval;
        public BdPacketCAS02(int interval)
        {
            this.interval = interval;
        }

        public override string GetBody()
        {
            return string.Format("{0}", interval);
        }

        public override string GetHeader()
        {
            return "$PCAS02";
        }
    }
}
