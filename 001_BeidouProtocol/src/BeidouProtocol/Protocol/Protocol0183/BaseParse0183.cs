using BeidouProtocol.Utils;
using System;
using System.Text.RegularExpressions;

namespace BeidouProtocol.Protocol.Protocol0183
{
    /// <summary>
    /// Parses one CR LF terminated sentence of the form header,body*check.
    /// </summary>
    public abstract class BaseParse0183 : Base0183, BaseParse
    {
        private int parseLen = 0;
        /// <summary>
        /// 包体
        /// </summary>
        public string Body;
        /// <summary>
        /// 校验
        /// </summary>
        public string Check;
        public string Origin;

        public abstract void ParseBody(string[] arr);
        /// <summary>
        /// Returns the bytes consumed including CR LF, or -1 when no line end is found; a line that
        /// throws while parsing is still consumed.
        /// </summary>
        public int Parse(byte[] datas)
        {
            try
            {
                parseLen = PreParse(datas);
                if (parseLen > -1 && Body != null)
                {
                    string[] arr = Body.Split(',');
                    ParseBody(arr);
                }
            }
            catch
            {
            }
            return parseLen;
        }

        /// <summary>
        /// 预解析
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int PreParse(byte[] datas)
        {
            string dataStr = DataConvert.Bytes2String(datas);
            int indexOfEnd = -1;
            Body = null;
            if (!string.IsNullOrEmpty(dataStr))
            {
                // Only the first line is parsed; bytes after its CR LF are left to the caller,
                // using the returned length.
                indexOfEnd = dataStr.IndexOf("\r\n");
                if (indexOfEnd > -1)
                {
                    dataStr = dataStr.Substring(0, indexOfEnd);
                    parseLen = indexOfEnd = indexOfEnd + 2;
                    // The last "*" separates the checksum. A line without one still returns its
                    // length but leaves Body unset, so ParseBody is skipped.
                    int i = dataStr.LastIndexOf("*");
                    if (i > -1)
                    {
                        string headerBody = dataStr.Substring(0, i);
                        string checkStr = dataStr.Substring(i + 1);
                        Origin = dataStr;
                        // Removes whitespace from the checksum text.
                        Check = Regex.Replace(checkStr, @"[\s]*", "");
                        // A line with no comma before "*" makes Substring throw; Parse still
                        // returns the line's length, set above.
                        i = headerBody.IndexOf(",");
                        SetHeader(headerBody.Substring(0, i));
                        Body = headerBody.Substring(i + 1);
                    }
                }
            }
            return indexOfEnd;
        }

        /// <summary>
        /// 判断包头是否是某个数据
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="Header"></param>
        /// <returns></returns>
        public static bool IsHeader(byte[] datas, string header)
        {
            if (datas != null && datas.Length >= 6)
            {
                string head = DataConvert.Bytes2String(DataConvert.SubBytes(datas, 3, 3));
                if (head != null && header != null && header.Length >= 6 && head == header.Substring(3))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断包头是否是某个数据
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="header"></param>
        /// <returns></returns>
        public static bool MatchHeader(byte[] datas, string header)
        {
            if (datas == null || datas.Length < header.Length)
            {
                return false;
            }
            int len = header.Length;
            string head = DataConvert.Bytes2String(DataConvert.SubBytes(datas, 0, len));
            if (header == head)
            {
                return true;
            }
            return false;
        }

        public int GetParseLen()
        {
            return parseLen;
        }
    }
}
