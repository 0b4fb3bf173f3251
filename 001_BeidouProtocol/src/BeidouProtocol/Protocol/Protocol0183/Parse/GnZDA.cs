using System;
using System.Globalization;

namespace BeidouProtocol.Protocol.Protocol0183.Parse
{
    /// <summary>
    /// 时间信息ZDA
    /// </summary>
    public class GnZDA : BaseParse0183
    {
        /// <summary>
        /// 原始时间
        /// </summary>
        public string TimeStr;
        /// <summary>
        /// 天
        /// </summary>
        public int Day;
        /// <summary>
        /// 月
        /// </summary>
        public int Month;
        /// <summary>
        /// 年
        /// </summary>
        public int Year;
        /// <summary>
        /// 地方时区域小时
        /// </summary>
        public string HourStr;
        /// <summary>
        /// 地方时区域分钟
        /// </summary>
        public string Minute;
        /// <summary>
        /// 定位时间
        /// </summary>
        public DateTime Time;

        public GnZDA(byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // The time, day, month and year are all required to build Time.
            if (arr.Length < 4)
            {
                return;
            }
            TimeStr = arr[0];
            int.TryParse(arr[1], out Day);
            int.TryParse(arr[2], out Month);
            int.TryParse(arr[3], out Year);
            if (arr.Length > 4)
            {
                // The local zone hour and minute are only stored. The conversion below always adds
                // a fixed 8 hours instead.
                HourStr = arr[4];
            }
            if (arr.Length > 5)
            {
                Minute = arr[5];
            }
            // The raw day, month and year strings are used here, not the parsed ints, so the year
            // must have four digits and the month and day two. The time has up to three fraction
            // digits; an empty field leaves Time at its default.
            string tstr = arr[3] + "-" + arr[2] + "-" + arr[1] + " " + TimeStr;
            DateTime time;
            if (DateTime.TryParseExact(tstr, "yyyy-MM-dd HHmmss.FFF", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                //转换东8区
                Time = time.AddHours(8);
            }
        }

        public override string ToString()
        {
            return "时间信息ZDA：【" + Time.ToString("yyyy-MM-dd HH:mm:ss.fff") + "】";
        }
    }
}
