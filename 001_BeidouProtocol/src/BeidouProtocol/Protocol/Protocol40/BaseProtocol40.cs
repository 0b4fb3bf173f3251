/*
 * Holds a frame header in both text and byte form; each SetHeader overload sets one form and
 * derives the other through DataConvert, so the two stay in step.
 */
using System;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40
{
    public class BaseProtocol40
    {
        protected byte[] b_header;  //字符串头

        private String header;
        public String Header
        {
            get { return header; }
        }

        public void SetHeader(String header) {
            this.header = header;
            this.b_header = DataConvert.String2Bytes(this.Header);
        }

        public void SetHeader(byte[] header) {
            this.b_header = header;
            this.header = DataConvert.Bytes2String(this.b_header);
        }
    }
}
