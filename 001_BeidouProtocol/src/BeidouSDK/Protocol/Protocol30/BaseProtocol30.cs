using System.Text.RegularExpressions;
using BeidouProtocol.Protocol;
using BeidouProtocol.Utils;

namespace BeidouSDK.Protocol.Protocol30
{
    /// <summary>
    /// 北斗3代协议基类
    /// </summary>
    public class BaseProtocol30
    {
        protected byte[] b_header;

        private string header;

        /// <summary>
        /// 协议头
        /// </summary>
        public string Header
        {
            get { return header; }
        }

        public void SetHeader(string header)
        {
            this.header = header;
            this.b_header = DataConvert.String2Bytes(this.Header);
        }
    }

    /// <summary>
    /// Base class for incoming sentences: cuts one CR LF terminated sentence from the buffer,
    /// splits out header, body and checksum, then passes the comma fields to the subclass.
    /// </summary>
    public abstract class BaseParse30 : BaseProtocol30, BaseParse
    {
        private int parseLen;
        private string body;
        private string check;

        public abstract void ParseBody(string[] arr);

        public string Body
        {
            get { return body; }
            set { body = value; }
        }

        public string Check
        {
            get { return check; }
            set { check = value; }
        }

        /// <summary>
        /// 原始数据
        /// </summary>
        public string Origin { get; set; }

        /// <summary>
        /// Returns the number of bytes taken, CR LF included, or -1 when no full sentence was
        /// found; any exception is swallowed, and a sentence that throws is still taken.
        /// </summary>
        public int Parse(byte[] datas)
        {
            try
            {
                parseLen = this.PreParse(datas);
                if (parseLen > -1 && Body != null)
                {
                    // Empty fields are kept, so field positions stay fixed; ",,5" gives three
                    // entries, the first two empty.
                    string[] arr = Body.Split(new char[] { ',' });
                    ParseBody(arr);
                }
            }
            catch
            {
            }
            return parseLen;
        }

        public int PreParse(byte[] datas)
        {
            string str = DataConvert.Bytes2String(datas);
            int index = -1;
            // A sentence without '*' leaves Body null, even on a parser that was used before.
            Body = null;
            if (!string.IsNullOrEmpty(str))
            {
                index = str.IndexOf("\r\n");
                if (index > -1)
                {
                    str = str.Substring(0, index);
                    // The two bytes are added so the returned length counts the CR LF;
                    // "$X,1*00\r\n" gives 9.
                    parseLen = index += 2;

                    string headerBody, checkStr;
                    // The last '*' is used, so a '*' inside the body stays in the body.
                    int position = str.LastIndexOf("*");
                    if (position > -1)
                    {
                        headerBody = str.Substring(0, position);
                        checkStr = str.Substring(position + 1);
                        Origin = str;
                        // Every whitespace character is removed from the checksum text. The
                        // checksum is stored but never verified here.
                        Check = Regex.Replace(checkStr, @"[\s]*", "");
                        int commaIndex = headerBody.IndexOf(",");
                        // If headerBody has no comma, IndexOf returns -1 and Substring throws; Parse
                        // catches that and returns the length set above.
                        SetHeader(headerBody.Substring(0, commaIndex));
                        Body = headerBody.Substring(commaIndex + 1);
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// 数据头是否为指定协议
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="header"></param>
        /// <returns></returns>
        public static bool IsHeader(byte[] datas, string header)
        {
            // Compares only bytes 3..5 with the tail of the given header, so the two-letter talker
            // id is ignored; "$BDICP" matches "$CCICP".
            if (datas != null && datas.Length >= 6)
            {
                byte[] headBytes = DataConvert.SubBytes(datas, 3, 3);
                string head = DataConvert.Bytes2String(headBytes);
                if (head != null && header != null && header.Length >= 6 && head == header.Substring(3))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取解析的字节长度
        /// </summary>
        public int GetParseLen()
        {
            return this.parseLen;
        }
    }
}
