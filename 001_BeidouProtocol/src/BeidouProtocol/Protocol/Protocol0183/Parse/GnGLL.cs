using System;
using BeidouProtocol.Protocol.Utils;

namespace BeidouProtocol.Protocol.Protocol0183.Parse
{
    /// <summary>
    /// 定位信息GLL
    /// </summary>
    public class GnGLL : BaseParse0183
    {
        /// <summary>
        /// Filled only when the sentence carries at least four fields; otherwise Longitude and
        /// Latitude keep their previous values.
        /// </summary>
        public double Longitude;
        public double Latitude;
        public string TimeStr;
        public DateTime Time;
        public string Status; //状态
        public string Mode; //模式
        /// <summary>
        /// 状态描述
        /// </summary>
        public string StatusStr
        {
            get
            {
                // Status stays null when the sentence has no status field, so this returns an
                // empty string.
                if (Status == "A")
                {
                    return "有效";
                }
                else if (Status == "V")
                {
                    return "无效";
                }
                return "";
            }
        }
        /// <summary>
        /// 模式描述
        /// </summary>
        public string ModeStr
        {
            get
            {
                if (Mode == "A")
                {
                    return "自主模式";
                }
                else if (Mode == "D")
                {
                    return "差分模式";
                }
                else if (Mode == "E")
                {
                    return "估算模式";
                }
                else if (Mode == "M")
                {
                    return "手动输入模式";
                }
                else if (Mode == "N")
                {
                    return "数据无效";
                }
                else if (Mode == "S")
                {
                    return "模拟器模式";
                }
                return "";
            }
        }

        public GnGLL(byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // Latitude, its hemisphere, longitude and its hemisphere are all read together, so
            // fewer than four fields leaves every value unchanged.
            if (arr == null || arr.Length < 4)
            {
                return;
            }

            string lat = arr[0];
            string latpos = arr[1];

            Latitude = ParseUtils.GetLngLat(lat, latpos);

            string lng = arr[2];
            string lngpos = arr[3];
            Longitude = ParseUtils.GetLngLat(lng, lngpos);

            if (arr.Length > 4)
            {
                TimeStr = arr[4];

                DateTime today = DateTime.Today;
                // The time has up to three fraction digits, e.g. "123519.00"; an empty time leaves
                // Time at its default and the status and mode are still read.
                DateTime cstTime;
                if (DateTime.TryParseExact(TimeStr, "HHmmss.FFF", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out cstTime))
                {
                    //转换东8区
                    cstTime = cstTime.AddHours(8);

                    // Only the time of day is kept, and it is joined to today's local date, so
                    // crossing midnight does not move the date. For example, 170000.000 becomes
                    // 01:00 today, not tomorrow.
                    string tstr = today.ToString("yyyy-MM-dd") + " " + cstTime.ToString("HH:mm:ss.fff");

                    Time = DateTime.ParseExact(tstr, "yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.CurrentCulture);
                }
            }

            if (arr.Length > 5)
            {
                Status = arr[5];
            }

            if (arr.Length > 6)
            {
                Mode = arr[6];
            }
        }

        public override string ToString()
        {
            string lng_lat = string.Format("经度：{0} 纬度：{1}", Longitude, Latitude);
            string time = "时间：" + Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
            string status = "状态：" + StatusStr;
            string mode = "模式：" + ModeStr;

            return "定位信息GLL：【" + lng_lat + ", " + time + ", " + status + ", " + mode + "】";
        }
    }
}
