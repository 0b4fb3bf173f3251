/*
 * Builds the "$CCLZM" zeroing command from a mode and a zero value.
 */
namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 置零命令
    /// </summary>
    public class BdPacketLZM : BasePacket21
    {
        /// <summary>
        /// 置零方式
        /// </summary>
        int mode;

        /// <summary>
        /// 置零值
        /// </summary>
        int zeroVal;

        public BdPacketLZM(int mode, int zeroVal)
        {
            this.mode = mode;
            this.zeroVal = zeroVal;
        }

        public override string GetBody()
        {
            string zeroValText = zeroVal.ToString();
            // Mode 1 sends the value field empty but keeps its comma: (1, 30) gives "1," while (0,
            // 30) gives "0,30".
            if (1 == mode)
            {
                zeroValText = "";
            }
            return string.Format("{0},{1}", mode, zeroValText);
        }

        public override string GetHeader()
        {
            return "$CCLZM";
        }
    }
}
