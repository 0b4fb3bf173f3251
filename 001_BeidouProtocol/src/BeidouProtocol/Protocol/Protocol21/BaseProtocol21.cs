/*
 * Holds a frame header both as text and as bytes; SetHeader updates the two together.
 */
using System;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol21
{
    public class BaseProtocol21
    {

        protected Byte[] b_header;
        /**
         * 数据头
         */
        private string header;

        public string Header
        {
            get
            {
                return header;
            }
        }

        /**
        * 设置协议头
        */
        public void SetHeader(string header)
        {
            this.header = header;
            b_header = DataConvert.String2Bytes(Header);
        }
    }
}
