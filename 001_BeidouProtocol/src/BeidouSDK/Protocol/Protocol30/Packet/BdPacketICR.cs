/*
 * Builds a $CCICR command whose body is the numeric value of the BdICCommandType followed by the
 * frame number, comma-separated. For example, a type with value 0 and frame 1 gives "0,1".
 */
namespace BeidouSDK.Protocol.Protocol30.Packet
{
    /// <summary>
    /// IC卡信息读写协议
    /// </summary>
    public class BdPacketICR : BasePacket30
    {
        public BdICCommandType CmdType;
        public int Frame;
        public BdPacketICR(BdICCommandType cmdType,int frame)
        {
            CmdType = cmdType;
            Frame = frame;
        }
        public override string GetBody()
        {
            return string.Format("{0},{1}",(int)CmdType,Frame);
        }

        public override string GetHeader()
        {
            return "$CCICR";
        }
    }
}
