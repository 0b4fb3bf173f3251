/*
 * Builds the "$TXSQ" communication request. The body is a mode flag, the 3-byte target address,
 * the content length in bits as two bytes, a zero request flag and then the content.
 */
using System;
using System.Linq;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Packet
{
    /**
     * 通信申请
     */
    public class BdTXSQ : BasePacket40
    {
        /**
         * 编码方式
         */
        private byte mode;
        /**
         * 目的地址
         */
        private int toAddr;
        /**
         * 内容
         */
        private Byte[] content;

        public BdTXSQ(int addr, byte mode, int toAddr, byte[] content)
        {
            SetUserAddr(addr);
            this.mode = mode;
            this.toAddr = toAddr;
            this.content = content;
        }

        public override byte[] GetBody()
        {
            // A null content is replaced by an empty array, which gives a length of 0.
            if (content == null)
            {
                content = new byte[0];
            }
            byte flag = 0x46;
            // Mode 0 sends flag 0x44; any other mode, 1 and 2 included, sends 0x46.
            if (mode == 0)
            {
                flag = 0x44;
            }
            byte[] data = content;
            if (2 == mode)
            {
                // Mode 2 puts 0xA4 in front of the content. The stored field is left as it is, so
                // every call to GetBody gives the same body.
                data = DataConvert.Append(new byte[] { 0xA4 }, content);
            }
            // The length is given in bits and includes the 0xA4 prefix: 5 content bytes in mode 2
            // make 6 data bytes, so 48 is written.
            int len = data.Length * 8;
            byte reqFlag = 0;
            Byte[] body = new Byte[0];
            body = DataConvert.Append(body, new byte[] { flag });
            body = DataConvert.Append(body, DataConvert.Int2Bytes(this.toAddr, 3));
            body = DataConvert.Append(body, DataConvert.Int2Bytes(len, 2));
            body = DataConvert.Append(body, new byte[] { reqFlag });
            body = DataConvert.Append(body, data);
            return body;
        }

        public override string GetHeader()
        {
            return "$TXSQ";
        }
    }
}
