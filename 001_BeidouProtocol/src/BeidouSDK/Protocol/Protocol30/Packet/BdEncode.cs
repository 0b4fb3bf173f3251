namespace BeidouSDK.Protocol.Protocol30.Packet
{
    /// <summary>
    /// 编码格式
    /// </summary>
    public enum BdEncode
    {
        /// <summary>
        /// 汉字
        /// </summary>
        Hanzi = 1,
        /// <summary>
        /// 编码
        /// </summary>
        Code = 2,
        /// <summary>
        /// 混合编码
        /// </summary>
        Mix = 3,
        /// <summary>
        /// 压缩汉字，12bit
        /// </summary>
        CompressHanzi = 4,
        /// <summary>
        /// 压缩编码，6bit
        /// </summary>
        CompressCode = 5
    }
}
