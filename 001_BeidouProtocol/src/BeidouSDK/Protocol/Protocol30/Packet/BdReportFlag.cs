namespace BeidouSDK.Protocol.Protocol30.Packet
{
    /// <summary>
    /// The values start at 1, so 0 is not a defined flag.
    /// </summary>
    public enum BdReportFlag
    {
        /// <summary>
        /// 紧急消息
        /// </summary>
        Emergency = 1,
        /// <summary>
        /// 普通汇报
        /// </summary>
        Normal = 2,
        /// <summary>
        /// 精准遥测 
        /// </summary>
        Precise = 3,
    }
}
