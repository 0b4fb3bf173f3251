using BeidouProtocol.Protocol.Utils;
using System.Collections.Generic;

namespace BeidouProtocol.Protocol.Protocol21.Parse
{
    /// <summary>
    /// Reply carrying a count followed by that many user addresses.
    /// </summary>
    public class BdParseICZ : BaseParse21
    {
        /// <summary>
        /// 波速个数
        /// </summary>
        int num;

        /// <summary>
        /// 用户地址
        /// </summary>
        List<int> userNums = new List<int>();
        public int Num
        {
            set
            {
                num = value;
            }
            get
            {
                return num;
            }
        }
        public List<int> UserNums
        {
            set
            {
                userNums = value;
            }
            get
            {
                return userNums;
            }
        }
        public BdParseICZ(byte[] datas)
        {
            this.Parse(datas);
        }

        /// <summary>
        /// The loop trusts Num rather than arr.Length. If Num is larger than the number of fields
        /// present, indexing throws.
        /// </summary>
        public override void ParseBody(string[] arr)
        {
            if (arr.Length < 2)
            {
                return;
            }

            int i = 0;
            Num = ParseUtils.Str2Int(arr[i++]);
            for(int j = 0; j < Num; j++)
            {
                // Addresses are appended to the list this instance already holds, one per field.
                UserNums.Add(ParseUtils.Str2Int(arr[i++]));
            }
        }
    }
}
