/*
 * Builds the "$BBDQ" request: it sets the given user address and sends an empty body.
 */
using BeidouProtocol.Utils;
using System;

namespace BeidouProtocol.Protocol.Protocol40.Packet
{
    /**
     * 标报定位申请
     */
    public class BdBBDQ : BasePacket40
    {
        public BdBBDQ(int addr)
        {
            SetUserAddr(addr);
        }

        public override byte[] GetBody()
        {
            return new byte[0];
        }

        public override string GetHeader()
        {
            return "$BBDQ";
        }
    }
}
