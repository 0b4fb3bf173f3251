namespace BeidouSDK.Protocol
{
    /// <summary>
    /// 协议版本
    /// </summary>
    public enum BdProtocolVersion
    {
        /// <summary>
        /// 4.0
        /// </summary>
        BD4_0,
        /// <summary>
        /// 2.1 北斗卫星双向定位通信
        /// </summary>
        BD2_1,
        /// <summary>
        /// 3.0
        /// </summary>
        BD3,
    }
}
