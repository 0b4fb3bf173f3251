/*
 * Parses a frame whose first body byte selects one of two layouts. Frame 0 carries the broadcast
 * address, this unit's type, frequency, service level, encryption flag and user count. Any other
 * frame value carries a run of three-byte user addresses. The constructor runs the shared frame
 * parsing, which hands the body to ParseBody, and UserCharacterStr turns the unit-type code into
 * display text.
 */
using System;
using System.Collections.Generic;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Parse
{
    public class BdICXX : BaseParse40
    {
        private byte frame;
        /// <summary>
        /// 信息帧种类
        /// </summary>
        public byte Frame
        {
            get { return frame; }
            set { frame = value; }
        }

        private int broadcast;
        /// <summary>
        /// 主控站通播地址
        /// </summary>
        public int Broadcast
        {
            get { return broadcast; }
            set { broadcast = value; }
        }

        private byte userCharacter;
        /// <summary>
        /// 本用户机特征
        /// </summary>
        public byte UserCharacter
        {
            get { return userCharacter; }
            set { userCharacter = value; }
        }

        /// <summary>
        /// Codes 0 to 3 name the four unit kinds, and 4 to 7 the same kinds with identity
        /// authentication; any other code gives an empty string.
        /// </summary>
        public String UserCharacterStr
        {
            get {
                if (UserCharacter == 0x00)
                {
                    return "指挥机";
                }
                else if (UserCharacter == 0x01)
                {
                    return "一类用户机";
                }
                else if (UserCharacter == 0x02)
                {
                    return "二类用户机";
                }
                else if (UserCharacter == 0x03)
                {
                    return "三类用户机";
                }
                else if (UserCharacter == 0x04)
                {
                    return "指挥机(身份认证)";
                }
                else if (UserCharacter == 0x05)
                {
                    return "一类用户机(身份认证)";
                }
                else if (UserCharacter == 0x06)
                {
                    return "二类用户机(身份认证)";
                }
                else if (UserCharacter == 0x07)
                {
                    return "三类用户机(身份认证)";
                }

                return "";
            }
        }

        private int frequency;
        /// <summary>
        /// 用户机通讯频度
        /// </summary>
        public int Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }

        private int level;
        /// <summary>
        /// 用户机通讯业务等级
        /// </summary>
        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        private bool encryptFlag;
        /// <summary>
        /// 用户机通讯加密标志
        /// </summary>
        public bool EncryptFlag
        {
            get { return encryptFlag; }
            set { encryptFlag = value; }
        }

        private int userNum;
        /// <summary>
        /// 本主控站下属给定的用户机数
        /// </summary>
        public int UserNum
        {
            get { return userNum; }
            set { userNum = value; }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this list already exists when the
        /// constructor's Parse call adds to it.
        /// </summary>
        private List<int> userAddrs = new List<int>();
        /// <summary>
        /// 白名单用户列表
        /// </summary>
        public List<int> UserAddrs
        {
            get { return userAddrs; }
            set { userAddrs = value; }
        }
        
        
        public BdICXX(byte[] datas)
        {
            this.Parse(datas);
        }

        public override void ParseBody(byte[] datas)
        {
            if (datas.Length < 1) { return; }

            int index = 0;
            Frame = datas[index++];

            // The frame-0 layout needs 11 body bytes. Only 1 is checked, so a shorter body throws.
            if (Frame == 0)
            {
                // Offsets in frame 0 are fixed: broadcast at 1, unit type at 4, frequency at 5,
                // level at 7, encryption at 8 and user count at 9 to 10. UserAddrs stays empty for
                // frame 0, and these fields stay zero for other frames.
                Broadcast = DataConvert.Bytes2Int(DataConvert.SubBytes(datas, index, 3));
                index += 3;

                UserCharacter = datas[index++];
                Frequency = DataConvert.Bytes2Int(DataConvert.SubBytes(datas,index,2));
                index += 2;

                Level = datas[index++];

                // Only the byte value 1 counts as encrypted; 0 and any other value give false.
                EncryptFlag = datas[index++] == 1;

                UserNum = DataConvert.Bytes2Int(DataConvert.SubBytes(datas,index,2));
                index += 2;
            }
            else
            {
                // Whole three-byte groups after the frame byte are counted, and leftover bytes are
                // dropped. Example: an 8-byte body gives (8-1)/3 = 2 addresses and ignores the
                // last byte.
                int addrCount = (datas.Length - 1) / 3;
                for (int i = 0; i < addrCount; i++)
                {
                    UserAddrs.Add(DataConvert.Bytes2Int(DataConvert.SubBytes(datas, index, 3)));
                    index += 3;
                }
            }
        }
    }
}
