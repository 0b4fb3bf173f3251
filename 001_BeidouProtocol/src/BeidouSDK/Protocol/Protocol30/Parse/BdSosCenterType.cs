namespace BeidouSDK.Protocol.Protocol30.Parse
{
    /// <summary>
    /// These values are explicit and start at 1, so a field holding 0 does not name any center
    /// type.
    /// </summary>
    public enum BdSosCenterType
    {
        /// <summary>
        /// 汇报规则更新,接收终端自检报文
        /// </summary>
        Receipt = 1,
        /// <summary>
        /// 远程控制
        /// </summary>
        Control = 2,
        /// <summary>
        /// 认证帧
        /// </summary>
        Authentication = 3,
        /// <summary>
        /// 援助觉醒
        /// </summary>
        HelpAwaken = 4
    }
}
