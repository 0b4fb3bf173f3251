using System;
using System.Globalization;
using BeidouProtocol.Protocol.Utils;

namespace BeidouProtocol.Protocol.Protocol0183.Parse
{
    /// <summary>
    /// 定位信息RMC
    /// </summary>
    public class GnRMC : BaseParse0183
    {
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Time;
        /// <summary>
        /// 定位是否有效
        /// </summary>
        public bool IsValid;
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude;
        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude;
        /// <summary>
        /// 速度
        /// </summary>
        public double Speed;
        /// <summary>
        /// 地面航向（相对于正北顺时针方向为正，逆时钟为负）
        /// </summary>
        public double Direction;
        /// <summary>
        /// 磁偏角
        /// </summary>
        public double Declination;
        /// <summary>
        /// 磁偏角方向（E 东 W 西）
        /// </summary>
        public string DeclinationDir;
        /// <summary>
        /// 模式
        /// </summary>
        public string Mode;

        /// <summary>
        /// 定位状态
        /// </summary>
        public string StatusStr
        {
            // Any status other than "A" is reported as invalid, including an empty one.
            get
            {
                if (IsValid)
                {
                    return "有效";
                }
                else
                {
                    return "无效";
                }
            }
        }

        /// <summary>
        /// 定位模式描述
        /// </summary>
        public string ModeStr
        {
            get
            {
                return GetModeDesc(Mode);
            }
        }


        public GnRMC(byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // Six fields are needed for the time, the status, and latitude and longitude with
            // their hemispheres.
            if (arr.Length < 6)
            {
                return;
            }
            // The time is kept here but used only when the date field at index 8 is present.
            // Without it, Time keeps its default value.
            string timeStr = arr[0];
            if (arr[1] == "A")
            {
                IsValid = true;
            }
            else
            {
                IsValid = false;
            }

            string lat = arr[2];
            string latpos = arr[3];

            Latitude = ParseUtils.GetLngLat(lat, latpos);

            string lng = arr[4];
            string lngpos = arr[5];

            Longitude = ParseUtils.GetLngLat(lng, lngpos);

            if (arr.Length > 6)
            {
                Speed = ParseUtils.Str2Double(arr[6]);
            }
            if (arr.Length > 7)
            {
                Direction = ParseUtils.Str2Double(arr[7]);
            }
            if (arr.Length > 8)
            {
                string date = arr[8] + " " + timeStr;
                // The full date is parsed first, so adding 8 hours rolls the date correctly. For
                // example, 311223 170000.000 becomes 2024-01-01 01:00:00.000. The time has up to
                // three fraction digits; an empty date or time (no fix yet) leaves Time at its
                // default and the fields after it are still read.
                DateTime time;
                if (DateTime.TryParseExact(date, "ddMMyy HHmmss.FFF", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out time))
                {
                    //转换东8区
                    Time = time.AddHours(8);
                }
            }
            if (arr.Length > 9)
            {
                Declination = ParseUtils.Str2Double(arr[9]);
            }
            if (arr.Length > 10)
            {
                DeclinationDir = arr[10];
            }
            if (arr.Length > 11)
            {
                Mode = arr[11];
            }
        }

        /// <summary>
        /// Unknown or null modes give an empty description.
        /// </summary>
        private string GetModeDesc(string mode)
        {
            /*
            模式指示（A 自主定位 D 差分 E 估算 N 数据无效）
            */
            if ("A" == mode)
            {
                return "自主定位";
            }
            else if ("D" == mode)
            {
                return "差分定位";
            }
            else if ("E" == mode)
            {
                return "估算定位";
            }
            else if ("N" == mode)
            {
                return "数据无效";
            }
            return "";
        }




        public override string ToString()
        {
            string time = "时间：" + Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
            string valid = "是否有效：" + StatusStr;
            string lng_lat = string.Format("经度：{0} 纬度：{1}", Longitude, Latitude);
            string speed = string.Format("速度：{0}", Speed);
            string mode = "模式指示：" + ModeStr;
            string descDirection = string.Format("地面航向：{0}", Direction);
            string mag = string.Format("磁偏角：{0} 磁偏角方向：{1}", Declination, DeclinationDir);


            return "定位信息RMC：【" + time + ", " + valid + ", " + lng_lat + ", " + speed + ", " + mode + ", " + descDirection + ", " + mag + "】";
        }
    }
}
