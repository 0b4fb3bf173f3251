/*
 * Builds the "$PCAS04" constellation command. The byte systemId is written as a plain decimal, so
 * 3 (GPS+BD per the field's notes) gives the body "3".
 */
using BeidouProtocol.Protocol.Protocol21;

namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 星座配置
    /// </summary>
    public class BdPacketCAS04 : BasePacket21
    {
        /// <summary>
        /// 星座系统编号
        /// 
        /// 1：GPS
        /// 2：BD
        /// 3：GPS+BD
        /// </summary>
        byte systemId;
        public BdPacketCAS04(byte systemId)
        {
            this.systemId = systemId;
        }

        public override string GetBody()
        {
            return string.Format("{0}", systemId);
        }

        public override string GetHeader()
        {
            return "$PCAS04";
        }
    }
}
