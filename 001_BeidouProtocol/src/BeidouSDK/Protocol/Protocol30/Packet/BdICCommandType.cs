namespace BeidouSDK.Protocol.Protocol30.Packet
{
    /// <summary>
    /// IC卡命令类型
    /// </summary>
    public enum BdICCommandType
    {
        /// <summary>
        /// 本机卡
        /// </summary>
        SelfIC = 0,
        /// <summary>
        /// 本机群组卡
        /// </summary>
        SelfGroup = 1,
        /// <summary>
        /// 从机用户卡
        /// </summary>
        SlaveUsers = 2,
        /// <summary>
        /// 模式
        /// </summary>
        Mode = 3,
    }
}
