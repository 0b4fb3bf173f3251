using System;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Parse.Bean
{
    /// <summary>
    /// 用户持续更新的位置信息数据格式
    /// 小时 分 秒 毫秒 各1字节
    /// 经度 度 分 秒 0.1秒 各1字节
    /// 纬度 度 分 秒 0.1秒 各1字节
    /// 高度 2字节：bit14为正负标志，低14位为高度值
    /// 高度异常值正负标志  1字节
    /// 高度异常值  1字节
    /// </summary>
    public class PositionData
    {
        /// <summary>
        /// 小时
        /// </summary>
        public int Hour;
        /// <summary>
        /// 分钟
        /// </summary>
        public int Minute;
        /// <summary>
        /// 秒
        /// </summary>
        public int Second;
        /// <summary>
        /// 毫秒
        /// </summary>
        public int MiniSecond;
        /// <summary>
        /// 时间戳
        /// </summary>
        private long timestamp;
        /// <summary>
        /// 时间
        /// </summary>
        private String desc_Time;

        /// <summary>
        /// 经度：度
        /// </summary>
        public int LongD;
        /// <summary>
        /// 经度：分钟
        /// </summary>
        public int LongM;
        /// <summary>
        /// 经度：秒
        /// </summary>
        public int LongS;
        /// <summary>
        /// 经度：0.1秒
        /// </summary>
        public int LongSs;
        /// <summary>
        /// 经度
        /// </summary>
        private double longitude;
        /// <summary>
        /// 经度：描述
        /// </summary>
        private String desc_Longitude;

        /// <summary>
        /// 纬度：度
        /// </summary>
        public int LatD;
        /// <summary>
        /// 纬度：分钟
        /// </summary>
        public int LatM;
        /// <summary>
        /// 纬度：秒
        /// </summary>
        public int LatS;
        /// <summary>
        /// 纬度：0.1秒
        /// </summary>
        public int LatSs;
        /// <summary>
        /// 纬度
        /// </summary>
        private double latitude;
        /// <summary>
        /// 纬度：描述
        /// </summary>
        private String desc_Latitude;
        /// <summary>
        /// 高度
        /// </summary>
        public int Height;
        /// <summary>
        /// 高度异常值
        /// </summary>
        public int DtHeight;

        public long Timestamp
        {
            get
            {
                return timestamp;
            }
            set
            {
                timestamp = value;
            }
        }

        public double Longitude
        {
            get
            {
                return longitude;
            }

            set
            {
                longitude = value;
            }
        }

        public double Latitude
        {
            get
            {
                return latitude;
            }

            set
            {
                latitude = value;
            }
        }

        public string Desc_Time
        {
            get
            {
                return desc_Time;
            }

            set
            {
                desc_Time = value;
            }
        }

        public string Desc_Longitude
        {
            get
            {
                return desc_Longitude;
            }

            set
            {
                desc_Longitude = value;
            }
        }

        public string Desc_Latitude
        {
            get
            {
                return desc_Latitude;
            }

            set
            {
                desc_Latitude = value;
            }
        }

        /// <summary>
        /// 由数据解析位置信息
        /// </summary>
        public PositionData(byte[] bytes)
        {
            // The 16 bytes checked here cover time, longitude and latitude. The height bytes 16 to
            // 19 are read only when present, as in DWXX; BDXSD carries the first 16 alone.
            if (bytes == null || bytes.Length < 16)
            {
                return;
            }
            int wholeSeconds = 0;
            int index = 0;
            this.Hour = bytes[index++];
            this.Minute = bytes[index++];
            this.Second = bytes[index++];
            this.MiniSecond = bytes[index++];
            DateTime now = DateTime.Today;
            // The date comes from the local clock, because the frame carries only the time of day.
            // MiniSecond is not used in the timestamp.
            DateTime time = new DateTime(now.Year, now.Month, now.Day, Hour, Minute, Second);
            this.Timestamp = time.Ticks;
            this.Desc_Time = time.ToString();
            
            this.LongD = bytes[index++];
            this.LongM = bytes[index++];
            this.LongS = bytes[index++];
            this.LongSs = bytes[index++];
            // LongSs / 10 is integer division, so the tenths only add a whole second once they
            // reach 10. For example, S=12 and Ss=7 gives 12.
            wholeSeconds = this.LongS + this.LongSs / 10;
            this.Longitude = (float)(this.LongD + (this.LongM / 60.0) + (wholeSeconds / 3600.0));
            this.Desc_Longitude = this.LongD + "°" + this.LongM + "′" + wholeSeconds + "″";

            this.LatD = bytes[index++];
            this.LatM = bytes[index++];
            this.LatS = bytes[index++];
            this.LatSs = bytes[index++];
            wholeSeconds = this.LatS + this.LatSs / 10;
            this.Latitude = (float)(this.LatD + (this.LatM / 60.0) + (wholeSeconds / 3600.0));
            this.Desc_Latitude = this.LatD + "°" + this.LatM + "′" + wholeSeconds + "″";

            if (bytes.Length < 20)
            {
                return;
            }
            byte signFlag = bytes[index];
            // Bit 0x40 of the first height byte marks a negative height, and the low 14 bits (&
            // 0x3FFF) hold the magnitude.
            signFlag = (byte)(0x40 & signFlag);
            byte[] heightBytes = DataConvert.SubBytes(bytes, index, 2);
            index += 2;
            this.Height = DataConvert.Bytes2Int(heightBytes) & 0x3FFF;
            if (0 != signFlag)
            {
                this.Height = -this.Height;
            }
            // The separate sign byte for the height anomaly counts as negative only when it equals
            // exactly 1.
            signFlag = bytes[index++];
            this.DtHeight = bytes[index++];
            if (1 == signFlag)
            {
                this.DtHeight = -this.DtHeight;
            }
        }

        public override string ToString()
        {
            return "[" +
                 "Time=" + Desc_Time +
                 ",Longitude=" + Desc_Longitude +
                 ",Latitude=" + Desc_Latitude +
                 ",Height=" + Height +
                 ",DtHeight=" + DtHeight +
                 "]";
        }
    }
}
