/*
 * Builds the "$CCDWA" distress alarm command: the user address, "A" for emergency or "V"
 * otherwise, some fixed fields, then the frequency.
 */
namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 遇险报警申请
    /// </summary>
    public class BdPacketDWA : BasePacket21
    {
        int userAddr;
        /// <summary>
        /// 报警类型
        /// </summary>
        bool isEmergency;
        /// <summary>
        /// 发送频度
        /// </summary>
        int frequency;

        public BdPacketDWA(int userAddr, bool isEmergency, int frequency)
        {
            this.userAddr = userAddr;
            this.isEmergency = isEmergency;
            this.frequency = frequency;
        }

        public override string GetBody()
        {
            // The default "V" stands for the non-emergency case and is replaced only when
            // isEmergency is true.
            string alarmFlag = "V";
            if (isEmergency)
            {
                alarmFlag = "A";
            }
            // Only three of the nine fields vary; (1234, true, 60) gives "1234,A,1,L,,0,,,60".
            return string.Format("{0},{1},1,L,,0,,,{2}", userAddr, alarmFlag, frequency);
        }

        public override string GetHeader()
        {
            return "$CCDWA";
        }
    }
}
