/*
 * Decodes an incoming message sentence: service type, sender address, encoding mode, time text and
 * content. ParseBody turns the content into bytes according to the mode. ToString shows those
 * bytes as hex next to a text reading of them. The constructor parses at once, and the label
 * properties translate the type and mode numbers.
 */
using BeidouProtocol.Protocol.Utils;
using BeidouProtocol.Utils;
using System;

namespace BeidouProtocol.Protocol.Protocol21.Parse
{
    public class BdParseTXR : BaseParse21
    {
        /// <summary>
        /// 服务类型
        /// </summary>
        public int Type;
        /// <summary>
        /// Labels cover service types 1 to 5; any other value gives an empty string.
        /// </summary>
        public string TypeStr
        {
            get
            {
                if(Type == 1)
                {
                    return "1-普通通信";
                }
                else if(Type == 2)
                {
                    return "2-特快通信";
                }
                else if(Type == 3)
                {
                    return "3-通播通信";
                }
                else if(Type == 4)
                {
                    return "4-最新报文查询";
                }
                else if(Type == 5)
                {
                    return "5-发信方地址查询";
                }
                return "";
            }
        }

        /// <summary>
        /// 收信方式
        /// </summary>
        public int FromAddr;

        /// <summary>
        /// 通信内容编码
        /// </summary>
        public int Mode;
        /// <summary>
        /// Labels cover modes 0 to 2 only.
        /// </summary>
        public string ModeStr
        {
            get
            {
                if(Mode == 0)
                {
                    return "0-汉字";
                }
                else if(Mode == 1)
                {
                    return "1-代码";
                }
                else if(Mode == 2)
                {
                    return "2-混编";
                }
                return "";
            }
        }

        /// <summary>
        /// 时间
        /// </summary>
        public string Time;

        /// <summary>
        /// 通信内容
        /// </summary>
        public byte[] Content = new byte[0];

        public BdParseTXR(byte[] datas)
        {
            this.Parse(datas);
        }

        /// <summary>
        /// Needs at least five fields. Content stays empty when Mode is not 0, 1 or 2.
        /// </summary>
        public override void ParseBody(string[] arr)
        {
            if(arr.Length < 5) {
                return;
            }

            // Fields are read in wire order, and the content is taken from index 4.
            int i = 0;
            Type = ParseUtils.Str2Int(arr[i++]);
            FromAddr = ParseUtils.Str2Int(arr[i++]);
            Mode = ParseUtils.Str2Int(arr[i++]);
            Time = arr[i++];
            if (Mode == 0)
            {
                // Mode 0 content arrives as text and is turned straight into bytes.
                Content = DataConvert.String2Bytes(arr[i]);
            }
            else if(Mode == 1)
            {
                // Modes 1 and 2 both arrive as hex and decode the same way; they differ only in
                // how ToString shows them.
                Content = DataConvert.Hex2Bytes(arr[i]);
            }
            else if (Mode == 2)
            {
                Content = DataConvert.Hex2Bytes(arr[i]);
                
            }

        }

        /// <summary>
        /// Content is empty unless one of the Mode 0, 1 and 2 branches in ParseBody set it.
        /// </summary>
        public override string ToString()
        {
            string descAddr = string.Format("发送地址：{0}", FromAddr);
            string descType = "类别：" + TypeStr;
            string descMode = "编码：" + ModeStr;
            string timeStr = "无";
            // An empty or missing time shows as "无".
            if(!string.IsNullOrEmpty(Time)) { timeStr = Time; }
            string descTime = "时间：" + timeStr;
            byte[] subBytes;
            // For mode 2 the first byte is left out of the text reading. This matches the "A4"
            // prefix that BdPacketTXA puts in front of mode 2 content: a field of "A4" followed by
            // two more hex bytes keeps those two for the text.
            if(Mode == 2)
            {
                subBytes = new byte[Content.Length - 1];
                Array.Copy(Content, 1, subBytes, 0, Content.Length - 1 );
            }
            else
            {
                subBytes = new byte[Content.Length];
                Array.Copy(Content, subBytes, Content.Length);
            }
            // The hex part always shows the full Content, including any byte skipped for the text.
            string descContent = "内容：" + DataConvert.Bytes2Hex(Content) + "(" + DataConvert.Bytes2String(subBytes) + ")";
            return "通信信息2.1：【" + descAddr + ", " + descType + ", " + descMode + ", " + descTime + ", " + descContent + "】";
        }
    }
}
