/*
 * Builds the "$XTZJ" self-check request for a user address. Its body is the frequency alone,
 * written as two bytes by DataConvert.Int2Bytes.
 */
using BeidouProtocol.Utils;
using System;

namespace BeidouProtocol.Protocol.Protocol40.Packet
{
    /**
     * 系统自检
     */
    public class BdXTZJ : BasePacket40
    {
        /**
         * 频度设置
         */
        int frequency;

        public BdXTZJ(int addr, int frequency)
        {
            SetUserAddr(addr);
            this.frequency = frequency;
        }

        public override byte[] GetBody()
        {
            return DataConvert.Int2Bytes( frequency, 2 );
        }

        public override string GetHeader()
        {
            return "$XTZJ";
        }
    }
}
