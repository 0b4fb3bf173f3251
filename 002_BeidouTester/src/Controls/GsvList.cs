using BeidouProtocol.Protocol.Protocol0183.Parse;
using BeidouSDK.Protocol.Protocol0183.Parse.Bean;
using System.Collections.Generic;
using System.Linq;

namespace BeidouTester.Controls
{
    /// <summary>
    /// 收集 GSV 语句。一轮 GSV 有 FrameNum 条，FrameIndex 从 1 到 FrameNum；
    /// GP、BD 等各系统的 GSV 交替到达，按语句头（如 $GPGSV、$BDGSV）分开收集。
    /// </summary>
    public class GsvList
    {
        /// <summary>
        /// 各系统正在收集的一轮
        /// </summary>
        private readonly Dictionary<string, List<GnGSV>> pending = new Dictionary<string, List<GnGSV>>();

        /// <summary>
        /// 各系统最近收齐的一轮卫星
        /// </summary>
        private readonly Dictionary<string, List<Satellite>> complete = new Dictionary<string, List<Satellite>>();

        /// <summary>
        /// 加入一条 GSV，该系统的一轮收齐时返回 true。
        /// 缺了一条或顺序不对的那一轮丢弃，从下一条 FrameIndex 为 1 的语句重新开始。
        /// </summary>
        public bool Add(GnGSV gsv)
        {
            string key = gsv.Header ?? "";

            if (gsv.FrameIndex == 1)
            {
                pending[key] = new List<GnGSV>();
            }

            if (!pending.TryGetValue(key, out List<GnGSV> list) || gsv.FrameIndex != list.Count + 1)
            {
                pending.Remove(key);
                return false;
            }

            list.Add(gsv);
            if (gsv.FrameIndex < gsv.FrameNum)
            {
                return false;
            }

            complete[key] = list.SelectMany(g => g.Satellites).ToList();
            pending.Remove(key);
            return true;
        }

        /// <summary>
        /// 各系统最近收齐的一轮卫星合在一起，即当前整个天空的卫星；
        /// 这样交替到达的 GP、BD 轮次不会让界面只剩一个系统。
        /// </summary>
        public List<Satellite> GetSatellites()
        {
            return complete.Values.SelectMany(l => l).ToList();
        }

        public void Clear()
        {
            pending.Clear();
            complete.Clear();
        }
    }
}
