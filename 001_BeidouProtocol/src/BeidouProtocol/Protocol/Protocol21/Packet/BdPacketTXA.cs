/*
 * Builds the "$CCTXA" message command: address, service type, encoding mode, and the message bytes
 * rendered according to that mode.
 */
using System;

namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 用户信息传输
    /// </summary>
    public class BdPacketTXA : BasePacket21
    {
        /// <summary>
        /// 收信方地址
        /// </summary>
        int toAddr;

        /// <summary>
        /// 服务类型
        /// </summary>
        int type;

        /// <summary>
        /// 编码方式
        /// </summary>
        int mode;

        /// <summary>
        /// 电文内容
        /// </summary>
        byte[] datas;

        /// <summary>
        /// The array is stored by reference, not copied.
        /// </summary>
        public BdPacketTXA(int toAddr, int type, int mode, byte[] datas)
        {
            this.toAddr = toAddr;
            this.type = type;
            this.mode = mode;
            this.datas = datas;
        }

        public override string GetBody()
        {
            String content = "";
            // Mode 0 turns the bytes back into text, and mode 1 writes them as hex. Mode 2 writes
            // hex after a literal "A4" prefix. Any other mode leaves the content field empty but
            // still writes the mode number.
            if (mode == 0)
            {
                content = BeidouProtocol.Utils.DataConvert.Bytes2String(datas);
            }
            else if (1 == mode)
            {
                content = BeidouProtocol.Utils.DataConvert.Bytes2Hex(datas);
            }
            else if (2 == mode)
            {
                content = "A4" + BeidouProtocol.Utils.DataConvert.Bytes2Hex(datas);
            }

            return string.Format("{0},{1},{2},{3}", toAddr, type, mode, content);
        }

        public override string GetHeader()
        {
            return "$CCTXA";
        }
    }
}
