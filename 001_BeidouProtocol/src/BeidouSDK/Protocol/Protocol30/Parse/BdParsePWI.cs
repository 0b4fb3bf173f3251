/*
 * Parses a generation-3 beam signal sentence. The body holds a time, a count of old-system beams
 * of three fields each, then a count of new-system beams of four fields each. ParseBody walks the
 * body with a running index and adds one BdOldBSInfo or BdNewBSInfo per beam. OldBsStr and
 * NewBsStr lay the SNR values out in fixed 10- and 21-slot dash-joined strings for ToString.
 */
using System;
using System.Collections.Generic;
using BeidouProtocol.Protocol.Utils;

namespace BeidouSDK.Protocol.Protocol30.Parse
{
    /// <summary>
    /// 北斗3代波束信息解析类
    /// 北斗终端收发信机接收的波束数/C/No采用双字节压缩方式回馈
    /// 即：接收到的波束数
    ///      a)旧体制波束的有几个波束接收到就解析几个波束
    ///      b)新体制波束只接受20个BCH波束，1个BPCH波束
    /// </summary>
    public class BdParsePWI : BaseParse30
    {
        /// <summary>
        /// 时间RMC时间HHMMSS,公共字段定义th
        /// </summary>
        public string TimeStr;

        /// <summary>
        /// 时间对象
        /// </summary>
        public DateTime Time;

        /// <summary>
        /// 旧体制波束数量，取值范1～10
        /// </summary>
        public int OldBsCount;

        /// <summary>
        /// 新体制波束数量，这个数量通常都是21个
        /// </summary>
        public int NewBsCount;

        /// <summary>
        /// 旧体制波束信息
        /// </summary>
        public List<BdOldBSInfo> OldBsInfos = new List<BdOldBSInfo>();

        /// <summary>
        /// 新体制波束信息
        /// </summary>
        public List<BdNewBSInfo> NewBsInfos = new List<BdNewBSInfo>();

        /// <summary>
        /// 旧体制波束描述
        /// </summary>
        public string OldBsStr
        {
            get
            {
                // Slots are indexed by beam number minus one. Beams numbered outside 1..10 are
                // dropped, beams not reported show 0, and a repeated beam number keeps the later
                // entry. For example, beam 2 with SNR 40 and beam 5 with SNR 33 give
                // 0-40-0-0-33-0-0-0-0-0.
                int[] snrs = new int[10];
                for (int i = 0; i < snrs.Length; i++)
                {
                    snrs[i] = 0;
                }
                for (int i = 0; i < OldBsInfos.Count; i++)
                {
                    if (OldBsInfos[i].Index > 0 && OldBsInfos[i].Index <= snrs.Length)
                    {
                        snrs[OldBsInfos[i].Index - 1] = OldBsInfos[i].SNR;
                    }
                }
                //组装字符串
                string str = "";
                for (int i = 0; i < snrs.Length; i++)
                {
                    if (i == 0) str = snrs[i].ToString();
                    else str += "-" + snrs[i];
                }
                return str;
            }
        }

        /// <summary>
        /// 新体制波束
        /// </summary>
        public string NewBsStr
        {
            get
            {
                // Same layout with 21 slots, for beam numbers 1 to 21.
                int[] snrs = new int[21];
                for (int i = 0; i < snrs.Length; i++)
                {
                    snrs[i] = 0;
                }
                for (int i = 0; i < NewBsInfos.Count; i++)
                {
                    if (NewBsInfos[i].Index > 0 && NewBsInfos[i].Index <= snrs.Length)
                    {
                        snrs[NewBsInfos[i].Index - 1] = NewBsInfos[i].SNR;
                    }
                }
                //组装字符串
                string str = "";
                for (int i = 0; i < snrs.Length; i++)
                {
                    if (i == 0) str = snrs[i].ToString();
                    else str += "-" + snrs[i];
                }
                return str;
            }
        }

