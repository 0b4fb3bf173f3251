namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 终端设备信息及工作状态查询
    /// </summary>
    public class BdPacketCXA : BasePacket21
    {
        /// <summary>
        /// 查询类型
        /// 
        /// 0：用户机信息状态 
        /// 1：用户机工作状态 
        /// 2：用户机自检结果 
        /// 3：入站信号电平和信噪比 
        /// 4：短报文自发自收 
        /// 5：终端设备状态和信号强度 
        /// </summary>
        int type;

        /// <summary>
        /// 响应方式
        /// 
        /// 0：服务机接收到的查询信息，由用户机直接响应。 
        /// 1：服务机接收到的查询信息，发给查询目的地址响应。
        /// </summary>
        int mode;

        /// <summary>
        /// 查询目的地址
        /// 
        /// 当响应方式为方式“0”时：
        /// 指服务机接收到的查询信息。 
        /// 当响应方式为方式“1” ：
        /// 指查询目的的地址，服务机接收到的查询信息，发给该地址响应，用户机接收到该查询，不做响应。 如服务机接收到的查询信息为：$CCRQQ，2012345，A，6，1*5F，查询目的地址为3012345，收到后发送 $CCRQQ，3012345,6012345,Y,Y,,N,N ，4012345用户机收到该查询信息不响应
        /// </summary>
        int queryAddr;

        /// <summary>
        /// Arguments are written in constructor order: type, mode, query address.
        /// </summary>
        public BdPacketCXA(int type, int mode, int queryAddr)
        {
            this.type = type;
            this.mode = mode;
            this.queryAddr = queryAddr;
        }

        public override string GetBody()
        {
            return string.Format("{0},{1},{2}", type, mode, queryAddr);
        }

        public override string GetHeader()
        {
            return "$CCCXA";
        }
    }
}
