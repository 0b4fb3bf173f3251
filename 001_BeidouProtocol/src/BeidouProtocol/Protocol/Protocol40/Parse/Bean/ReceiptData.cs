/*
 * Holds one receipt entry from 4 bytes: send hour, send minute, receipt hour and receipt minute.
 * Each hour and minute pair is also turned into a DateTime on the current day, with seconds at 0.
 */
using System;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Parse.Bean
{
    public class ReceiptData
    {
        private byte sendHour;
        private byte sendMinute;
        private DateTime sendTime;
        private byte receiptHour;
        private byte receiptMinute;
        private DateTime receiptTime;

        public byte SendHour
        {
            get
            {
                return sendHour;
            }

            set
            {
                this.sendHour = value;
            }
        }

        public byte SendMinute
        {
            get
            {
                return sendMinute;
            }

            set
            {
                this.sendMinute = value;
            }
        }

        public DateTime SendTime
        {
            get
            {
                return sendTime;
            }

            set
            {
                this.sendTime = value;
            }
        }

        public byte ReceiptHour
        {
            get
            {
                return receiptHour;
            }

            set
            {
                this.receiptHour = value;
            }
        }

        public byte ReceiptMinute
        {
            get
            {
                return receiptMinute;
            }

            set
            {
                this.receiptMinute = value;
            }
        }

        public DateTime ReceiptTime
        {
            get
            {
                return receiptTime;
            }

            set
            {
                this.receiptTime = value;
            }
        }

        public ReceiptData(byte[] datas)
        {
            // A null array, or one shorter than 4 bytes, leaves all values at their defaults.
            if (datas != null && datas.Length >= 4)
            {
                // One DateTime.Now is read for both times, so they always share a date. A message
                // sent before midnight and received after it gets a ReceiptTime earlier than its
                // SendTime.
                DateTime now = DateTime.Now;
                int currentIndex = 0;
                this.SendHour = datas[currentIndex++];
                this.SendMinute = datas[currentIndex++];
                // An hour above 23 or a minute above 59 makes the DateTime constructor throw
                // ArgumentOutOfRangeException.
                SendTime = new DateTime(now.Year, now.Month, now.Day, this.SendHour, this.SendMinute, 0);
                this.ReceiptHour = datas[currentIndex++];
                this.ReceiptMinute = datas[currentIndex++];
                ReceiptTime = new DateTime(now.Year, now.Month, now.Day, this.ReceiptHour, this.ReceiptMinute, 0);
            }
        }

    }
}
