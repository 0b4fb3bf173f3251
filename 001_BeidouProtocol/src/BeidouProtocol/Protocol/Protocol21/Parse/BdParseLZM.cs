/*
 * Decodes a zeroing sentence into a mode and a zero value, both parsed as integers; the
 * constructor parses at once.
 */
using BeidouProtocol.Protocol.Utils;

namespace BeidouProtocol.Protocol.Protocol21.Parse
{
    public class BdParseLZM : BaseParse21
    {
        /// <summary>
        /// 置零方式
        /// </summary>
        int mode;

        /// <summary>
        /// 置零值
        /// </summary>
        int zeroVal;
        public int Mode
        {
            set
            {
                mode = value;
            }
            get
            {
                return mode;
            }
        }
        public int ZeroVal
        {
            set
            {
                zeroVal = value;
            }
            get
            {
                return zeroVal;
            }
        }
        public BdParseLZM(byte[] datas)
        {
            this.Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // Both fields are required; with fewer, Mode and ZeroVal keep their defaults.
            if (arr.Length < 2)
            {
                return;
            }

            int i = 0;
            Mode = ParseUtils.Str2Int(arr[i++]);
            // An empty value field, such as BdPacketLZM sends for mode 1, still goes through
            // Str2Int.
            ZeroVal = ParseUtils.Str2Int(arr[i++]);
        }
    }
}
