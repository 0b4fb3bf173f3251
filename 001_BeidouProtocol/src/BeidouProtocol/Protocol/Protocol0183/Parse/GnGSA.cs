using BeidouSDK.Protocol.Protocol0183.Parse.Bean;

namespace BeidouProtocol.Protocol.Protocol0183.Parse
{
    /// <summary>
    /// 当前卫星信息GSA
    /// </summary>
    public class GnGSA : BaseParse0183
    {
        /// <summary>
        /// GPS定位模式
        /// </summary>
        public LocationMode LocMode;
        /// <summary>
        /// 定位类型
        /// </summary>
        public LocationKind LocKind;
        /// <summary>
        /// 卫星伪码信道
        /// </summary>
        public int[] PRNList = new int[12];
        /// <summary>
        /// PDOP综合位置精度因子（0.5 to 99.9）
        /// </summary>
        public double PDOP;
        /// <summary>
        /// HDOP水平精度因子（0.5 to 99.9）
        /// </summary>
        public double HDOP;

        /// <summary>
        /// VDOP垂直精度因子（0.5 to 99.9）
        /// </summary>
        public double VDOP;
        /// <summary>
        /// 显示定位模式
        /// </summary>
        public string LocModeStr
        {
            get
            {
                // LocMode defaults to Auto, so an unrecognized or missing mode field still shows
                // the Auto text.
                if (LocMode == LocationMode.Auto)
                {
                    return "A=自动手动2D/3D";
                }
                else if (LocMode == LocationMode.Manual)
                {
                    return "M=手动2D/3D";
                }
                return "";
            }
        }
        /// <summary>
        /// 定位类型
        /// </summary>
        public string LocKindStr
        {
            get
            {
                // The enum value is one less than the field value: "1" maps to LocationNull (0)
                // and "3" maps to Location3D (2).
                if (LocKind == LocationKind.LocationNull)
                {
                    return "1=未定位";
                }
                else if (LocKind == LocationKind.Location2D)
                {
                    return "2=2D定位";
                }
                else if (LocKind == LocationKind.Location3D)
                {
                    return "3=3D定位";
                }
                return "";
            }
        }
        /// <summary>
        /// 卫星信道
        /// </summary>
        public string PRNStr
        {
            get
            {
                string prnstr = "";
                // This always prints twelve entries, with empty channels shown as 0.
                for (int i = 0; i < 12; i++)
                {
                    prnstr += PRNList[i];
                    if (i != 11)
                    {
                        prnstr += ",";
                    }
                }
                return prnstr;
            }
        }
        public GnGSA(byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // The first two fields are the mode and the fix type. Without both, nothing is parsed.
            if (arr == null || arr.Length < 2)
            {
                return;
            }

            //A=自动手动2D/3D，M=手动2D/3D
            if (arr[0] == "A")
            {
                LocMode = LocationMode.Auto;
            }
            else if (arr[0] == "M")
            {
                LocMode = LocationMode.Manual;
            }
            //1=未定位，2=2D定位，3=3D定位
            if (arr[1] == "1")
            {
                LocKind = LocationKind.LocationNull;
            }
            else if (arr[1] == "2")
            {
                LocKind = LocationKind.Location2D;
            }
            else if (arr[1] == "3")
            {
                LocKind = LocationKind.Location3D;
            }

            // Channels are read only when all twelve channel fields are present (indices 2 to 13).
            // Otherwise PRNList stays all zero.
            if (arr.Length >= 14)
            {
                for (int i = 0; i < 12; i++)
                {
                    if (!string.IsNullOrEmpty(arr[i + 2]))
                    {
                        // A non-numeric channel makes TryParse write 0 to that slot.
                        int.TryParse(arr[i + 2], out PRNList[i]);
                    }
                    else
                    {
                        PRNList[i] = 0;
                    }
                }
            }
            // PDOP, HDOP and VDOP come after the twelve channels, at indices 14, 15 and 16. Each
            // one is read only if the sentence reaches that field.
            if (arr.Length > 14)
            {
                double.TryParse(arr[14], out PDOP);
            }
            if (arr.Length > 15)
            {
                double.TryParse(arr[15], out HDOP);
            }
            if (arr.Length > 16)
            {
                double.TryParse(arr[16], out VDOP);
            }
        }

        public override string ToString()
        {
            string mode = "定位模式：" + LocModeStr;
            string kind = "定位类型：" + LocKindStr;
            string prn = "卫星信道：" + PRNStr;
            string pdop = string.Format("PDOP综合位置精度因子：{0}", PDOP);
            string hdop = string.Format("HDOP水平精度因子：{0}", HDOP);
            string vdop = string.Format("VDOP垂直精度因子：{0}", VDOP);


            return "当前卫星信息GSA：【" + mode + ", " + kind + ", " + prn + ", " + pdop + ", " + hdop + ", " + vdop + "】";
        }
    }
}
