namespace BeidouSDK.Protocol.Protocol30.Parse
{
    /// <summary>
    /// 定位模式
    /// </summary>
    public enum BdRxLocMode
    {
        /// <summary>
        /// RDSS
        /// </summary>
        RDSS = 1,
        /// <summary>
        /// RDSS广义
        /// </summary>
        RDSSGeneralized = 2,
        /// <summary>
        /// 普通
        /// </summary>
        Normal = 3,
        /// <summary>
        /// 自适应
        /// </summary>
        SOS = 4
    }

}
