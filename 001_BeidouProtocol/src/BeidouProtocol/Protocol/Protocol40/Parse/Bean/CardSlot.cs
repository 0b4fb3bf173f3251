/*
 * Holds a subordinate user's address and wait time. It is built either from the two values or from
 * 4 bytes: a 3-byte address followed by a one-byte time.
 */
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Parse.Bean
{
    public class CardSlot
    {
        /**
         * 下属用户地址
         */
        int addr;
        /**
         * 下属用户设备调整的间隔时间
         */
        int waitTime;

        public int Addr
        {
            get
            {
                return addr;
            }

            set
            {
                this.addr = value;
            }
        }

        public int WaitTime
        {
            get
            {
                return waitTime;
            }

            set
            {
                this.waitTime = value;
            }
        }

        public CardSlot(int addr, int waitTime)
        {
            this.addr = addr;
            this.waitTime = waitTime;
        }

        public CardSlot(byte[] datas)
        {
            // A null array, or one shorter than 4 bytes, leaves both values at 0; bytes past the
            // fourth are ignored.
            if (datas != null && datas.Length >= 4)
            {
                this.addr = DataConvert.Bytes2Int(DataConvert.SubBytes(datas, 0, 3));
                this.waitTime = datas[3];
            }
        }
    }
}
