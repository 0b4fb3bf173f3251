/*
 * Converts text fields to numbers and coordinates to display text. The parse helpers return 0 for
 * null, empty or unparsable input, so 0 also stands for failure.
 */
using System;

namespace BeidouProtocol.Protocol.Utils
{
    public class ParseUtils
    {
        /// <summary>
        /// 将字符串转为double 若没有进行处理返回0
        /// </summary>
        /// <param name="str">待转换的字符串</param>
        /// <returns></returns>
        public static double Str2Double(string str) {
            double result = 0;

            if (string.IsNullOrEmpty(str)) return result;

            try
            {
                // Double.Parse uses the current culture's number format.
                result = Double.Parse(str);
                return result;
            }
            catch (Exception) { 
                return 0;
            }
        }

        public static int Str2Int(string str)
        {
            int result = 0;

            if (string.IsNullOrEmpty(str)) return result;

            try
            {
                result = int.Parse(str);
                return result;
            }
            catch (Exception) { 
                return 0;
            }
        }

        public static double GetLngLat(string val, string dir)
        {
            if ((val == null) || (dir == null)) return 0;

            int sign = 1;
            // Any direction other than "S" or "W" counts as positive.
            if (((dir == "S") || (dir == "W")))
            {
                sign = -1;
            }

            double d_val = Str2Double(val);
            // The value is read as degrees times 100 plus minutes. Example: "3958.2" with "N"
            // gives 39 degrees and 58.2 minutes, so 39 + 58.2/60 = 39.97; with "S" or "W" it
            // becomes -39.97.
            int val_d = (int)(d_val / 100);
            double val_f = d_val - (val_d * 100);
            return (val_d + (val_f / 60)) * sign;
        }
     
        /// <summary>
        /// 根据经度生成对应文本。E:东经 W:西经
        /// </summary>
        /// <param name="longitude"></param>
        /// <returns></returns>
        public static string GetLongitudeStr(double longitude)
        {
            string dire = "E";
            if (longitude < 0)
            {
                dire = "W";
            }
            longitude = Math.Abs(longitude);
            // The sign only picks the letter. The magnitude is split into whole degrees, whole
            // minutes and seconds rounded to four places. Example: -116.5 gives "116°30′0″W".
            int lng_d = (int)(longitude);
            longitude -= lng_d;
            longitude *= 60;
            int lng_f = (int)(longitude);
            longitude -= lng_f;
            longitude *= 60;
            double lng_s = Math.Round(longitude, 4);
            return string.Format("{0}°{1}′{2}″{3}", lng_d, lng_f, lng_s, dire);
        }

        /// <summary>
        /// 根据纬度生成对应文本。N:北 S:南
        /// </summary>
        /// <param name="latitude"></param>
        /// <returns></returns>
        public static string GetLatitudeStr(double latitude)
        {
            string dire = "N";
            if (latitude < 0)
            {
                dire = "S";
            }
            latitude = Math.Abs(latitude);
            // Example: 39.97 gives 39 degrees; 0.97*60 = 58.2, so 58 minutes; and 0.2*60 = 12
            // seconds, shown as "39°58′12″N".
            int lat_d = (int)(latitude);
            latitude -= lat_d;
            latitude *= 60;
            int lat_f = (int)(latitude);
            latitude -= lat_f;
            latitude *= 60;
            double lat_s = Math.Round(latitude, 4);
            return string.Format("{0}°{1}′{2}″{3}", lat_d, lat_f, lat_s, dire);
        }
    }
}
