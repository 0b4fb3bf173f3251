/*
 * Builds outgoing text frames. Subclasses supply the header and body, and Packet caches them.
 * GetStr or GetBytes then assembles the header, an optional comma and body, "*", the checksum in
 * upper-case hex and CR LF.
 */
using BeidouProtocol.Utils;
using System;
using System.Text;

namespace BeidouProtocol.Protocol.Protocol0183
{
    public abstract class BasePacket0183:Base0183 ,BasePacket
    {
        /// <summary>
        /// 包尾
        /// </summary>
        const string footer = "\r\n";

        /// <summary>
        /// 包头
        /// </summary>
        /// <returns></returns>
        public abstract string GetHeader();

        /// <summary>
        /// 包体
        /// </summary>
        /// <returns></returns>
        public abstract string GetBody();

        /// <summary>
        /// 包体
        /// </summary>
        public string Body { private set; get; }

        /// <summary>
        /// 校验
        /// </summary>
        public string Check { private set; get; }
        /// <summary>
        /// 打包
        /// </summary>
        public void Packet()
        {
            SetHeader(GetHeader());
            Body = GetBody();
        }

        public byte[] GetBytes()
        {
            return DataConvert.String2Bytes(GetStr());
        }

        /// <summary>
        /// Packet runs only when Header is empty or Body is null. Field changes made after the
        /// first call need an explicit Packet() to reach the output, and a subclass whose GetBody
        /// returns null gets Packet rerun on every call.
        /// </summary>
        public string GetStr()
        {
            if (string.IsNullOrEmpty(Header) || Body == null)
            {
                Packet();
                if (string.IsNullOrEmpty(Header))
                {
                    throw new Exception("Protocol0183 Header is Empty");
                }
            }

            StringBuilder s = new StringBuilder();
            s.Append(Header);
            if (Body != null)
            {
                s.Append(",").Append(Body);
            }
            byte[] datas = DataConvert.String2Bytes(s.ToString());
            // The checksum is asked for from offset 1, so the header's first character is left out
            // of it.
            byte checkCode = DataConvert.GetChecksum(datas, 1, datas.Length);
            Check = DataConvert.Byte2Hex(checkCode);
            s.Append("*").Append(Check.ToUpper()).Append(footer);

            return s.ToString();
        }
    }
}
