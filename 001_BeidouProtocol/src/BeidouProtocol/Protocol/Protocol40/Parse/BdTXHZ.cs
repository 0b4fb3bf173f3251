/*
 * Decodes a receipt list. The first byte gives the count, and each following 4-byte group becomes
 * one ReceiptData holding the send and receipt hour and minute. Parsing runs once, from the
 * constructor, and adds to Receipts.
 */
using System.Collections.Generic;
using BeidouProtocol.Protocol.Protocol40;
using BeidouProtocol.Protocol.Protocol40.Packet;
using BeidouProtocol.Utils;
using BeidouProtocol.Protocol.Protocol40.Parse.Bean;

namespace BeidouProtocol.Protocol.Protocol40.Parse
{
    /// <summary>
    /// 应答通信回执信息
    /// 描述主机在所有信道上收到的定时应答通信回执
    /// </summary>
    public class BdTXHZ : BaseParse40
    {
        /// <summary>
        /// 数量
        /// </summary>
        private byte num;
        /// <summary>
        /// 定时应答回执集合 发送时+发送分+收到时+收到分
        /// </summary>
        List<ReceiptData> receipts = new List<ReceiptData>();

        public byte Num
        {
            get
            {
                return num;
            }

            set
            {
                this.num = value;
            }
        }

        public List<ReceiptData> Receipts
        {
            get
            {
                return receipts;
            }

            set
            {
                this.receipts = value;
            }
        }

        public BdTXHZ(byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(byte[] datas)
        {
            if (datas.Length < 1)
            {
                return;
            }
            var currentIndex = 0;
            this.Num = datas[currentIndex++];
            if (this.Num > 0)
            {
                int len = this.Num * 4;
                // The groups are read only when the body is longer than count times 4, that is at
                // least 1 + 4n bytes: a count of 2 needs 9 bytes. A shorter body keeps Num but
                // adds no receipts.
                if (datas.Length > len)
                {
                    for (int i = 0; i < this.Num; i++)
                    {
                        // The groups start at index 1, right after the count byte.
                        this.Receipts.Add(new ReceiptData(DataConvert.SubBytes(datas, currentIndex, 4)));
                        currentIndex += 4;
                    }
                }
            }
        }
    }
}
