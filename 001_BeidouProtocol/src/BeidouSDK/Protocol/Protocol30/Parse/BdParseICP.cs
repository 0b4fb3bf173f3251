/*
 * Parses a generation-3 IC information reply, which describes the terminal's identity, service
 * state and permissions. The constructor passes the raw bytes to the base Parse, which calls
 * ParseBody with the comma-separated body fields. Each ...Str property turns one coded field into
 * a fixed Chinese label. ToString joins those labels with the remaining raw numbers and strings
 * into one line.
 */
namespace BeidouSDK.Protocol.Protocol30.Parse
{
    /// <summary>
    /// 北斗3代IC信息回复解析类
    /// </summary>
    public class BdParseICP : BaseParse30
    {
        /// <summary>
        /// 接收方用户地址
        /// </summary>
        public int UserAddr;

        /// <summary>
        /// 通播地址
        /// </summary>
        public int BroadcastAddr;

        /// <summary>
        /// 授启标识 0：非授启 1：授启
        /// </summary>
        public int Grant;

        /// <summary>
        /// 发送方用户标识 1：北斗一号用户 2：北斗二号用户 3：北斗三号用户
        /// </summary>
        public int UserType;

        /// <summary>
        /// 服务标识 0：服务启用 1：服务暂停
        /// </summary>
        public int ServiceFlag;

        /// <summary>
        /// 保密标识 E：加密 N：非密
        /// </summary>
        public string EncryptFlag;

        /// <summary>
        /// 终端类型 1：指挥型 2：兼收型 3：普通型
        /// </summary>
        public int TerminalType;

        /// <summary>
        /// 搜救用户标识 Y：有效 N：无效
        /// </summary>
        public string SosFlag;

        /// <summary>
        /// 军/民标识 0：军用 1：民用
        /// </summary>
        public int ArmyFlag;

        /// <summary>
        /// 军/民交互权限 0：无此权限 1：有此权限
        /// </summary>
        public int ArmyGrant;

        /// <summary>
        /// 我国/友国标识 0：我国 1：友国
        /// </summary>
        public int NationFlag;

        /// <summary>
        /// 优先级 1：特级 2：高级 3：普通
        /// </summary>
        public int Priority;

        /// <summary>
        /// RD区域服务能力标识 0：无此权限 1：有此权限
        /// </summary>
        public int RDRegion;

        /// <summary>
        /// RDSS服务频度
        /// </summary>
        public int RDSSFrequency;

        /// <summary>
        /// RDSS通信长度等级
        /// </summary>
        public int RDSSLevel;

        /// <summary>
        /// 全球服务能力标识 Y：是 N：否
        /// </summary>
        public string GlobalRDSSFlag;

        /// <summary>
        /// 全球短报文交互权限 0：无此权限 1：有此权限
        /// </summary>
        public int GlobalRDSSGrant;

        /// <summary>
        /// 全球短报文服务频度
        /// </summary>
        public int GlobalRDSSFrequency;

        /// <summary>
        /// 全球短报文通信长度等级
        /// </summary>
        public int GlobalRDSSLevel;

        /// <summary>
        /// 下属用户数
        /// </summary>
        public int SlaveNumber;

        /// <summary>
        /// 建组、撤组权限
        /// </summary>
        public string GroupGrant;

        /// <summary>
        /// 自建组个数
        /// </summary>
        public int GroupNumber;

        /// <summary>
        /// 加入组的数量
        /// </summary>
        public int GroupJoin;

        /// <summary>
        /// 授启标识描述
        /// </summary>
        public string GrantStr
        {
            get
            {
                // Only 0 and 1 have labels. A field that fails TryParse is also stored as 0, so an
                // unreadable field shows as "non-authorized" rather than empty.
                if (Grant == 0)
                {
                    return "0-非授启";
                }
                else if (Grant == 1)
                {
                    return "1-授启";
                }
                return "";
            }
        }

        /// <summary>
        /// 用户标识描述
        /// </summary>
        public string UserTypeStr
        {
            get
            {
                // Values 1 to 3 have labels. 0, which an empty or unreadable field also produces,
                // gives an empty label.
                if (UserType == 1)
                {
                    return "1-北斗一号用户";
                }
                else if (UserType == 2)
                {
                    return "2-北斗二号用户";
                }
                else if (UserType == 3)
                {
                    return "3-北斗三号用户";
                }
                return "";
            }
        }

