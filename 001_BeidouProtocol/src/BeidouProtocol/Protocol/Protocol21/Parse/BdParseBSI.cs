/*
 * Reads a beam information line. From the comma-split body, ParseBody takes the response beam and
 * the time-difference beam from the first two fields and each later field as one beam strength.
 * Desc_Bs joins the strengths with '-'. Parsing runs once, from the constructor.
 */
using System;
using System.Collections.Generic;
using BeidouProtocol.Protocol.Protocol21;
using BeidouProtocol.Protocol.Protocol21.Packet;
using BeidouProtocol.Protocol.Protocol21.Parse;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol21.Parse
{
    public class BdParseBSI : BaseParse21
    {
        /// <summary>
        /// 响应波束
        /// </summary>
        public int RespBs;
        /// <summary>
        /// 时差波束
        /// </summary>
        public int TimeBs;
        /// <summary>
        /// 波束强度描述
        /// </summary>
        public string Desc_Bs
        {
            get
            {
                string t = "";
                // Strengths 4, 0 and 3 give "4-0-3"; an empty list gives "".
                for (int i = 0; i < Bs.Count; i++)
                {
                    if (i == 0)
                    {
                        t = String.Format("{0}", Bs[i]);
                    }
                    else
                    {
                        t += String.Format("-{0}", Bs[i]);
                    }
                }
                return t;
            }
        }
        /// <summary>
        /// 波束集合
        /// </summary>
        public List<int> Bs = new List<int>(24);

        public BdParseBSI(Byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(String[] arr)
        {
            // With fewer than two fields every value keeps its default and Bs stays empty.
            if (arr.Length < 2)
            {
                return;
            }
            int currIndex = 0;
            // A field that is not a number leaves the value at 0, since TryParse writes 0 when it
            // fails.
            int.TryParse(arr[currIndex++], out RespBs);
            int.TryParse(arr[currIndex++], out TimeBs);
            for (int i = currIndex; i < arr.Length; i++)
            {
                int bs;
                if (int.TryParse(arr[i], out bs))
                {
                    Bs.Add(bs);
                }
                else
                {
                    // A non-numeric strength is stored as 0 instead of being dropped, so each
                    // entry's index still matches its field position.
                    Bs.Add(0);
                }
            }
        }

        public override string ToString()
        {
            String respBs = String.Format("响应波束：{0}", RespBs);
            String timeBs = String.Format("时差波束：{0}", TimeBs);
            String descBs = "波束强度：" + Desc_Bs;
            return "波束信息2.1：【" + respBs + ", " + timeBs + ", " + descBs + "】";
        }
    }
}
