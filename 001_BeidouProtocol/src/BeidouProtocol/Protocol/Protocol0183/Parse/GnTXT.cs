namespace BeidouProtocol.Protocol.Protocol0183.Parse
{
    /// <summary>
    /// 文本信息TXT
    /// </summary>
    public class GnTXT : BaseParse0183
    {
        /// <summary>
        /// 语句总数
        /// </summary>
        public int TotalFrame = 0;
        /// <summary>
        /// 语句编号
        /// </summary>
        public int FrameIndex = 0;
        /// <summary>
        /// 文本类型（00错误, 01 警告, 02通知, 07用户）
        /// </summary>
        public int TxtType = 0;
        /// <summary>
        /// 文本类型描述
        /// </summary>
        public string TxtTypeStr = "";
        /// <summary>
        /// 文本信息
        /// </summary>
        public string Msg = "";

        public GnTXT(byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // The count, the index and the text type must all be present before the message fields
            // are read.
            if (arr == null || arr.Length < 3)
            {
                return;
            }

            int.TryParse(arr[0], out TotalFrame);
            int.TryParse(arr[1], out FrameIndex);
            int.TryParse(arr[2], out TxtType);
            // Types other than 0, 1, 2 and 7 leave TxtTypeStr empty.
            if (TxtType == 0)
            {
                TxtTypeStr = "错误";
            }
            else if (TxtType == 1)
            {
                TxtTypeStr = "警告";
            }
            else if (TxtType == 2)
            {
                TxtTypeStr = "通知";
            }
            else if (TxtType == 7)
            {
                TxtTypeStr = "用户";
            }

            // Message text can contain commas that the field split broke apart, so the fields from
            // index 3 onward are joined again with commas. For example, "a","b" becomes "a,b".
            for (int i = 3; i < arr.Length; i++)
            {
                Msg += arr[i];
                if (i != arr.Length - 1)
                {
                    Msg += ",";
                }
            }
        }

        public override string ToString()
        {
            string sumnum = string.Format("语句总数：{0}", TotalFrame);
            string index = string.Format("语句编号：{0}", FrameIndex);
            string txtype = "文本类型：" + TxtTypeStr;
            string msg = "内容：" + Msg;

            return "文本信息TXT：【" + sumnum + ", " + index + ", " + txtype + ", " + msg + "】";
        }
    }
}
