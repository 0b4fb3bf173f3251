using BeidouSDK.Protocol.Protocol0183.Parse.Bean;
using System.Collections.Generic;

namespace BeidouProtocol.Protocol.Protocol0183.Parse
{
    /// <summary>
    /// 可视卫星信息GSV
    /// </summary>
    public class GnGSV : BaseParse0183
    {
        /// <summary>
        /// 本次GSV语句的总数
        /// </summary>
        public int FrameNum = 0;
        /// <summary>
        /// 本条GSV语句的编号
        /// </summary>
        public int FrameIndex = 0;
        /// <summary>
        /// 可视卫星总数
        /// </summary>
        public int VisibleNum = 0;

        /// <summary>
        /// 卫星列表
        /// </summary>
        public List<Satellite> Satellites = new List<Satellite>();


        /// <summary>
        /// 卫星列表
        /// </summary>
        public string SatellitesStr
        {
            get
            {
                string satestr = "";
                foreach (Satellite sat in Satellites)
                {
                    satestr += string.Format("{0} ", sat);
                }
                return satestr;
            }
        }


        public GnGSV(byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // The sentence count, the sentence number and the visible-satellite total are required
            // before any satellite entries are read.
            if (arr == null || arr.Length < 3)
            {
                return;
            }

            int i = 0;

            //GSV语句的数据
            int.TryParse(arr[i++], out FrameNum);
            int.TryParse(arr[i++], out FrameIndex);
            int.TryParse(arr[i++], out VisibleNum);
            // Each satellite takes four consecutive fields. A trailing group of fewer than four is
            // dropped. For example, 3 + 4 + 4 + 2 fields yields two satellites.
            for (; i + 4 <= arr.Length; i += 4)
            {
                Satellites.Add(new Satellite(arr[i], arr[i + 1], arr[i + 2], arr[i + 3]));
            }
        }

        public override string ToString()
        {
            string fnum = string.Format("报文总数：{0}", FrameNum);
            string fidx = string.Format("当前报文编号：{0}", FrameIndex);
            string viewnum = string.Format("可视卫星总数：{0}", VisibleNum);
            string sates = "可视卫星：" + SatellitesStr;

            return "可视卫星信息GSV：【" + fnum + ", " + fidx + ", " + viewnum + ", " + sates + "】";
        }
    }
}
