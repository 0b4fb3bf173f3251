namespace BeidouProtocol.Protocol
{
    /// <summary>
    /// 打包接口
    /// </summary>
    public interface BasePacket
    {
        /// <summary>
        /// 获取报文头
        /// </summary>
        /// <returns></returns>
        string GetHeader();

        /// <summary>
        /// 打包
        /// </summary>
        void Packet();

        /// <summary>
        /// 获取报文字节码信息
        /// </summary>
        /// <returns></returns>
        byte[] GetBytes();
    }
}
