/*
 * Decodes a feedback sentence into a command name, success and frequency-limit flags, a limit type
 * and a wait time. The constructor parses at once, and ParseBody fills the fields from the split
 * body. ToString renders them as one Chinese text line.
 */
using BeidouProtocol.Protocol.Utils;

namespace BeidouProtocol.Protocol.Protocol21.Parse
{
    public class BdParseFKI : BaseParse21
    {
        public string Command;

        /// <summary>
        /// 指令发送结果
        /// </summary>
        public bool IsSuccess;

        /// <summary>
        /// 受限类型
        /// </summary>
        public int LimitType;
        /// <summary>
        /// Labels cover limit types 0 to 3; any other value yields an empty string.
        /// </summary>
        public string LimitTypeStr
        {
            get
            {
                if (LimitType == 0)
                {
                    return "0-发射抑制解除";
                }
                else if (LimitType == 1)
                {
                    return "1-接收到系统的抑制指令，发射被抑制";
                }
                else if (LimitType == 2)
                {
                    return "2-电量不足，发射被抑制";
                }
                else if (LimitType == 3)
                {
                    return "3-设置无线电静默，发射被抑制";
                }
                return "";
            }
        }

        /// <summary>
        /// 频度限制
        /// 
        /// &lt;10分钟，限制Y
        /// &gt;&#61;10分钟，限制N
        /// </summary>
        public int WaitTime;
        public bool IsFrequency;
        public string FeedbackMsg = "";

        public BdParseFKI(byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // With fewer than five fields, every field stays at its default.
            if (arr.Length < 5) { return; }
            Command = arr[0];
            // Only an exact "Y" counts as true; "N", an empty field or a lowercase "y" all give
            // false.
            if (arr[1] == "Y") { IsSuccess = true; }
            else { IsSuccess = false; }
            if (arr[2] == "Y") { IsFrequency = true; }
            else { IsFrequency = false; }
            LimitType = ParseUtils.Str2Int(arr[3]);
            // The wait time is kept as the raw integer, with no unit applied.
            WaitTime = ParseUtils.Str2Int(arr[4]);
        }

        public override string ToString()
        {
            string descCommand = "指令：" + Command;
            string result = IsSuccess ? "成功" : "失败";
            string descResult = "执行结果：" + result;
            // The bool prints as "True" or "False", not as the wire letters.
            string descFrequency = "频度限制：" + string.Format("{0}", IsFrequency);
            string descLimitType = "限制类型：" + LimitTypeStr;
            string descWaitTime = "等待时间：" + string.Format("{0}", WaitTime);
           return "反馈信息2.1：【" + descCommand + ", " + descResult + ", " + descFrequency + ", "  + descLimitType + ", "+ descWaitTime+"】";
        }
    }
}
