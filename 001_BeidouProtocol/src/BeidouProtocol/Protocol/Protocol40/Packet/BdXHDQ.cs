/*
 * Builds the "$XHDQ" system information read request for a user address; its body is empty.
 */
using System;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Packet
{
    /**
    * 系统信息读取
    */
    public class BdXHDQ : BasePacket40
    {
        public BdXHDQ(int addr)
        {
            SetUserAddr(addr);
        }

        public override byte[] GetBody()
        {
            return new Byte[0];
        }

        public override string GetHeader()
        {
            return "$XHDQ";
        }
    }
}
