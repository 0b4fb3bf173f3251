/*
 * Builds the "$SJSC" frequency setting packet for a user address. Its body is only the frequency,
 * written as two bytes by DataConvert.Int2Bytes.
 */
using BeidouProtocol.Utils;
using System;

namespace BeidouProtocol.Protocol.Protocol40.Packet
{
    /**
     * 设备更新频度设置
     */
    public class BdSJSC : BasePacket40
    {
        /**
         * 频度设置
         */
        int frequency;

        public BdSJSC(int addr, int frequency)
        {
            SetUserAddr(addr);
            this.frequency = frequency;
        }

        public override byte[] GetBody()
        {
            return DataConvert.Int2Bytes(frequency, 2);
        }

        public override string GetHeader()
        {
            return "$SJSC";
        }
    }
}