        /// <summary>
        /// 服务标记
        /// </summary>
        public string ServiceFlagStr
        {
            get
            {
                // An unreadable field becomes 0, so it is shown as "service enabled".
                if (ServiceFlag == 0)
                {
                    return "0-服务启用";
                }
                else if (ServiceFlag == 1)
                {
                    return "1-服务暂停";
                }
                return "";
            }
        }

        /// <summary>
        /// 保密标识描述
        /// </summary>
        public string EncryptFlagStr
        {
            get
            {
                // The raw text is compared exactly, so "e" or a value with spaces around it gives
                // an empty label. A null flag from a short reply also gives an empty label.
                if (EncryptFlag == "E")
                {
                    return "E-加密";
                }
                else if (EncryptFlag == "N")
                {
                    return "N-非密";
                }
                return "";
            }
        }

        /// <summary>
        /// 终端类型描述
        /// </summary>
        public string TerminalTypeStr
        {
            get
            {
                // Values 1 to 3 have labels; 0 or any other value gives an empty string.
                if (TerminalType == 1)
                {
                    return "1-指挥型";
                }
                else if (TerminalType == 2)
                {
                    return "2-兼收型";
                }
                else if (TerminalType == 3)
                {
                    return "3-普通型";
                }
                return "";
            }
        }

        /// <summary>
        /// 搜救
        /// </summary>
        public string SosFlagStr
        {
            get
            {
                // Same exact, case-sensitive comparison as the encryption flag: only "Y" and "N"
                // have labels.
                if (SosFlag == "Y")
                {
                    return "Y-搜救用户";
                }
                else if (SosFlag == "N")
                {
                    return "N-非搜救用户";
                }
                return "";
            }
        }

        /// <summary>
        /// 军/民描述
        /// </summary>
        public string ArmyFlagStr
        {
            get
            {
                // An unreadable field becomes 0 and is shown as military.
                if (ArmyFlag == 0)
                {
                    return "0：军用";
                }
                else if (ArmyFlag == 1)
                {
                    return "1：民用";
                }
                return "";
            }
        }

        /// <summary>
        /// 军/民交互权限
        /// </summary>
        public string ArmyGrantStr
        {
            get
            {
                // The same 0/1 mapping is used by RDRegionStr and GlobalRDSSGrantStr. In each of
                // them, 0 from an unreadable field reads as "no permission".
                if (ArmyGrant == 0)
                {
                    return "0：无此权限";
                }
                else if (ArmyGrant == 1)
                {
                    return "1：有此权限";
                }
                return "";
            }
        }

        /// <summary>
        /// 我国、友国标志描述
        /// </summary>
        public string NationFlagStr
        {
            get
            {
                // 0 is also what a blank field produces, so a blank field is shown as domestic.
                if (NationFlag == 0)
                {
                    return "0：我国";
                }
                else if (NationFlag == 1)
                {
                    return "1：友国";
                }
                return "";
            }
        }

        /// <summary>
        /// 优先级描述
        /// </summary>
        public string PriorityStr
        {
            get
            {
                // Values 1 to 3 have labels; 0 from a blank field gives an empty string.
                if (Priority == 1)
                {
                    return "1-特级";
                }
                else if (Priority == 2)
                {
                    return "2-高级";
                }
                else if (Priority == 3)
                {
                    return "3-普通";
                }
                return "";
            }
        }

        /// <summary>
        /// RD区域服务能力描述
        /// </summary>
        public string RDRegionStr
        {
            get
            {
                // Same 0/1 permission mapping as ArmyGrantStr, with the same 0-on-failure
                // behavior.
                if (RDRegion == 0)
                {
                    return "0：无此权限";
                }
                else if (RDRegion == 1)
                {
                    return "1：有此权限";
                }
                return "";
            }
        }

        /// <summary>
        /// 全球短报文权限
        /// </summary>
        public string GlobalRDSSGrantStr
        {
            get
            {
                // Same mapping again, but with a '-' separator where the others use '：'.
                if (GlobalRDSSGrant == 0)
                {
                    return "0-无此权限";
                }
                else if (GlobalRDSSGrant == 1)
                {
                    return "1-有此权限";
                }
                return "";
            }
        }

