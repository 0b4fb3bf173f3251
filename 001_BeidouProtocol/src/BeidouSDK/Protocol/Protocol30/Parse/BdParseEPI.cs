/*
 * Parses a generation-3 position report sentence into public fields. The constructor passes the
 * raw bytes to the base Parse, which strips the header and checksum and calls ParseBody with the
 * comma-separated body fields. The string properties map coded values to fixed Chinese labels that
 * ToString uses. Parse swallows exceptions, so a malformed sentence leaves the fields as far as
 * ParseBody got before it threw.
 */
using System;
using BeidouProtocol.Protocol.Utils;
using BeidouSDK.Protocol.Protocol30.Packet;

namespace BeidouSDK.Protocol.Protocol30.Parse
{
    /// <summary>
    /// 北斗3代定位报告解析类
    /// </summary>
    public class BdParseEPI : BaseParse30
    {
        /// <summary>
        /// 发送地址
        /// </summary>
        public int FromAddr;
        /// <summary>
        /// 接收地址
        /// </summary>
        public int ToAddr;
        /// <summary>
        /// 接受频点Fc
        /// </summary>
        public int RxRF;
        /// <summary>
        /// 紧急标识
        /// </summary>
        public BdReportFlag ReportFlag;
        /// <summary>
        /// 定位报告模式
        /// </summary>
        public BdRxLocMode LocMode;
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Time;
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude;
        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude;
        /// <summary>
        /// 高度
        /// </summary>
        public double Height;
        /// <summary>
        /// 高度单位
        /// </summary>
        public string HeightUnit;
        /// <summary>
        /// 高度异常值
        /// </summary>
        public double DtHeight;
        /// <summary>
        /// 高度异常值单位
        /// </summary>
        public string DtHeightUnit;
        /// <summary>
        /// 精度指示
        /// </summary>
        public int Precision;
        /// <summary>
        /// 多值解
        /// </summary>
        public int MultiVal;
        /// <summary>
        /// 搜救业务子类型
        /// </summary>
        public int SOSOperation;
        /// <summary>
        /// 搜救中心指示码
        /// </summary>
        public BdSosCenterType SOSCenter;
        /// <summary>
        /// 搜救业务数据/状态数据长度
        /// </summary>
        public int StateDataLen;
        /// <summary>
        /// 搜救业务数据/状态数据
        /// </summary>
        public string StateData;

        /// <summary>
        /// 紧急标识描述
        /// </summary>
        public string ReportFlagStr
        {
            // Only Emergency, Normal and Precise have labels. Any other value, including
            // (BdReportFlag)0 from an unreadable field, gives an empty string.
            get
            {
                if (ReportFlag == BdReportFlag.Emergency)
                {
                    return "1-应急搜救";
                }
                else if (ReportFlag == BdReportFlag.Normal)
                {
                    return "2-标准定位报告";
                }
                else if (ReportFlag == BdReportFlag.Precise)
                {
                    return "3-精密定位报告";
                }
                return "";
            }
        }

        /// <summary>
        /// 定位报告模式
        /// </summary>
        public string LocModeStr
        {
            get
            {
                // Each of the four known modes has a label; any other value gives an empty string.
                if (LocMode == BdRxLocMode.RDSS)
                {
                    return "1-RDSS 定位报告";
                }
                else if (LocMode == BdRxLocMode.RDSSGeneralized)
                {
                    return "2-广义RDSS定位报告";
                }
                else if (LocMode == BdRxLocMode.Normal)
                {
                    return "3-普通位置报告";
                }
                else if (LocMode == BdRxLocMode.SOS)
                {
                    return "4-搜救中心指示代码";
                }
                return "";
            }
        }

        /// <summary>
        /// 精度指示描述
        /// </summary>
        public string PrecisionStr
        {
            get
            {
                // Only indicator values 1 and 2 are described; every other value gives an empty
                // string.
                if (Precision == 1)
                {
                    return "1：定位精度20米";
                }
                else if (Precision == 2)
                {
                    return "2：定位精度100米";
                }
                return "";
            }
        }

