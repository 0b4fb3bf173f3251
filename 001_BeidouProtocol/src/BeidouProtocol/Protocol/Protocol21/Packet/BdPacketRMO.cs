/*
 * Builds the "$CCRMO" transmit control command from a command text, a mode and a frequency.
 */
namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 发射控制指令
    /// </summary>
    public class BdPacketRMO:BasePacket21
    {
        /// <summary>
        /// 指令描述
        /// </summary>
        string command;

        /// <summary>
        /// 发射方式
        /// </summary>
        int mode;

        /// <summary>
        /// 发射频度
        /// </summary>
        int frequency;
        
        public BdPacketRMO(string command, int mode, int frequency)
        {
            this.command = command;
            this.mode = mode;
            this.frequency = frequency;
        }

        public override string GetBody()
        {
            // Modes 3 and 4 blank the command and overwrite the field, so the body starts with a
            // comma. Any command with mode 3 and frequency 0 gives ",3,0".
            if(3 == mode || 4 == mode)
            {
                command = "";
            }
            return string.Format("{0},{1},{2}", command, mode, frequency);
        }

        public override string GetHeader()
        {
            return "$CCRMO";
        }
    }
}
