namespace BeidouSDK.Protocol.Protocol0183.Parse.Bean
{
    /// <summary>
    /// 定位模式
    /// </summary>
    public enum LocationMode
    {
        /// <summary>
        /// 自动手动2D/3D
        /// </summary>
        Auto = 0,
        /// <summary>
        /// 手动2D/3D
        /// </summary>
        Manual = 1
    }
}
