/*
 * Decodes a received communication message: a flag byte, a 3-byte sender address, the send hour
 * and minute, a 2-byte length in bits, the content and a trailing checksum byte. The mode comes
 * from a flag bit. In code mode it also depends on a leading 0xA4 content byte, the prefix that
 * BdTXSQ adds in mode 2. ToString shows the content both as hex and as text.
 */
using System;
using BeidouProtocol.Protocol.Protocol40;
using BeidouProtocol.Protocol.Protocol40.Packet;
using BeidouProtocol.Utils;
using BeidouProtocol.Protocol.Protocol40.Parse.Bean;

namespace BeidouProtocol.Protocol.Protocol40.Parse
{
    /// <summary>
    /// 通信信息
    /// </summary>
    public class BdTXXX : BaseParse40
    {
        /// <summary>
        /// 类别
        /// </summary>
        public byte Type;
        /// <summary>
        /// 发送地址
        /// </summary>
        public int FromAddr;
        /// <summary>
        /// 编码方式
        /// </summary>
        public byte Mode;
        /// <summary>
        /// 时
        /// </summary>
        public byte Hh;
        /// <summary>
        /// 分
        /// </summary>
        public byte Mm;
        /// <summary>
        /// 内容
        /// </summary>
        public byte[] Content = new byte[0];
        /// <summary>
        /// 校验和
        /// </summary>
        public byte Crc;

        public String ModeStr
        {
            get
            {
                if (this.Mode == 0)
                {
                    return "0：汉字";
                }
                else if (this.Mode == 1)
                {
                    return "1：代码";
                }
                else if (this.Mode == 2)
                {
                    return "2：混编";
                }
                return "";
            }
        }

        public BdTXXX(byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(byte[] datas)
        {
            // Nine bytes is the size with empty content: 1 flag, 3 address, 2 time, 2 length and 1
            // checksum byte. A shorter body leaves all fields at their defaults.
            if (datas.Length < 9)
            {
                return;
            }
            var currentIndex = 0;
            this.Type = datas[currentIndex++];
            // Only bit 0x20 of the flag byte sets the mode. It selects code mode, and otherwise the
            // mode is Chinese characters.
            if ((this.Type & 0x20) == 0x20)
            {
                this.Mode = 1;
            }
            else
            {
                this.Mode = 0;
            }
            this.FromAddr = DataConvert.Bytes2Int(DataConvert.SubBytes(datas, currentIndex, 3));
            currentIndex += 3;
            this.Hh = datas[currentIndex++];
            this.Mm = datas[currentIndex++];
            int len = DataConvert.Bytes2Int(DataConvert.SubBytes(datas, currentIndex, 2));
            // The length is in bits and only whole bytes are kept: 40 bits give 5 bytes, and 44
            // bits also give 5, with the remaining bits dropped.
            len = len / 8;
            currentIndex += 2;
            // If SubBytes returns null, Content becomes an empty array, so later reads of its
            // length work.
            this.Content = DataConvert.SubBytes(datas, currentIndex, len) ?? new byte[0];
            currentIndex += len;

            // Mode 2 is chosen only from code mode, and only when the content is non-empty and its
            // first byte is 0xA4.
            if (this.Mode == 1 && this.Content.Length > 0 && this.Content[0] == 0xA4)
            {
                this.Mode = 2;
            }

            // The checksum is the byte right after the content; it is stored as read and not
            // compared here.
            this.Crc = datas[currentIndex];
        }

        /// <summary>
        /// 转为字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var descAddr = String.Format("发送地址：{0}", this.FromAddr);
            var descType = String.Format("类别：{0}", this.Type);
            var descMode = "编码：" + this.ModeStr;
            var descTime = String.Format("时间：{0}:{1}", this.Hh, this.Mm);
            byte[] conts;
            // In mode 2 the leading 0xA4 is left out of the text form, while the hex form still
            // shows the full content.
            if (this.Mode == 2)
            {
                conts = new byte[this.Content.Length - 1];
                Array.Copy(this.Content, 1, conts, 0, this.Content.Length - 1);
            }
            else
            {
                conts = new byte[this.Content.Length];
                Array.Copy(this.Content, conts, this.Content.Length);
            }
            var descCont = "内容：" + DataConvert.Bytes2Hex(this.Content) + "(" + DataConvert.Bytes2String(conts) + ")";
            var descCRC = "校验码：" + DataConvert.Byte2Hex(this.Crc);
            return "通信信息4.0：【" + descAddr + ", " + descType + ", " + descMode + ", " + descTime + ", " + descCont + ", " + descCRC + "】";
        }
    }
}
