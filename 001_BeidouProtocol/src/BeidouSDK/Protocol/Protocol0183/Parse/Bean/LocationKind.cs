namespace BeidouSDK.Protocol.Protocol0183.Parse.Bean
{
    /// <summary>
    /// 定位类型
    /// </summary>
    public enum LocationKind
    {
        /// <summary>
        /// 未定位
        /// </summary>
        LocationNull = 0,
        /// <summary>
        /// 2D定位
        /// </summary>
        Location2D = 1,
        /// <summary>
        /// 3D定位
        /// </summary>
        Location3D = 2
    }
}
