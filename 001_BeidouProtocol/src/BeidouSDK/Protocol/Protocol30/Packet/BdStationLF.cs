namespace BeidouSDK.Protocol.Protocol30.Packet
{
    /// <summary>
    /// 留言频度
    /// </summary>
    public enum BdStationLF
    {
        /// <summary>
        /// 留言频度1级
        /// </summary>
        S1_120 = 1,
        /// <summary>
        /// 留言频度2级
        /// </summary>
        S2C_1000 = 2,
        /// <summary>
        /// 保留
        /// </summary>
        Reserved = 3,
        /// <summary>
        /// B2b
        /// </summary>
        B2b_40 = 4
    }
}
