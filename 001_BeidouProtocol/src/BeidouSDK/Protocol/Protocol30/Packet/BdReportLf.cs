namespace BeidouSDK.Protocol.Protocol30.Packet
{
    /// <summary>
    /// 定位信息分级上报
    /// </summary>
    public enum BdReportLf
    {
        /// <summary>
        /// 自适应
        /// </summary>
        Adaption = 0,
        /// <summary>
        /// 分级 0（北斗 2 有源）
        /// </summary>
        Lf0_Bd2 = 1,
        /// <summary>
        /// 分级 1（北斗 3 有源）
        /// </summary>
        Lf1_Bd3 = 2,
        /// <summary>
        /// 分级 2（北斗 3 有源）
        /// </summary>
        Lf2_Bd3 = 3,
        /// <summary>
        /// 分级 3（1 度 分钟 仅无源）
        /// </summary>
        Lf3 = 4,
        /// <summary>
        /// 分级 4（仅无源，0.1*0.1度 不适用轨迹模式）
        /// </summary>
        Lf4_Global = 5
    }
}
