/*
 * Decodes a GGA fix sentence into public fields as soon as it is constructed. The constructor
 * hands the bytes to Parse, which splits the body on commas, calls ParseBody with the fields and
 * swallows any exception, leaving the fields set so far. The first five fields are required: time,
 * latitude and its direction, longitude and its direction. Each later field is read only if
 * present, so a short sentence leaves the rest at their defaults. ToString renders the decoded
 * values as one Chinese text line.
 */
using BeidouProtocol.Protocol.Utils;
using System;
using System.Globalization;

namespace BeidouProtocol.Protocol.Protocol0183.Parse
{
    public class GnGGA : BaseParse0183
    {
        /// <summary>
        /// UTC时间
        /// </summary>
        public string HhmmssSSS;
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
        /// 定位质量
        /// </summary>
        public int Status;
        /// <summary>
        /// Only quality values 0 and 1 get labels; any other value gives an empty string.
        /// </summary>
        public string StatusStr
        {
            get
            {
                if (Status == 0)
                {
                    return "无效";
                }
                else if (Status == 1)
                {
                    return "有效";
                }
                return "";
            }
        }

        /// <summary>
        /// 卫星数量
        /// </summary>
        public int SatelliteNum;

        /// <summary>
        /// 水平定位精度因子
        /// </summary>
        public double Hdop;

        /// <summary>
        /// 大地水准面起伏/海拔高度
        /// </summary>
        public double Height;
        public string HeightUnit;

        /// <summary>
        /// 基站天线相位中心椭球高
        /// </summary>
        public double DtHeight;
        public string DtHeightUnit;

        /// <summary>
        /// 差分时间
        /// </summary>
        public int RtkAge;

        /// <summary>
        /// 基站ID号 
        /// </summary>
        public string RtkId;

        public GnGGA(byte[] datas)
        {
            // Parsing happens here, so a new instance is already populated, or partly left at
            // defaults; callers have no separate parse step.
            Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // With fewer than five fields, every field stays unchanged.
            if(arr.Length < 5) { return; }

            HhmmssSSS = arr[0];
            DateTime today = DateTime.Today;
            // The time is hhmmss with up to three fraction digits; an empty time (no fix yet)
            // leaves Time at its default and the fields after it are still read.
            DateTime utc;
            if (DateTime.TryParseExact(HhmmssSSS, "HHmmss.FFF", CultureInfo.InvariantCulture, DateTimeStyles.None, out utc))
            {
                // Shifts the UTC clock by eight hours, then keeps only the time of day and joins
                // it to today's local date; for example "235959.00" becomes 07:59:59 on today's
                // date.
                utc = utc.AddHours(8);
                string cstStr = today.ToString("yyyy-MM-dd") + " " + utc.ToString("HH:mm:ss.fff");
                Time = DateTime.ParseExact(cstStr, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.CurrentCulture);
            }
            string latStr = arr[1];
            string latDir = arr[2];
            this.Latitude = ParseUtils.GetLngLat(latStr, latDir);

            string lngStr = arr[3];
            string lngDir = arr[4];
            this.Longitude = ParseUtils.GetLngLat(lngStr, lngDir);

            // Fields 5 to 13 are optional; each is read only when the array reaches that index.
            if (arr.Length > 5)
            {
                Status = ParseUtils.Str2Int(arr[5]);
            }
            if (arr.Length > 6)
            {
                SatelliteNum = ParseUtils.Str2Int(arr[6]);
            }

            if (arr.Length > 7)
            {
                Hdop = ParseUtils.Str2Double(arr[7]);
            }

            if (arr.Length > 8)
            {
                Height = ParseUtils.Str2Double(arr[8]);
            }

            if (arr.Length > 9)
            {
                // Unit letters are kept as raw text and are printed straight after their values in
                // ToString.
                HeightUnit = arr[9];
            }

            if (arr.Length > 10)
            {
                DtHeight = ParseUtils.Str2Double(arr[10]);
            }

            if (arr.Length > 11)
            {
                DtHeightUnit = arr[11];
            }

            if (arr.Length > 12)
            {
                RtkAge = ParseUtils.Str2Int(arr[12]);
            }

            if (arr.Length > 13)
            {
                RtkId = arr[13];
            }

        }

        public override string ToString()
        {
            // When no time was parsed, Time is the DateTime default and prints as 0001-01-01
            // 00:00:00.000.
            string descTime = "时间：" + Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
            string descStatus = "定位质量：" + StatusStr;
            string descPosition = string.Format("经度：{0} 纬度：{1} 高度：{2}{3}", Longitude, Latitude, Height, HeightUnit);
            string descDtHeight = string.Format("大地水准面起伏：{0}{1}", DtHeight, DtHeightUnit);
            string descSatelliteNum = string.Format("卫星数：{0}", SatelliteNum);
            string descHdop = string.Format("水平图形强度因子：{0}", Hdop);
            string descRtk = string.Format("差分时间：{0}s 基站编号：{1}", RtkAge, RtkId);
            return "定位信息GGA：【" + descTime + ", " + descStatus + ", " + descPosition + ", " + descDtHeight + ", " +descSatelliteNum + ", " +descHdop + ", "+ descRtk + "】";
        }
    }
}
