namespace BeidouSDK.Protocol.Protocol30.Packet
{
    /// <summary>
    /// These values are explicit and start at 1, so the default value 0 of an uninitialized field
    /// matches no member.
    /// </summary>
    public enum BdLocReportMod
    {
        /// <summary>
        /// RDSS
        /// </summary>
        RDSS = 1,
        /// <summary>
        /// RDSS 附带高度
        /// </summary>
        RDSSWithHeight = 2,
        /// <summary>
        /// RDSS 广义位置
        /// </summary>
        RDSSGeneralized = 3,
        /// <summary>
        /// 普 通 定 位 模 式 ：
        /// 有源无源均开启，
        /// 即根据适配层识
        /// 别到的卫星类型
        /// 位置信息按照普
        /// 通定位模式定位
        /// </summary>
        Normal = 4,
        /// <summary>
        /// 自 适 应 定 位 模
        /// 式：可在有源定
        /// 位和无源定位之
        /// 间切换
        /// </summary>
        Adaptive = 5
    }
}
