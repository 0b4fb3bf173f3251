/*
 * Splits a received byte stream into one frame and hands its body to a subclass. PreParse reads
 * the header, length, address, body and checksum, and returns how many bytes the frame used; Parse
 * then passes the body to the subclass's ParseBody. Each concrete parser shown calls Parse from
 * its constructor, so each object holds one frame's fields. A caller removes GetParseLen bytes
 * from its buffer before parsing the next frame.
 */
using System;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40
{
    /// <summary>
    /// Parses an incoming frame laid out as header + length(2) + address(3) + body + checksum(1).
    /// Parse returns the bytes consumed, or -1 when the frame is incomplete or its framing is bad;
    /// a complete frame whose body throws is still consumed.
    /// </summary>
    public abstract class BaseParse40 : BaseProtocol40, BaseParse
    {
        public const int HeaderLen = 5;
        public const int LenByteNum = 2;
        public const int MinDataLen = 7;


        /// <summary>
        /// Stays -1 until PreParse returns; if PreParse throws, Parse swallows the exception and a
        /// fresh object keeps -1.
        /// </summary>
        private int parseLen = -1;

        //包长度
        private byte[] DataLen = new byte[LenByteNum];
        private int v_DataLen;

        //用户固定地址
        private byte[] UserAddr = new byte[3];
        private int v_UserAddr;

        //数据
        private byte[] b_Body;

        private byte check;

        public abstract void ParseBody(byte[] datas);

        public Int32 V_UserAddr
        {
            get { return v_UserAddr; }
            set { v_UserAddr = value; }
        }

        public byte[] B_Body
        {
            get { return b_Body; }
            set { b_Body = value; }
        }

        public Int32 V_DataLen
        {
            get { return v_DataLen; }
            set { v_DataLen = value; }
        }

        public byte Check
        {
            get { return check; }
            set { check = value; }
        }



        //包的源字节数据
        public byte[] Origin { get; set; }

        public int Parse(byte[] datas)
        {
            try
            {
                this.parseLen = this.PreParse(datas);    //首先解析下层包头数据
                if ((this.parseLen > -1) && (this.B_Body != null))
                {
                    //进行协议主体数据解析 处理数据体数据
                    this.ParseBody(this.B_Body);
                }
            }
            catch
            {
            }

            return parseLen;
        }

        public int PreParse(byte[] datas)
        {
            if (datas == null || BaseParse40.MinDataLen > datas.Length)
                return -1;

            int index = 0;

            //以$开头的最小数据7个字节进行处理
            int headerLen = BaseParse40.HeaderLen;

            // These two headers are one character longer than the five-byte default, so the header
            // slice grows to six bytes and every later offset shifts by one.
            if (IsHeader(datas, "$BDXSD") || IsHeader(datas, "$BDXST"))
            {
                headerLen++;
            }
            
            //进行头数据提取
            SetHeader(DataConvert.SubBytes(datas, index, headerLen));
            index += headerLen;

            //进行长度字节提取
            Array.Copy(datas, index, DataLen, 0, BaseParse40.LenByteNum);
            // The length field gives the full frame size, from header through checksum, not the
            // body size.
            this.V_DataLen = DataConvert.Bytes2Int(DataLen);
            index += BaseParse40.LenByteNum;

            //如果已处理的长度大于数据长度 则代表数据未提取完整 返回-1
            if (V_DataLen > datas.Length)
            {
                // A frame longer than the bytes received so far counts as incomplete; the caller
                // keeps the bytes and retries once more arrive.
                return -1;
            }

            //获取地址域数据
            Array.Copy(datas, index, UserAddr, 0, UserAddr.Length);
            this.V_UserAddr = DataConvert.Bytes2Int(UserAddr);
            index += UserAddr.Length;

            //获取主题数据
            int bodyLen = V_DataLen - headerLen - LenByteNum - UserAddr.Length - 1;  //总长度 - 头长度 - 长度字符所占字节数 -地址长度 -校验位长度

            // Example: a five-byte header with length 17 gives a body of 17-5-2-3-1 = 6 bytes,
            // with the checksum at offset 16.
            B_Body = DataConvert.SubBytes(datas, index, bodyLen);
            index += bodyLen;

            //获取校验域数据
            Check = datas[index];
            index ++;

            //获取提取完的头数据
            Origin = new byte[index];
            // Origin keeps a copy of just this frame's bytes; anything after index belongs to the
            // next frame.
            Array.Copy(datas, Origin, index);
            return index;
        }

        public static bool IsHeader(byte[] datas, string header)
        {
            // Compares the first header.Length bytes, converted to text, with the expected header;
            // arrays shorter than the header never match.
            if ((datas != null) && (datas.Length >= header.Length))
            {
                string frameHeader = DataConvert.Bytes2String(DataConvert.SubBytes(datas, 0, header.Length));
                if ((frameHeader != null) && (frameHeader == header))
                {
                    return true;    //是报文头
                }
            }

            return false;
        }

        public int GetParseLen()
        {
            return this.parseLen;
        }
    }
}
