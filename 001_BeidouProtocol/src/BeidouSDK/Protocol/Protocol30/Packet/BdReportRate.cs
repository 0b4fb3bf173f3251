namespace BeidouSDK.Protocol.Protocol30.Packet
{
    /// <summary>
    /// The values start at 1, so an unassigned field holding 0 matches none of these rates.
    /// </summary>
    public enum BdReportRate
    {
        /// <summary>
        /// 每帧两次最大定位间隔
        /// </summary>
        Rate1 = 1,
        /// <summary>
        /// 两帧时间搬移间隔
        /// </summary>
        Rate2 = 2,
        /// <summary>
        /// 前后滑动不超 180s
        /// </summary>
        Rate3 = 3,
        /// <summary>
        /// 定位结果
        /// </summary>
        Rate4 = 4
    }
}
