/*
 * Holds one send time and one receipt time as unparsed strings; BdParseHZR fills one for each pair
 * it reads.
 */
namespace BeidouProtocol.Protocol.Protocol21.Parse.Bean
{
    public class ReceiptData21
    {
        /// <summary>
        /// 发信时间
        /// </summary>
        string sendTime;

        /// <summary>
        /// 收信时间
        /// </summary>
        string receiptTime;
        public string SendTime
        {
            set
            {
                sendTime = value;
            }
            get
            {
                return sendTime;
            }
        }
        public string ReceiptTime
        {
            set
            {
                receiptTime = value;
            }
            get
            {
                return receiptTime;
            }
        }
        /// <summary>
        /// The constructor writes the backing fields directly, and the setters add no checks.
        /// </summary>
        public ReceiptData21(string sendTime, string receiptTime)
        {
            this.sendTime = sendTime;
            this.receiptTime = receiptTime;
        }


        /// <summary>
        /// Renders as "[发送时间：a - 接收时间：b]", and a null time prints as nothing.
        /// </summary>
        public override string ToString()
        {
            return "["+"发送时间：" + SendTime + " - " + "接收时间：" + ReceiptTime + "]";
        }
    }
}