        public BdParseEPI(byte[] datas)
        {
            this.Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // A body with fewer than 20 fields returns at once and leaves every field as it was.
            // Fields after index 19 are never read.
            if (arr == null || arr.Length < 20) return;
            // code is reused for every enum field. A failed TryParse sets it to 0, so the cast
            // yields that enum's value 0.
            int code = 0;
            int.TryParse(arr[0], out FromAddr);
            int.TryParse(arr[1], out ToAddr);
            int.TryParse(arr[2], out RxRF);
            int.TryParse(arr[3], out code);
            ReportFlag = (BdReportFlag)code;
            int.TryParse(arr[4], out code);
            LocMode = (BdRxLocMode)code;

            // Expects the form hhmmss.ff. Substring(7, 2) reads the two digits after the point and
            // scales them by 10 to get milliseconds: "204917.503" gives 20:49:17.500. A shorter
            // string throws.
            string timeStr = arr[5];//毫秒, 如204917.503
            // The date part is today's local date; only the time of day comes from the sentence.
            Time = DateTime.Today;
            int h = ParseUtils.Str2Int(timeStr.Substring(0, 2));//时
            int m = ParseUtils.Str2Int(timeStr.Substring(2, 2));//分
            int s = ParseUtils.Str2Int(timeStr.Substring(4, 2));//秒
            int ms = ParseUtils.Str2Int(timeStr.Substring(7, 2)) * 10;//10ms
            Time = Time.AddHours(h);
            Time = Time.AddMinutes(m);
            Time = Time.AddSeconds(s);
            Time = Time.AddMilliseconds(ms);
            string lng = arr[6];
            string r_lng = arr[7];
            // Each coordinate combines a value field with the field after it through
            // ParseUtils.GetLngLat: arr[6] and arr[7] for longitude, arr[8] and arr[9] for
            // latitude.
            Longitude = ParseUtils.GetLngLat(lng, r_lng);
            string lat = arr[8];
            string r_lat = arr[9];
            Latitude = ParseUtils.GetLngLat(lat, r_lat);
            // Height and height anomaly are converted to numbers. Their unit fields stay as raw
            // strings.
            Height = ParseUtils.Str2Double(arr[10]);
            HeightUnit = arr[11];
            DtHeight = ParseUtils.Str2Double(arr[12]);
            DtHeightUnit = arr[13];
            Precision = ParseUtils.Str2Int(arr[14]);
            int.TryParse(arr[15], out MultiVal);
            int.TryParse(arr[16], out SOSOperation);
            int.TryParse(arr[17], out code);
            SOSCenter = (BdSosCenterType)code;
            int.TryParse(arr[18], out StateDataLen);
            // StateData is stored as received. StateDataLen is read separately and never compared
            // with its length.
            StateData = arr[19];
        }

        /// <summary>
        /// Fields are listed in sentence order, with the time shown to milliseconds. HeightUnit
        /// follows the height with no space. DtHeightUnit, StateDataLen and SOSCenter are not
        /// printed.
        /// </summary>
        public override string ToString()
        {
            string fromStr = string.Format("发送地址：{0}", FromAddr);
            string toStr = string.Format("接收地址：{0}", ToAddr);
            string locfreqStr = string.Format("接收频点：{0}", RxRF);
            string flagStr = "紧急标识：" + ReportFlagStr;
            string locmodeStr = "定位报告模式：" + LocModeStr;
            string timeStr = "时间：" + Time.ToString("HH:mm:ss.fff");
            string lnglatStr = string.Format("经度：{0} 纬度：{1} 高度：{2}{3}", Longitude, Latitude, Height, HeightUnit);
            string dtStr = string.Format("高度异常值：{0}", DtHeight);
            string precisionStr = "精度指示：" + PrecisionStr;
            string mulvalStr = string.Format("多值解：{0}", MultiVal);
            string soptypeStr = string.Format("搜救业务子类型：{0}", SOSOperation);
            string sostrsStr = string.Format("搜救业务数据/状态数据：{0}", StateData);

            return "定位信息3.0：【"
                + fromStr + ", " + toStr + ", " + locfreqStr + ", " + flagStr + ", " + locmodeStr + ", " + timeStr + " " + lnglatStr + ", "
                + dtStr + ", " + precisionStr + ", " + mulvalStr + ", " + soptypeStr + ", " + sostrsStr + "】";
        }
    }
}
