/*
 * Holds a packet header both as text and as bytes; SetHeader is the one place that keeps the two
 * forms in step.
 */
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol0183
{
    public class Base0183
    {
        /// <summary>
        /// Assigning Header directly leaves this byte form stale.
        /// </summary>
        protected byte[] b_header;
        /// <summary>
        /// 包头
        /// </summary>
        public string Header;
        /// <summary>
        /// 设置包头
        /// </summary>
        /// <param name="header"></param>
        public void SetHeader(string header)
        {
            Header = header;
            b_header = DataConvert.String2Bytes(Header);
        }
    }
}
