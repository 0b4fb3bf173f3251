/*
 * Builds the "$DWSQ" positioning request. Its body is a flag byte, two zero spare fields and the
 * update frequency.
 */
using BeidouProtocol.Utils;
using System;
using System.Linq;

namespace BeidouProtocol.Protocol.Protocol40.Packet
{
    /**
     * 定位申请
     */
    public class BdDWSQ : BasePacket40
    {
        /**
         * 是否紧急定位
         */
        private bool isEmergency;
        /**
         * 更新频率
         */
        private int frequency = 60;

        public BdDWSQ(int userAddr, bool isEmergency, int frequency)
        {
            SetUserAddr(userAddr);
            this.isEmergency = isEmergency;
            this.frequency = frequency;
        }

        public override byte[] GetBody()
        {
            Byte flag = 0;
            if (this.isEmergency)
            {
                // 0x24 marks an emergency request; otherwise the flag byte is 0.
                flag = 0x24;
            }
            Byte[] body = new Byte[0];
            body = DataConvert.Append(body, new byte[] { flag });
            // Each spare field has the width that Int2Bytes gives when no length is passed.
            body = DataConvert.Append(body, DataConvert.Int2Bytes(0));
            body = DataConvert.Append(body, DataConvert.Int2Bytes(0));//两个备用
            // The frequency takes two bytes; the field's default of 60 is always overwritten by
            // the constructor's value.
            body = DataConvert.Append(body, DataConvert.Int2Bytes(this.frequency, 2));
            return body;
        }

        public override string GetHeader()
        {
            return "$DWSQ";
        }
    }
}
