/*
 * Parses a generation-3 short message sentence: sender and receiver addresses, frequency point,
 * time, encoding, data flag and payload. The base Parse hands the body fields to ParseBody. The
 * ...Str properties turn the codes into labels for ToString, and Content decodes the payload when
 * it is sent as hex.
 */
using System;
using BeidouProtocol.Utils;
using BeidouProtocol.Protocol.Utils;

namespace BeidouSDK.Protocol.Protocol30.Parse
{
    /// <summary>
    /// 北斗3代短报文解析类
    /// </summary>
    public class BdParseTCI : BaseParse30
    {
        /// <summary>
        /// 发送方地址
        /// </summary>
        public int FromAddr;

        /// <summary>
        /// 接收方地址
        /// </summary>
        public int ToAddr;

        /// <summary>
        /// 接收机收发信机频点
        /// </summary>
        public int Station;
        
        /// <summary>
        /// UTC时间，公共字段定义
        /// </summary>
        public string TimeStr;

        /// <summary>
        /// 时间对象
        /// </summary>
        public DateTime Time;

        /// <summary>
        /// 编码类别
        /// </summary>
        public int Encode;

        /// <summary>
        /// 数据标识
        /// </summary>
        public int DataFlag;

        /// <summary>
        /// 通讯数据
        /// </summary>
        public string Data;

        /// <summary>
        /// 入站频点描述
        /// </summary>
        public string StationStr
        {
            get
            {
                // Frequency points 1 to 4 have labels; any other value gives an empty string.
                if (Station == 1)
                {
                    return "1-S1";
                }
                else if (Station == 2)
                {
                    return "2-S2C";
                }
                else if (Station == 3)
                {
                    return "3-预留";
                }
                else if (Station == 4)
                {
                    return "4-B2b";
                }
                return "";
            }
        }

        /// <summary>
        /// 编码类别描述
        /// </summary>
        public string EncodeStr
        {
            get
            {
                // Encodings 1 to 5 have labels; 0 from an unreadable field gives an empty string.
                if (Encode == 1)
                {
                    return "1-汉字";
                }
                else if (Encode == 2)
                {
                    return "2-代码";
                }
                else if (Encode == 3)
                {
                    return "3-混编";
                }
                else if (Encode == 4)
                {
                    return "4-压缩汉字";
                }
                else if (Encode == 5)
                {
                    return "5-压缩代码";
                }
                return "";
            }
        }

        /// <summary>
        /// 数据标识描述
        /// </summary>
        public string DataFlagStr
        {
            get
            {
                if (DataFlag == 0)
                {
                    return "0-即时";
                }
                else if (DataFlag == 1)
                {
                    return "1-邮箱";
                }
                return "";
            }
        }

        /// <summary>
        /// 通讯数据
        /// </summary>
        public string Content
        {
            get
            {
                // Only encoding 2 is treated as hex text: it is converted to bytes and then to a
                // string through DataConvert. Every other encoding returns Data unchanged.
                if (Encode == 2)
                {
                    return DataConvert.Bytes2String(DataConvert.Hex2Bytes(Data));
                }
                return Data;
            }
        }

        public BdParseTCI(byte[] datas)
        {
            this.Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // A body with fewer than 7 fields leaves every field untouched.
            if (arr == null || arr.Length < 7) return;
            int.TryParse(arr[0], out FromAddr);
            int.TryParse(arr[1], out ToAddr);
            int.TryParse(arr[2], out Station);
            TimeStr = arr[3];

            // Only the first six characters (hhmmss) are read, giving second resolution on today's
            // date. A time string shorter than six characters throws, and Parse swallows the
            // exception, so Encode, DataFlag and Data stay unset.
            Time = DateTime.Today;
            int h = ParseUtils.Str2Int(TimeStr.Substring(0, 2));//时
            int m = ParseUtils.Str2Int(TimeStr.Substring(2, 2));//分
            int s = ParseUtils.Str2Int(TimeStr.Substring(4, 2));//秒
            Time = Time.AddHours(h);
            Time = Time.AddMinutes(m);
            Time = Time.AddSeconds(s);
            int.TryParse(arr[4], out Encode);
            int.TryParse(arr[5], out DataFlag);
            // The base Parse has already split the body on commas, so a payload that contains a
            // comma keeps only its first piece here.
            Data = arr[6];
        }

        public override string ToString()
        {
            string fromStr = string.Format("发信地址：{0}", FromAddr);
            string toStr = string.Format("收信地址：{0}", ToAddr);
            string statStr = "频点：" + StationStr;
            string timeStr = "时间：" + Time.ToString("HH:mm:ss");
            string encodeStr = "编码类别：" + EncodeStr;
            string dataFlagStr = "数据标识：" + DataFlagStr;
            // The raw Data is printed, not the decoded Content.
            string dataStr = "通信数据：" + Data;

            return "通信信息3.0：【"
                + fromStr + ", " + toStr + ", " + statStr + ", " + timeStr + ", " + encodeStr + ", " + dataFlagStr + ", " + dataStr + "】";
        }
    }
}