        public BdParsePWI(byte[] datas)
        {
            this.Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // A body with fewer than 4 fields is skipped entirely.
            if (arr == null || arr.Length < 4)
            {
                return;
            }
            TimeStr = arr[0];

            Time = DateTime.Today;
            // Reads hhmmss.ff. Substring(7, 2) takes the two digits after the point and multiplies
            // them by 10, so 120305.25 gives 12:03:05.250 on today's date.
            int h = ParseUtils.Str2Int(TimeStr.Substring(0, 2));//时
            int m = ParseUtils.Str2Int(TimeStr.Substring(2, 2));//分
            int s = ParseUtils.Str2Int(TimeStr.Substring(4, 2));//秒
            int ms = ParseUtils.Str2Int(TimeStr.Substring(7, 2)) * 10;//10ms
            Time = Time.AddHours(h);
            Time = Time.AddMinutes(m);
            Time = Time.AddSeconds(s);
            Time = Time.AddMilliseconds(ms);
            //解析波束信息
            int.TryParse(arr[1], out OldBsCount);
            // The first old beam starts at field 2, and after the old beams the index points at
            // the new-beam count. For example, with OldBsCount 2 the old beams use fields 2 to 7,
            // the new count is field 8, and new beams start at field 9.
            int index = 2;
            // The counts come from the sentence itself. Field positions are not checked against
            // arr.Length, so a count larger than the fields present throws.
            for (int i = 0; i < OldBsCount; i++)
            {
                // The lists are only appended to, so parsing another sentence into the same object
                // adds to the beams already held.
                OldBsInfos.Add(new BdOldBSInfo(arr[index], arr[index + 1], arr[index + 2]));
                index += 3;
            }
            int.TryParse(arr[index++], out NewBsCount);
            for (int i = 0; i < NewBsCount; i++)
            {
                NewBsInfos.Add(new BdNewBSInfo(arr[index], arr[index + 1], arr[index + 2], arr[index + 3]));
                index += 4;
            }
        }

        public override string ToString()
        {
            string timeStr = "时间：" + Time.ToString("HH:mm:ss.fff");
            string oldStr = string.Format("旧体制波束数量：{0}", OldBsCount);
            string newStr = string.Format("新体制波束数量：{0}", NewBsCount);
            return "波束信息3.0：【"
                + timeStr + ", " + oldStr + ", " + OldBsStr + ", " + newStr + ", " + NewBsStr + "】";
        }
    }

    /// <summary>
    /// 旧体制波束信息
    /// </summary>
    public class BdOldBSInfo
    {
        /// <summary>
        /// 波束号
        /// </summary>
        public int Index;
        /// <summary>
        /// Sii波束上的S/N
        /// </summary>
        public int SIISNR;

        /// <summary>
        /// Siq波束上的S/N
        /// </summary>
        public int SIQSNR;

        /// <summary>
        /// 信噪比
        /// </summary>
        public int SNR
        {
            // SNR returns only the Sii value. The Siq value is shown only by ToString.
            get { return SIISNR; }
        }

        /// <summary>
        /// Each field that fails to parse becomes 0.
        /// </summary>
        public BdOldBSInfo(string index, string sii, string siq)
        {
            int.TryParse(index, out Index);
            int.TryParse(sii, out SIISNR);
            int.TryParse(siq, out SIQSNR);
        }

        public override string ToString()
        {
            return string.Format("[波束：{0}：{1}dB,{2}dB]", Index, SIISNR, SIQSNR);
        }
    }

    /// <summary>
    /// 新体制波束信息
    /// </summary>
    public class BdNewBSInfo
    {
        /// <summary>
        /// 波束号
        /// </summary>
        public int Index;
        /// <summary>
        /// 波束上的S/N,dB-Hz
        /// </summary>
        public int S2C_d_SNR;
        /// <summary>
        /// P信号在波束子载波dB-Hz
        /// </summary>
        public int S2C_p_SNR;

        /// <summary>
        /// 预留 reserved
        /// </summary>
        public int S2C_Reserved;

        /// <summary>
        /// 信噪比
        /// </summary>
        public int SNR
        {
            // SNR is the data value S2C_d_SNR; the pilot and reserved values are not used in it.
            get { return S2C_d_SNR; }
        }

        public BdNewBSInfo(string index, string s2c_d, string s2c_p, string reserved)
        {
            int.TryParse(index, out Index);
            int.TryParse(s2c_d, out S2C_d_SNR);
            int.TryParse(s2c_p, out S2C_p_SNR);
            int.TryParse(reserved, out S2C_Reserved);
        }

        public override string ToString()
        {
            return string.Format("[波束：{0}：{1}dB,{2}dB]", Index, S2C_d_SNR, S2C_p_SNR);
        }
    }
}
