/*
 * Decodes a GXM broadcast sentence into a numeric type and its info text; the constructor parses
 * at once.
 */
using BeidouProtocol.Protocol.Utils;

namespace BeidouProtocol.Protocol.Protocol21.Parse
{
    public class BdParseGXM : BaseParse21
    {
        /// <summary>
        /// 类型
        /// </summary>
        int type;

        /// <summary>
        /// 信息
        /// </summary>
        string info;
        public int Type
        {
            set
            {
                type = value;
            }
            get
            {
                return type;
            }
        }
        public string Info
        {
            set
            {
                info = value;
            }
            get
            {
                return info;
            }
        }
        public BdParseGXM(byte[] datas)
        {
            this.Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // Both fields are needed; otherwise Type and Info stay at their defaults.
            if (arr.Length < 2)
            {
                return;
            }

            int i = 0;
            type = ParseUtils.Str2Int(arr[i++]);
            // Only the second field is kept, so any text after a further comma in the info is
            // dropped.
            Info = arr[i];
        }
    }
}
