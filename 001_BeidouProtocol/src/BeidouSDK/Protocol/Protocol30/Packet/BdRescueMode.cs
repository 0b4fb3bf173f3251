namespace BeidouSDK.Protocol.Protocol30.Packet
{
    /// <summary>
    /// 求救模式
    /// </summary>
    public enum BdRescueMode
    {
        /// <summary>
        /// 报文请求
        /// </summary>
        Request = 1,
        /// <summary>
        /// 撤销求救
        /// </summary>
        Cancel = 2,
        /// <summary>
        /// 认证帧
        /// </summary>
        Authentication = 3
    }
}
