/*
 * Builds the "$CCWAA" position report command, a body of ten fields that starts with the fixed
 * type 1. One constructor takes every field as ready-made text. The other takes signed decimal
 * degrees and a height, stamps the local clock as hhmmss.00 and converts each coordinate to
 * degrees and two-digit minutes with a direction letter. GetBody writes latitude before longitude,
 * although both constructors take longitude first.
 */
using System;
using System.Globalization;

namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 位置信息传输
    /// </summary>
    public class BdPacketWAA : BasePacket21
    {
        /// <summary>
        /// 类型
        /// </summary>
        const int type = 1;

        /// <summary>
        /// 位置汇报频度
        /// </summary>
        int frequency;

        /// <summary>
        /// 目的用户地址
        /// </summary>
        int toAddr;

        /// <summary>
        /// 时间
        /// </summary>
        string time;

        /// <summary>
        /// 经度
        /// 用户机经度数据
        /// </summary>
        string longitude;
        string longitudeDir;

        /// <summary>
        /// 纬度
        /// 用户机纬度数据
        /// </summary>
        string latitude;
        string latitudeDir;

        /// <summary>
        /// 高度
        /// 用户机高度数据
        /// </summary>
        string height;
        string heightUnit;

        /// <summary>
        /// 位置信息传输指令
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="toAddr"></param>
        /// <param name="time"></param>
        /// <param name="longitude"></param>
        /// <param name="longitudeDir"></param>
        /// <param name="latitude"></param>
        /// <param name="latitudeDir"></param>
        /// <param name="height"></param>
        /// <param name="heightUnit"></param>
        public BdPacketWAA(int frequency, int toAddr, string time, string longitude, string longitudeDir, string latitude, string latitudeDir, string height, string heightUnit)
        {
            // The strings are stored unchanged and written exactly as given.
            this.frequency = frequency;
            this.toAddr = toAddr;
            this.time = time;
            this.longitude = longitude;
            this.longitudeDir = longitudeDir;
            this.latitude = latitude;
            this.latitudeDir = latitudeDir;
            this.height = height;
            this.heightUnit = heightUnit;
        }
        public BdPacketWAA(int frequency, int toAddr, double longitude, double latitude, double height)
        {
            this.frequency = frequency;
            this.toAddr = toAddr;

            //获取当前时间
            DateTime today = System.DateTime.Now;
            // Uses local time from DateTime.Now, not UTC, and the hundredths are always "00":
            // 09:05:07 gives "090507.00".
            this.time = String.Format("{0:00}{1:00}{2:00}.00", today.Hour, today.Minute, today.Second);

            //经度
            // The sign only picks the direction letter; the digits are written from the magnitude.
            bool west = longitude < 0;
            longitude = Math.Abs(longitude);
            // Whole degrees come first; the remainder times 60 gives minutes. For 120.125, du is
            // 120 and the minutes are 7.5, so fen is 7 and 0.5 remains.
            int du = (int)longitude;
            longitude = longitude - du;
            longitude = longitude * 60;
            int fen = (int)longitude;
            longitude = longitude - fen;
            // The remainder's digits after the point become the minute fraction. A whole remainder
            // prints as "0" with no point, so the default "0" is kept. 120.125 ends as "12007.5",
            // and -0.75 ends as "045.0" with "W".
            string[] minuteParts = longitude.ToString(CultureInfo.InvariantCulture).Split('.');
            string minuteFraction = "0";
            if (minuteParts.Length >=2)
            {
                minuteFraction = minuteParts[1];
            }
            // Degrees are not padded; only minutes are padded, to two digits.
            this.longitude = String.Format("{0}{1:00}.{2}", du, fen, minuteFraction);
            this.longitudeDir = "E";
            if(west)
            {
                this.longitudeDir = "W";
            }

            //纬度
            bool south = latitude < 0;
            // Latitude goes through the same steps, and a negative value picks "S".
            latitude = Math.Abs(latitude);
            du = (int)latitude;
            latitude = latitude - du;
            latitude = latitude * 60;
            fen = (int)latitude;
            latitude = latitude - fen;
            minuteParts = latitude.ToString(CultureInfo.InvariantCulture).Split('.');
            minuteFraction = "0";
            if (minuteParts.Length >= 2)
            {
                minuteFraction = minuteParts[1];
            }
            this.latitude = String.Format("{0}{1:00}.{2}", du, fen, minuteFraction);
            this.latitudeDir = "N";
            if (south)
            {
                this.latitudeDir = "S";
            }

            //高度
            this.height = height.ToString(CultureInfo.InvariantCulture);
            // The height text above uses invariant culture, so 12.5 is written "12.5" in any
            // locale; the unit is always "M".
            this.heightUnit = "M"; 
        }
        public override string GetBody()
        {
            // The order is type, frequency, address, time, latitude, its letter, longitude, its
            // letter, height, unit.
            return String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}", type, frequency, toAddr, time, latitude, latitudeDir, longitude, longitudeDir, height, heightUnit);
        }

        public override string GetHeader()
        {
            return "$CCWAA";
        }
    }
}
