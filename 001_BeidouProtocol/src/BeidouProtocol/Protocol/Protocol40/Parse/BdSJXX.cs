/*
 * Decodes a 7-byte time message: a 2-byte year and one byte each for month, day, hour, minute and
 * second. ParseBody stores the parts, rebuilds them into a DateTime and derives the tick timestamp
 * and a text form from it. The properties only store and return these values. Parsing runs once,
 * from the constructor.
 */
using System;
using BeidouProtocol.Protocol.Protocol40;
using BeidouProtocol.Protocol.Protocol40.Packet;
using BeidouProtocol.Utils;
using System.Globalization;

namespace BeidouProtocol.Protocol.Protocol40.Parse
{
    /// <summary>
    /// 授时信息
    /// $SJXX：长度7字节
    /// 年 月 日 时 分 秒
    /// 2字节 1 1 1 1 1 1
    /// </summary>
    public class BdSJXX : BaseParse40
    {
        /// <summary>
        /// 年
        /// </summary>
        private int year;
        /// <summary>
        /// 月
        /// </summary>
        private int month;
        /// <summary>
        /// 日
        /// </summary>
        private int day;
        /// <summary>
        /// 时
        /// </summary>
        private int hour;
        /// <summary>
        /// 分
        /// </summary>
        private int minute;
        /// <summary>
        /// 秒
        /// </summary>
        private int second;
        /// <summary>
        /// 时间戳
        /// </summary>
        private long timestamp;
        /// <summary>
        /// 时间
        /// </summary>
        private String desc_Time;
        /// <summary>
        /// 时间
        /// </summary>
        private DateTime time;

        public int Year
        {
            get
            {
                return year;
            }

            set
            {
                this.year = value;
            }
        }

        public int Month
        {
            get
            {
                return month;
            }

            set
            {
                this.month = value;
            }
        }

        public int Day
        {
            get
            {
                return day;
            }

            set
            {
                this.day = value;
            }
        }

        public int Hour
        {
            get
            {
                return hour;
            }

            set
            {
                this.hour = value;
            }
        }

        public int Minute
        {
            get
            {
                return minute;
            }

            set
            {
                this.minute = value;
            }
        }

        public int Second
        {
            get
            {
                return second;
            }

            set
            {
                this.second = value;
            }
        }

        public long Timestamp
        {
            get
            {
                return timestamp;
            }

            set
            {
                this.timestamp = value;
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
                this.desc_Time = value;
            }
        }

        public DateTime Time
        {
            get
            {
                return time;
            }

            set
            {
                this.time = value;
            }
        }

        public BdSJXX(byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(byte[] datas)
        {
            // A body shorter than seven bytes leaves every field at its default; bytes past the
            // seventh are ignored.
            if (datas.Length < 7)
            {
                return;
            }
            var currentIndex = 0;
            // The year is the only two-byte field, so the index moves by 2 here and by 1 for each
            // later field.
            this.Year = DataConvert.Bytes2Int(DataConvert.SubBytes(datas, currentIndex, 2));
            currentIndex += 2;
            // Each byte is taken as an unsigned value from 0 to 255, with no range check before
            // the date is built.
            this.Month = datas[currentIndex++];
            this.Day = datas[currentIndex++];
            this.Hour = datas[currentIndex++];
            this.Minute = datas[currentIndex++];
            this.Second = datas[currentIndex++];

            // 设置时间
            this.Time = DateTime.ParseExact(string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", this.Year, this.Month, this.Day,this.Hour, this.Minute, this.Second), "yyyy-MM-dd HH:mm:ss",CultureInfo.InvariantCulture);
            // The date is built through a zero-padded string so that it fits the MM, dd and HH
            // patterns: month 3, day 7 and hour 9 become "-03-07 09:". An impossible date, such as
            // month 0 or 31 April, makes ParseExact throw a FormatException and leaves Time,
            // Timestamp and Desc_Time unset. Ticks counts 100-nanosecond intervals from
            // 0001-01-01.
            this.Timestamp = this.Time.Ticks;
            // ToString uses the current culture, so this text can differ between machines while
            // Time does not.
            this.Desc_Time = this.Time.ToString();
        }
    }
}
