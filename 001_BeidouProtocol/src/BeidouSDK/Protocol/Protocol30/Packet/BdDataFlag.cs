namespace BeidouSDK.Protocol.Protocol30.Packet
{
    /// <summary>
    /// 标志
    /// </summary>
    public enum BdDataFlag
    {
        /// <summary>
        /// 即时
        /// </summary>
        Immediately = 0,
        /// <summary>
        /// E-MAIL
        /// </summary>
        EMail = 1
    }
}
