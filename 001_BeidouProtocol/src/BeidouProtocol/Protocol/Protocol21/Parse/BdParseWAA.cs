/*
 * Fills the position report fields from a WAA sentence when constructed. Coordinates and height
 * stay as raw text; only the time field is turned into a DateTime on today's date. The field order
 * matches the body that BdPacketWAA writes.
 */
using BeidouProtocol.Protocol.Utils;
using System;

namespace BeidouProtocol.Protocol.Protocol21.Parse
{
    /// <summary>
    /// Position report: type, frequency, user address, time, then latitude, longitude and height,
    /// each followed by its direction or unit.
    /// </summary>
    public class BdParseWAA : BaseParse21
    {
        /// <summary>
        /// 位置报告信息类型
        /// </summary>
        public int Type;
        /// <summary>
        /// Type 0 means a received report carrying the sender's address, and 1 a sent report
        /// carrying the receiver's address; other values give an empty string.
        /// </summary>
        public string TypeStr
        {
            get
            {
                if (Type == 0)
                {
                    return "0-用户设备接收位置报告，用户地址为发送位置报告的地址";
                }
                else if (Type == 1)
                {
                    return "1-用户设备发送位置报告，用户地址为接收位置报告的地址";
                }
                return "";
            }
        }

        /// <summary>
        /// 位置报告发送频度
        /// </summary>
        public int Frequency;

        /// <summary>
        /// 用户地址
        /// </summary>
        public int FromAddr;

        /// <summary>
        /// 位置报告时间
        /// </summary>
        public string TimeStr;
        public DateTime Time;

        /// <summary>
        /// 经度
        /// </summary>
        public string Longitude;
        public string LongitudeDir;

        /// <summary>
        /// 纬度
        /// </summary>
        public string Latitude;
        public string LatitudeDir;

        /// <summary>
        /// 高度
        /// </summary>
        public string Height;
        public string HeightUnit;

        public BdParseWAA(byte[] datas)
        {
            this.Parse(datas);
        }

        /// <summary>
        /// Needs ten fields. The time field is read as hhmmss.ss, so a shorter time field throws in
        /// Substring.
        /// </summary>
        public override void ParseBody(string[] arr)
        {
            if (arr.Length < 10) {
                return;
            }

            int i = 0;
            Type = ParseUtils.Str2Int(arr[i++]);
            Frequency = ParseUtils.Str2Int(arr[i++]);
            FromAddr = ParseUtils.Str2Int(arr[i++]);
            TimeStr = arr[i++];
            // Starts from today's midnight and adds the parsed parts. "123045.67" gives today at
            // 12:30:45.670, since the two digits after the point are hundredths and are multiplied
            // by ten into milliseconds.
            Time = System.DateTime.Today;
            int hour = ParseUtils.Str2Int(TimeStr.Substring(0, 2));
            int minute = ParseUtils.Str2Int(TimeStr.Substring(2, 2));
            int second = ParseUtils.Str2Int(TimeStr.Substring(4, 2));
            // Index 6 is the point itself and is skipped.
            int millSecond = ParseUtils.Str2Int(TimeStr.Substring(7, 2)) * 10;
            // Each part is added to the date, so for example 75 seconds carries into the next
            // minute.
            Time = Time.AddHours(hour);
            Time = Time.AddMinutes(minute);
            Time = Time.AddSeconds(second);
            Time = Time.AddMilliseconds(millSecond);
            // Coordinates are kept as the raw degrees-and-minutes text, for example "3015.0", with
            // no conversion to decimal degrees.
            Latitude = arr[i++];
            LatitudeDir = arr[i++];
            Longitude = arr[i++];
            LongitudeDir = arr[i++];
            Height = arr[i++];
            HeightUnit = arr[i++];
        }

        public override string ToString()
        {
            string descType = "信息类型：" + TypeStr;
            string descFrequency = string.Format("报告频度：{0}", Frequency);
            string descAddr = string.Format("用户地址：{0}", FromAddr);
            // The direction letters are not part of this text, only the coordinate digits, and
            // longitude is shown before latitude.
            string descTime = "位置报告时间：" + Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
            string descLongitude = "经度：" + Longitude;
            string descLatitude = "纬度：" + Latitude;
            string descHeight = "高度：" + Height + HeightUnit;
            return "位置报告2.1：【" + descType + ", " + descFrequency + ", " + descAddr + ", " + descTime + ", " + descLongitude + ", " + descLatitude + ", " + descHeight + "】";
        }
    }
}
