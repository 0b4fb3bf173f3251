/*
 * Parses one received text line of the form header, comma, body, '*', check and CRLF from a byte
 * buffer. PreParse keeps the line without its CRLF in Origin and takes the check after the last
 * '*'. It takes the header before the first comma and the body after it. Parse then splits the
 * body at commas for the subclass's ParseBody. The returned length counts the line plus its CRLF,
 * so a caller can skip past it, and -1 means no complete line was found.
 */
using System;
using System.Text.RegularExpressions;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol21
{
    public abstract class BaseParse21 : BaseProtocol21, BaseParse
    {
        /**
         * 解析长度
         */
        private int parseLen = 0;
        /**
         * 数据段
         */
        private string body;
        /**
         * 校验码
         */
        private string check;

        public string Body
        {
            get
            {
                return body;
            }

            set
            {
                this.body = value;
            }
        }

        public string Check
        {
            get
            {
                return check;
            }

            set
            {
                this.check = value;
            }
        }

        /**
         * 获取原文
         * @return
         */
        public String Origin { get; set; }

        /**
         * 解析完整的协议数据
         * 
         * @param datas
         * @return 返回解析长度
         */
        public int Parse(byte[] datas)
        {
            // Any exception in parsing, such as a missing comma, is swallowed; a line that was
            // found is still consumed.
            try
            {
                parseLen = PreParse(datas);
                if (parseLen > -1)
                {
                    if (Body != null)
                    {
                        // Split keeps empty fields, so "1,,3" gives three entries with an empty
                        // middle one, and field positions seen by ParseBody stay fixed.
                        String[] arr = Body.Split(',');
                        ParseBody(arr);
                    }
                }
            }
            catch
            {
            }
            return parseLen;
        }

        /**
         * 完成完整协议数据解析
         * 
         * @param arr
         */
        public abstract void ParseBody(String[] arr);

        /**
         * 预解析
         * 
         * @param datas
         * @return 返回实际协议数据
         */
        public int PreParse(byte[] datas)
        {
            String datasStr = DataConvert.Bytes2String(datas);
            int index = -1;
            // Cleared first so that a body from an earlier call is not parsed again when this
            // buffer holds no valid line.
            Body = null;
            if (!String.IsNullOrEmpty(datasStr))
            {
                // Only the first line is handled; bytes after its CRLF are left for the next call.
                index = datasStr.IndexOf("\r\n");
                if (index > -1)
                {
                    datasStr = datasStr.Substring(0, index);
                    // The result counts the CRLF: a line of 11 characters before CRLF gives 13.
                    parseLen = index += 2;
                    // The last '*' is taken, so any earlier '*' stays in the body. A line without
                    // '*' leaves Body null and ParseBody is skipped, but its length is still
                    // returned.
                    int starIndex = datasStr.LastIndexOf("*");
                    if (starIndex > -1)
                    {
                        string headerBody = datasStr.Substring(0, starIndex);
                        string checkStr = datasStr.Substring(starIndex + 1);
                        Origin = datasStr;
                        Check = Regex.Replace(checkStr, @"[\s]*", "");
                        // With no comma, IndexOf returns -1 and Substring(0, -1) throws an
                        // exception; Parse still returns the length set above.
                        int commaIndex = headerBody.IndexOf(",");
                        SetHeader(headerBody.Substring(0, commaIndex));
                        Body = headerBody.Substring(commaIndex + 1);
                    }
                }
            }
            return index;
        }

        public static bool IsHeader(byte[] datas, String header)
        {
            // Bytes 3 to 5 of the buffer are compared with the header from index 3 on, so the
            // first three characters are ignored: "$BDBSI" matches any buffer whose bytes 3 to 5
            // read "BSI". A header longer than 6 characters never matches.
            if (datas != null && datas.Length >= 6)
            {
                String head = DataConvert.Bytes2String(DataConvert.SubBytes(datas, 3, 3));
                if (head != null && header != null && header.Length >= 6 && head == header.Substring(3))
                {
                    return true;
                }
            }
            return false;
        }

        /**
         * 获取解析长度
         * 
         * @return
         */
        public int GetParseLen()
        {
            return parseLen;
        }
    }
}
