/*
 * Decodes a receipt sentence: the sender address, a receipt count, then that many send-time and
 * receipt-time pairs. Each pair is stored in order as a ReceiptData21.
 */
using BeidouProtocol.Protocol.Protocol21.Parse.Bean;
using BeidouProtocol.Protocol.Utils;
using System.Collections.Generic;

namespace BeidouProtocol.Protocol.Protocol21.Parse
{
    public class BdParseHZR : BaseParse21
    {
        /// <summary>
        /// 发信地址
        /// </summary>
        public int UserAddr;

        /// <summary>
        /// 回执个数
        /// </summary>
        public int Count;

        /// <summary>
        /// 回执列表
        /// </summary>
        public List<ReceiptData21> Receipts = new List<ReceiptData21>();
        public string ReceiptsStr
        {
            get
            {
                // Each receipt's text is followed by a space, so a non-empty result ends with one.
                string rs = "";
                foreach(ReceiptData21 data in Receipts)
                {
                    rs += string.Format("{0} ", data);
                }
                return rs;
            }
        }

        public BdParseHZR(byte[] datas)
        {
            this.Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // With fewer than two fields, the address, count and list stay untouched.
            if(arr.Length < 2) { return; }

            int i = 0;
            UserAddr = ParseUtils.Str2Int(arr[i++]);
            // Count comes from the data itself and drives the loop below, not the array length.
            Count = ParseUtils.Str2Int(arr[i++]);
            // Reading past the end of arr throws. Parse catches that, and the receipts added
            // before the throw stay in the list.
            for (int j = 0; j < Count; j++)
            {
                // Pair j sits at indexes 2+2j and 3+2j: the body "1234,2,a,b,c,d" gives receipts
                // (a,b) and (c,d).
                string sendTime = arr[i++];
                string receiptTime = arr[i++];
                Receipts.Add(new ReceiptData21(sendTime, receiptTime));
            }
        }

        public override string ToString()
        {
            string descAddr = string.Format("发信地址：{0}", UserAddr);
            string descCount = string.Format("回执数：{0}", Count);
            string descReceipts = "回执收发时间："+ReceiptsStr;
           return "回执信息2.1：【" + descAddr +", " + descCount +", " + descReceipts + "】";
        }
    }
}
