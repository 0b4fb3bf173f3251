/*
 * Builds an outgoing text frame: header, a comma, body, '*', the checksum in upper-case hex and
 * CRLF, returned as a string or as bytes. Subclasses supply the header and body, and Packet stores
 * them. GetStr calls Packet only when a part is still missing, then computes the checksum again on
 * each call, so Check matches the last frame built.
 */
using System;
using System.Text;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol21
{
    /**
    * 2.1版本封包基类
    */
    public abstract class BasePacket21 : BaseProtocol21, BasePacket
    {
        /**
         * 数据段
         */
        private string body;
        /**
         * 校验码
         */
        private string check;
        /**
         * 数据尾
         */
        private const string footer = "\r\n";

        public abstract string GetHeader();

        public abstract string GetBody();

        public string Body
        {
            get
            {
                return body;
            }
        }

        public string Check
        {
            get
            {
                return check;
            }
        }

        /**
        * 组包，生成header和body
        */
        public void Packet()
        {
            this.SetHeader(GetHeader());
            body = GetBody();
        }

        /**
        * 获取封包
        */
        public byte[] GetBytes()
        {
            return DataConvert.String2Bytes(GetStr());
        }

        /**
        * 获取封包
        * 
        * @return
        */
        public String GetStr()
        {
            // The packet is built only once, since later calls reuse the stored parts. If GetBody
            // returns null, Body stays null, so Packet runs again on every call and the frame has
            // no comma.
            if (String.IsNullOrEmpty(Header) || Body == null)
            {
                Packet();
                if (String.IsNullOrEmpty(Header))
                {
                    throw new Exception("BeiDou Protocol2.1 Header is Empty");
                }
            }
            StringBuilder sbr = new StringBuilder();
            sbr.Append(Header);
            if (Body != null)
            {
                sbr.Append(",").Append(Body);
            }
            Byte[] b = DataConvert.String2Bytes(sbr.ToString());
            // The checksum is computed from these header-and-body bytes, with 1 passed as the
            // starting offset, before '*' and the footer are appended.
            byte chksum = DataConvert.GetChecksum(b, 1, b.Length);
            check = DataConvert.Byte2Hex(chksum);
            sbr.Append("*").Append(Check.ToUpper()).Append(footer);
            return sbr.ToString();
        }
    }
}
