/*
 * Parses a message frame. Its body holds, in order, a flag byte, a three-byte sender address, four
 * time bytes, a two-byte content length, the content and a final CRC byte. The constructor runs
 * the shared frame parsing, which passes the body to ParseBody. Bodies under 10 bytes leave every
 * field at its default.
 */
using System;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Parse
{
    public class BdBDXST : BaseParse40
    {
        private byte type;
        public byte Type
        {
            get { return type; }
            set { type = value; }
        }

        private byte mode;
        public byte Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        private bool isQuery;
        public bool IsQuery
        {
            get { return isQuery; }
            set { isQuery = value; }
        }

        private bool isEncrypt;
        public bool IsEncrypt
        {
            get { return isEncrypt; }
            set { isEncrypt = value; }
        }

        private int fromAddr;
        public int FromAddr
        {
            get { return fromAddr; }
            set { fromAddr = value; }
        }

        private String time;
        public String Time
        {
            get { return time; }
            set { time = value; }
        }

        private int contentLen;
        public int ContentLen
        {
            get { return contentLen; }
            set { contentLen = value; }
        }

        private byte[] content;
        public byte[] Content
        {
            get { return content; }
            set { content = value; }
        }

        private byte crc;
        public byte Crc
        {
            get { return crc; }
            set { crc = value; }
        }

        public BdBDXST(byte[] datas)
        {
            this.Parse(datas);
        }

        public override void ParseBody(byte[] datas)
        {
            if (datas.Length < 10) { return; }

            int index = 0;
            type = datas[index++];

            // Of the flag byte, only bits 0x20, 0x08 and 0x04 are read; Mode is 1 when 0x20 is set
            // and 0 otherwise.
            if ((type & 0x20) == 0x20)
            {
                this.Mode = 1;
            }
            else
            {
                this.Mode = 0;
            }

            if ((type & 0x08) == 0x08)
            {
                IsQuery = true;
            }
            else
            {
                IsQuery = false;
            }

            if ((type & 0x04) == 0x04)
            {
                IsEncrypt = true;
            }
            else
            {
                IsEncrypt = false;
            }

            FromAddr = DataConvert.Bytes2Int(DataConvert.SubBytes(datas, index, 3));
            index += 3;

            // The time bytes are kept as hex text through DataConvert.Bytes2Hex rather than
            // converted to a number.
            time = DataConvert.Bytes2Hex(DataConvert.SubBytes(datas, index, 4));
            index += 4;

            ContentLen = DataConvert.Bytes2Int(DataConvert.SubBytes(datas,index,2));
            index += 2;

            //应用数据的字节长度用2个字节表示 长度单位为字节(Byte).固定长度应用发送105字节， 查询发送20字节
            int contentByteCount = contentLen / 8;
            // The length field is treated as a count of bits and rounded up to whole bytes.
            // Example: 84 gives 84/8 = 10 with remainder 4, so 11 content bytes are taken; 840
            // gives exactly 105.
            if (contentLen % 8 != 0)
            {
                contentByteCount += 1;
            }
            Content = DataConvert.SubBytes(datas, index, contentByteCount);
            index += contentByteCount;

            // Throws if the content fills the body with no CRC byte left.
            Crc = datas[index];
        }
    }
}
