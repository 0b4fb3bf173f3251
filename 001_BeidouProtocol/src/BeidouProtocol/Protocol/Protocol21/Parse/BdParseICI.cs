/*
 * Decodes the device information sentence. Eight fields in fixed order give the local address,
 * serial number, broadcast id, user type, frequency, level, encryption flag and a last numeric
 * field. The constructor parses at once; with fewer than eight fields nothing is set.
 */
using BeidouProtocol.Protocol.Utils;
using System;

namespace BeidouProtocol.Protocol.Protocol21.Parse
{
    public class BdParseICI : BaseParse21
    {
        /// <summary>
        /// 本机地址
        /// </summary>
        public int UserAddr;

        /// <summary>
        /// 机号
        /// </summary>
        public String SerialNo;

        /// <summary>
        /// 广播接收功能
        /// </summary>
        public int BroadcastId;

        /// <summary>
        /// 用户属性
        /// </summary>
        public int UserCharacter;

        /// <summary>
        /// Types 4 to 7 are the identity-authenticated forms of types 0 to 3; values outside 0 to 7
        /// give an empty string.
        /// </summary>
        public string UserCharacterStr
        {
            get
            {
                if(UserCharacter == 0)
                {
                    return "指挥机";
                }
                else if(UserCharacter == 1)
                {
                    return "一类用户机";
                }
                else if (UserCharacter == 2)
                {
                    return "二类用户机";
                }
                else if(UserCharacter == 3)
                {
                    return "三类用户机";
                }
                else if(UserCharacter == 4)
                {
                    return "指挥机(身份认证)";
                }
                else if (UserCharacter == 5)
                {
                    return "一类用户机(身份认证)";
                }
                else if (UserCharacter == 6)
                {
                    return "二类用户机(身份认证)";
                }
                else if (UserCharacter == 7)
                {
                    return "三类用户机(身份认证)";
                }
                return "";
            }
        }

        /// <summary>
        /// 发射频度设置
        /// </summary>
        public int Frequency;

        /// <summary>
        /// 等级
        /// </summary>
        public int Level;

        /// <summary>
        /// 加密
        /// </summary>
        public bool IsEncrypt;
        /// <summary>
        /// This display text depends only on IsEncrypt.
        /// </summary>
        public string EncryptStr
        {
            get
            {
                if (IsEncrypt)
                {
                    return "加密";
                }
                return "未加密";
            }
        }

        /// <summary>
        /// 波束数量
        /// </summary>
        public int UserNum;

        public BdParseICI(byte[] datas)
        {
            this.Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // This check guarantees that indexes 0 to 7 all exist.
            if (arr.Length < 8) { return; }

            // i walks the fields in wire order, so inserting a read shifts every later field by
            // one.
            int i = 0;
            UserAddr = ParseUtils.Str2Int(arr[i++]);
            // Kept as raw text, not converted to a number.
            SerialNo = arr[i++];
            BroadcastId = ParseUtils.Str2Int(arr[i++]);
            UserCharacter = ParseUtils.Str2Int(arr[i++]);
            Frequency = ParseUtils.Str2Int(arr[i++]);
            Level = ParseUtils.Str2Int(arr[i++]);
            // Only an exact "E" sets encryption; any other letter, or an empty field, means not
            // encrypted.
            if(arr[i++] == "E")
            {
                IsEncrypt = true;
            }
            else
            {
                IsEncrypt = false;
            }
            // Any fields after this eighth one are ignored.
            UserNum = ParseUtils.Str2Int(arr[i++]);
        }
    }
}
