/*
 * Parses a generation-3 feedback sentence that reports whether a transmitted command went out. The
 * base Parse supplies the body fields. ParseBody shifts and dates the time, matches the command
 * code against a fixed label table, and reads the reason and wait time only when the result is not
 * "Y".
 */
using System;
using System.Globalization;

namespace BeidouSDK.Protocol.Protocol30.Parse
{
    /// <summary>
    /// 北斗3代反馈指令解析工具
    /// </summary>
    public class BdParseFKI3 : BaseParse30
    {
        /// <summary>
        /// 指令发射类型描述
        /// </summary>
        public static readonly string[] StationTypeStr = { "EPQ-应急搜救与定位报告", "TCQ-报文通信申请", "QRQ-查询功能", "DTQ-定时申请", "OFQ-开关机报告", "MSQ-静默申请", "GBQ-建组申请" };
        /// <summary>
        /// 反馈指令发射时间
        /// </summary>
        public DateTime Time;

        /// <summary>
        /// 反馈指令类型
        /// </summary>
        public string StationType;

        /// <summary>
        /// 指令发射是否成功
        /// </summary>
        public bool IsSuccess;

        /// <summary>
        /// 指令发射失败原因
        /// </summary>
        public string Reason;

        /// <summary>
        /// 距离下次发射时间
        /// </summary>
        public int WaitTime;

        /// <summary>
        /// 失败原因描述
        /// </summary>
        public string ReasonStr
        {
            // Reason codes "1" to "6" have labels. Anything else, including the empty string set
            // on success, gives an empty string.
            get
            {
                if (Reason == "1")
                {
                    return "1-频率未到";
                }
                else if (Reason == "2")
                {
                    return "2-发射抑制";
                }
                else if (Reason == "3")
                {
                    return "3-发射静默";
                }
                else if (Reason == "4")
                {
                    return "4-功率未锁定";
                }
                else if (Reason == "5")
                {
                    return "5-未检测到IC模块信息";
                }
                else if (Reason == "6")
                {
                    return "6-权限不足";
                }
                return "";
            }
        }

        public BdParseFKI3(byte[] datas)
        {
            this.Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            if (arr == null || arr.Length < 5) return;
            string timeStr = arr[0];
            DateTime today = DateTime.Today;
            // ParseExact throws on anything other than six digits.
            DateTime time0 = DateTime.ParseExact(timeStr, "HHmmss", CultureInfo.CurrentCulture);
            // Eight hours are added, and then only the clock part is joined to today's date. For
            // example, 013000 becomes 09:30:00 today, and 200000 wraps to 04:00:00, still dated
            // today.
            time0 = time0.AddHours(8);
            string str = today.ToString("yyyy-MM-dd") + " " + time0.ToString("HH:mm:ss");
            Time = DateTime.ParseExact(str, "yyyy-MM-dd HH:mm:ss", CultureInfo.CurrentCulture);
            StationType = "";
            // Every table entry that contains arr[1] overwrites the previous match, so the last
            // match wins. An empty arr[1] matches every entry and picks the last one. With no
            // match at all, the raw code is kept.
            foreach (string it in StationTypeStr)
            {
                if (it.Contains(arr[1]))
                {
                    StationType = it;
                }
            }
            if (string.IsNullOrEmpty(StationType))
            {
                StationType = arr[1];
            }
            // Only an exact "Y" counts as success. In the else branch IsSuccess is not assigned,
            // so on a new object it stays false.
            if (arr[2] == "Y")
            {
                IsSuccess = true;
                Reason = "";
                WaitTime = 0;
            }
            else
            {
                Reason = arr[3];
                // A non-numeric wait field leaves WaitTime at 0.
                int.TryParse(arr[4], out WaitTime);
            }
        }

        public override string ToString()
        {
            string timeStr = "时间：" + Time.ToString("HH:mm:ss");
            string typeStr = "入站发射类型：" + StationType;
            string successStr = "发射结果：" + (IsSuccess ? "成功" : "失败");
            string reasonStr = "失败原因：" + ReasonStr;
            string waitStr = string.Format("剩余时间：{0}", WaitTime);

            return "反馈信息3.0：【"
                + timeStr + ", " + typeStr + ", " + successStr + ", " + reasonStr + ", " + waitStr + "】";
        }
    }
}