        public BdParseICP(byte[] datas)
        {
            this.Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // A reply with fewer than 23 fields returns without assigning anything. The numbers
            // stay 0 and the string flags stay null.
            if (arr == null || arr.Length < 23) return;
            // int.TryParse stores 0 on failure, so a blank numeric field cannot be told apart from
            // an explicit 0.
            int.TryParse(arr[0], out UserAddr);
            int.TryParse(arr[1], out BroadcastAddr);
            int.TryParse(arr[2], out Grant);
            int.TryParse(arr[3], out UserType);
            int.TryParse(arr[4], out ServiceFlag);
            // Fields that carry letters (encryption, search-and-rescue, global flag, group
            // permission) are kept as raw strings.
            EncryptFlag = arr[5];
            int.TryParse(arr[6], out TerminalType);
            SosFlag = arr[7];
            int.TryParse(arr[8], out ArmyFlag);
            int.TryParse(arr[9], out ArmyGrant);
            int.TryParse(arr[10], out NationFlag);
            int.TryParse(arr[11], out Priority);
            int.TryParse(arr[12], out RDRegion);
            int.TryParse(arr[13], out RDSSFrequency);
            int.TryParse(arr[14], out RDSSLevel);
            GlobalRDSSFlag = arr[15];
            int.TryParse(arr[16], out GlobalRDSSGrant);
            int.TryParse(arr[17], out GlobalRDSSFrequency);
            int.TryParse(arr[18], out GlobalRDSSLevel);
            int.TryParse(arr[19], out SlaveNumber);
            GroupGrant = arr[20];
            int.TryParse(arr[21], out GroupNumber);
            int.TryParse(arr[22], out GroupJoin);
        }

        /// <summary>
        /// GlobalRDSSFlag and GroupGrant are printed raw, with no label lookup. Frequencies, levels
        /// and counts are printed as numbers.
        /// </summary>
        public override string ToString()
        {
            string uaStr = string.Format("用户地址：{0}", UserAddr);
            string uabStr = string.Format("通播地址：{0}", BroadcastAddr);
            string grantStr = "授启类型：" + GrantStr;
            string userTypeStr = "用户标识：" + UserTypeStr;
            string serviceFlagStr = "服务标记：" + ServiceFlagStr;
            string encryptFlagStr = "保密标识：" + EncryptFlagStr;
            string terminalTypeStr = "终端类型：" + TerminalTypeStr;
            string sosFlagStr = "搜救标识：" + SosFlagStr;
            string armyFlagStr = "军/民标识：" + ArmyFlagStr;
            string armyGrantStr = "军民交互权限：" + ArmyGrantStr;
            string nationFlagStr = "我国/友国标识：" + NationFlagStr;
            string priorityStr = "用户优先级：" + PriorityStr;
            string rdrStr = "RD区域服务能力标识：" + RDRegionStr;
            string rssFreqStr = string.Format("RDSS服务频度：{0}", RDSSFrequency);
            string rssLevelStr = string.Format("RDSS通信长度等级：{0}", RDSSLevel);
            string rssGlobalStr = "全球标识：" + GlobalRDSSFlag;
            string g_grantStr = "全球短报文交互权限：" + GlobalRDSSGrantStr;
            string g_freqStr = string.Format("全球短报文服务频度：{0}", GlobalRDSSFrequency);
            string g_levelStr = string.Format("全球短报文通信长度等级：{0}", GlobalRDSSLevel);
            string slaveStr = string.Format("下属用户数：{0}", SlaveNumber);
            string groupStr = "编组权限：" + GroupGrant;
            string groupNStr = string.Format("自建组数：{0}", GroupNumber);
            string groupJoin = string.Format("加入组数量：{0}", GroupJoin);

            return "IC信息3.0：【"
                + uaStr + ", " + uabStr + ", " + grantStr + ", " + userTypeStr + " " + serviceFlagStr + ", "
                + encryptFlagStr + ", " + terminalTypeStr + ", " + sosFlagStr + ", " + armyFlagStr + ", " + armyGrantStr + " " + nationFlagStr + ", "
                + priorityStr + ", " + rdrStr + ", " + rssFreqStr + ", " + rssLevelStr + ", " + rssGlobalStr + " " + g_grantStr + ", "
                + g_freqStr + ", " + g_levelStr + ", " + slaveStr + ", " + groupStr + " " + groupNStr + ", " + groupJoin
                + "】";
        }

    }
}
