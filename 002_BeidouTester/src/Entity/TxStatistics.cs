namespace BeidouTester.Entity
{
    /// <summary>
    /// 发送统计
    /// </summary>
    public class TxStatistics
    {
        /// <summary>
        /// 发送次数（收到反馈的发送）
        /// </summary>
        public int TxNumber;

        /// <summary>
        /// 接收的短报文数
        /// </summary>
        public int RxNumber;

        /// <summary>
        /// 成功反馈数
        /// </summary>
        public int Feedback;
    }
}
