/*
 * Builds the "$GLJC" power check packet, whose one-byte body is the frequency given to the
 * constructor.
 */
using BeidouProtocol.Utils;
using System;

namespace BeidouProtocol.Protocol.Protocol40.Packet
{
    /**
     * 功率检测
     */
    public class BdGLJC : BasePacket40
    {
        /**
         * 频度0~90度
         */
        private byte frequency;
        public BdGLJC(int addr, byte frequency)
        {
            SetUserAddr(addr);
            this.frequency = frequency;
        }

        public override byte[] GetBody()
        {
            // The byte is sent as given; the 0 to 90 range in the field's comment is not checked.
            return new Byte[] { this.frequency};
        }

        public override string GetHeader()
        {
            return "$GLJC";
        }
    }
}
