/*
 * Reads a position line into typed fields. ParseBody needs at least the nine fields up to the
 * height unit, and reads the height anomaly, its unit, the precision and the three flags only when
 * the line is long enough. The time of day is placed on today's date. Latitude and longitude each
 * come from a value field plus a direction field through ParseUtils. The *Str properties turn the
 * coded values into text for ToString. Parsing runs once, from the constructor.
 */
using System;
using BeidouProtocol.Protocol.Protocol21;
using BeidouProtocol.Protocol.Protocol21.Packet;
using BeidouProtocol.Protocol.Protocol21.Parse;
using BeidouProtocol.Protocol.Protocol21.Parse.Bean;
using BeidouProtocol.Protocol.Utils;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol21.Parse
{
    /// <summary>
    /// 定位信息2.1
    /// </summary>
    public class BdParseDWR : BaseParse21
    {
        /// <summary>
        /// 定位类别  1（本机定位）2（对下属用户的定位）3（接收到的其他用户的定位）
        /// </summary>
        public int Type;
        /// <summary>
        /// 发送方地址
        /// </summary>
        public int FromAddr;
        /// <summary>
        /// 定位时间
        /// </summary>
        public DateTime Time;
        /// <summary>
        /// 经度
        /// </summary>
        public Double Longitude;
        /// <summary>
        /// 纬度
        /// </summary>
        public Double Latitude;
        /// <summary>
        /// 高度
        /// </summary>
        public Double Height;
        /// <summary>
        /// 高度单位只支持M
        /// </summary>
        public String HeightUnit;
        /// <summary>
        /// 高度异常值，隐藏区最高到4000米
        /// </summary>
        public Double DtHeight;
        /// <summary>
        /// 高度异常值单位只支持M
        /// </summary>
        public String DtHeightUnit;
        /// <summary>
        ///  精度指示
        /// </summary>
        public int Precision;
        /// <summary>
        /// 是否紧急定位
        /// </summary>
        public bool IsEmergency;
        /// <summary>
        /// 是否多值解
        /// </summary>
        public bool IsMultiVal;
        /// <summary>
        /// 是否高空
        /// </summary>
        public bool IsHeight;

        /// <summary>
        /// 类型描述
        /// </summary>
        public string TypeStr
        {
            get
            {
                // Only types 1 to 3 have a text; any other value gives an empty string.
                if (Type == 1)
                {
                    return "1:本用户设备进行定位申请返回的定位信息";
                }
                else if (Type == 2)
                {
                    return "2:具有指挥功能的用户设备进行定位查询返回的下属用户位置信息";
                }
                else if (Type == 3)
                {
                    return "3:接收到位置报告的定位信息";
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
                // A line without the precision field leaves Precision at 0, so it still shows the
                // first text; values other than 0 and 1 give an empty string.
                if (Precision == 0)
                {
                    return "0：定位精度20米";
                }
                else if (Precision == 1)
                {
                    return "1：定位精度100米";
                }
                return "";
            }
        }
        /// <summary>
        /// 是否紧急定位描述
        /// </summary>
        public string EmergencyStr
        {
            get
            {
                if (IsEmergency)
                {
                    return "紧急定位";
                }
                return "非紧急定位";
            }
        }
        /// <summary>
        /// 是否多值解描述
        /// </summary>
        public string MultiValStr
        {
            get
            {
                if (IsMultiVal)
                {
                    return "多值解";
                }
                return "非多值解";
            }
        }
        /// <summary>
        /// 是否高空描述
        /// </summary>
        public string HeightStr
        {
            get
            {
                if (IsHeight)
                {
                    return "高空";
                }
                return "普通";
            }
        }

        public BdParseDWR(Byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(String[] arr)
        {
            // With fewer than nine fields nothing is set and Time keeps its default value.
            if (arr.Length < 9)
            {
                return;
            }
            // Fields 0 and 1 are the type and the sender address, and field 2 holds the time as
            // hhmmss.
            this.Type = ParseUtils.Str2Int(arr[0]);
            this.FromAddr = ParseUtils.Str2Int(arr[1]);
            String timeStr = arr[2];
            // The frame gives only hhmmss, so the fix is placed on today's local date. A time
            // shorter than 6 characters leaves it at midnight, and the fields after it are still
            // read.
            Time = DateTime.Today;
            if (timeStr.Length >= 6)
            {
                // For "083015" this reads hour 8, minute 30 and second 15, giving today at
                // 08:30:15; characters past the sixth are not read.
                int hour = ParseUtils.Str2Int(timeStr.Substring(0, 2));
                int minute = ParseUtils.Str2Int(timeStr.Substring(2, 2));
                int second = ParseUtils.Str2Int(timeStr.Substring(4, 2));
                // Adding in steps lets out-of-range values carry over, so minute 75 adds one hour
                // and fifteen minutes.
                Time = Time.AddHours(hour);
                Time = Time.AddMinutes(minute);
                Time = Time.AddSeconds(second);
            }
            String lat = arr[3];
            String latDirection = arr[4];
            // Latitude comes before longitude in the field order: fields 3 and 4, then 5 and 6,
            // each a value and its direction.
            this.Latitude = ParseUtils.GetLngLat(lat, latDirection);
            String lng = arr[5];
            String lngDirection = arr[6];
            this.Longitude = ParseUtils.GetLngLat(lng, lngDirection);
            // The height is read as a number, while its unit is kept as the raw text without a
            // check.
            this.Height = ParseUtils.Str2Double(arr[7]);
            this.HeightUnit = arr[8];
            // Fields from index 9 on are optional. A missing anomaly leaves 0 and a missing unit
            // leaves null.
            if (arr.Length > 9)
            {
                this.DtHeight = ParseUtils.Str2Double(arr[9]);
            }
            if (arr.Length > 10)
            {
                this.DtHeightUnit = arr[10];
            }
            if (arr.Length > 11)
            {
                this.Precision = ParseUtils.Str2Int(arr[11]);
            }
            // Only the exact strings "A" and "H" set the flags; any other text, lower case
            // included, leaves them false.
            if (arr.Length > 12 && arr[12] == "A")
            {
                this.IsEmergency = true;
            }
            if (arr.Length > 13 && arr[13] == "A")
            {
                this.IsMultiVal = true;
            }
            if (arr.Length > 14 && arr[14] == "H")
            {
                this.IsHeight = true;
            }
        }

        /// <summary>
        /// 转为字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            String descFrom = String.Format("定位地址：{0}", FromAddr);
            String descType = "类别：" + TypeStr;
            // Only the time of day is printed, so the date set during parsing is not shown.
            String descTime = "时间：" + Time.ToString("HH:mm:ss");
            String descPosition = String.Format("经度：{0} 纬度：{1} 高度：{2}{3}", Longitude, Latitude, Height, HeightUnit);
            String descDiff = String.Format("高度异常值：{0}", DtHeight);
            String descPrecision = "精度指示：" + PrecisionStr;
            String descEmergency = "是否紧急定位：" + EmergencyStr;
            String descMultiVal = "是否多值解：" + MultiValStr;
            String descHeight = "是否在高空：" + HeightStr;
            return "定位信息2.1：【" + descFrom + ", " + descType + ", " + descTime + ", " + descPosition + ", " + descDiff + ", " + descPrecision + ", " + descEmergency + ", " + descMultiVal + ", " + descHeight + "】";
        }
    }
}
