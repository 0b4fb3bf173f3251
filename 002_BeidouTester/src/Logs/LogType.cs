namespace BeidouTester.Logs
{
    /// <summary>
    /// 日志类型，每种类型每天一个文件
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// 发送
        /// </summary>
        Send,
        /// <summary>
        /// 接收的原始数据
        /// </summary>
        Receive,
        /// <summary>
        /// 接收的短报文
        /// </summary>
        ReceiveMsg,
        /// <summary>
        /// 接收的定位信息
        /// </summary>
        ReceiveLocation
    }
}
