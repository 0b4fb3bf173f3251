/*
 * Builds the "$BSSZ" beam setting packet for a user address. It holds one setting byte for each of
 * six channels and one for the response beam.
 */
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Packet
{
    /**
     * 波束设置
     */
    public class BdBSSZ : BasePacket40
    {
        /**
         * 通道1设置
         */
        byte channel1;
        /**
         * 通道2设置
         */
        byte channel2;
        /**
         * 通道3设置
         */
        byte channel3;
        /**
         * 通道4设置
         */
        byte channel4;
        /**
         * 通道5设置
         */
        byte channel5;
        /**
         * 通道6设置
         */
        byte channel6;
        /**
         * 响应波束设置
         */
        byte respChannel;

        public BdBSSZ(int addr, byte c1, byte c2, byte c3, byte c4, byte c5, byte c6, byte respC)
        {
            SetUserAddr(addr);
            channel1 = c1;
            channel2 = c2;
            channel3 = c3;
            channel4 = c4;
            channel5 = c5;
            channel6 = c6;
            respChannel = respC;
        }

        public override byte[] GetBody()
        {
            // The body is exactly seven bytes: channels 1 to 6 in order, with the response beam
            // last. Values are sent as given, with no range check.
            return new byte[] { this.channel1, this.channel2, this.channel3, this.channel4, this.channel5, this.channel6, this.respChannel};
        }

        public override string GetHeader()
        {
            return "$BSSZ";
        }
    }
}
