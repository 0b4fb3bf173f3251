using System.Globalization;
using BeidouSDK.Protocol.Protocol30.Parse;

namespace BeidouSDK.Protocol.Protocol30.Packet
{
    /// <summary>
    /// 北斗3.0定位申请
    /// </summary>
    public class BdPacketEPQ : BasePacket30
    {
        /// <summary>
        /// 接收方用户地址
        /// </summary>
        public int ToAddr;

        /// <summary>
        /// 定位报告模式
        /// </summary>
        public BdLocReportMod LocMode;

        /// <summary>
        /// 转发图标志
        /// </summary>
        public BdReportLf ReportLf;

        /// <summary>
        /// 转发速率
        /// </summary>
        public BdReportRate ReportRate;

        /// <summary>
        /// 紧急程度
        /// </summary>
        public BdReportFlag ReportFlag;

        /// <summary>
        /// 用户高度
        /// </summary>
        public double Height;

        /// <summary>
        /// 搜救模式
        /// </summary>
        public BdRescueMode RescueMode;

        /// <summary>
        /// GSS初始服务频度
        /// </summary>
        public int Frequency;

        /// <summary>
        /// 发射功率
        /// </summary>
        public int Power;

        /// <summary>
        /// 搜救业务数据/状态数据长度
        /// </summary>
        public int StateDataLen;

        /// <summary>
        /// 搜救业务数据/状态数据
        /// </summary>
        public string StateData;

        /// <summary>
        /// 定位申请
        /// </summary>
        /// <param name="toAddr">接收方用户地址为被申请用户的3字节（24bit）用户地址	0，表示通播地址</param>
        /// <param name="locMode">定位报告模式</param>
        /// <param name="reportLf">转发图标志</param>
        /// <param name="reportRate">转发速率</param>
        /// <param name="reportFlag">紧急标识</param>
        /// <param name="height">用户高度</param>
        /// <param name="rescueMode">搜救模式</param>
        /// <param name="frequency">GSS初始服务频度 为1-250，目前取值10, 60, 120</param>
        /// <param name="power">发射功率</param>
        /// <param name="stateDataLen">搜索业务数据/状态数据长度，取值范围为0-40</param>
        /// <param name="stateData">搜救业务数据/状态数据</param>
        public BdPacketEPQ(int toAddr, BdLocReportMod locMode, BdReportLf reportLf, BdReportRate reportRate, BdReportFlag reportFlag, double height,
            BdRescueMode rescueMode, int frequency, int power, int stateDataLen, string stateData)
        {
            this.ToAddr = toAddr;
            this.LocMode = locMode;
            this.ReportLf = reportLf;
            this.ReportRate = reportRate;
            this.ReportFlag = reportFlag;
            this.Height = height;
            this.RescueMode = rescueMode;
            this.Frequency = frequency;
            this.Power = power;
            this.StateDataLen = stateDataLen;
            this.StateData = stateData;
        }

        /// <summary>
        /// 定位申请
        /// </summary>
        /// <param name="toAddr">接收方用户地址为被申请用户的3字节（24bit）用户地址	0，表示通播地址</param>
        /// <param name="isUrgency">紧急标识</param>
        /// <param name="frequency">GSS初始服务频度 为1-250，目前取值10, 60, 120</param>
        public BdPacketEPQ(int toAddr, bool isUrgency, int frequency)
        {
            // Short form used by BdProtocol: normal mode, and an urgent request raises the
            // emergency flag and the rescue request together.
            this.ToAddr = toAddr;
            this.LocMode = BdLocReportMod.Normal;
            this.ReportLf = BdReportLf.Lf1_Bd3;
            this.ReportRate = BdReportRate.Rate1;

            this.ReportFlag = BdReportFlag.Normal;
            this.Height = 0;//缺省值：0.0, 取值范围：0～65536
            this.RescueMode = BdRescueMode.Cancel;
            this.Frequency = frequency;//GSS初始服务频度 为1-250，目前取值10, 60, 120
            this.Power = 0;//缺省值：0
            this.StateDataLen = 0;
            this.StateData = "";
            if (isUrgency)
            {
                this.ReportFlag = BdReportFlag.Emergency;
                this.RescueMode = BdRescueMode.Request;
            }
        }

        public override string GetBody()
        {
            // Fields are written in the order of the sentence layout. Height always takes a '.' as
            // its decimal separator, whatever the machine's culture.
            // StateData is written as given, and StateDataLen is not checked against its length.
            return string.Format("{0},{1},{2},{3},{4}", ToAddr, (int)LocMode, (int)ReportLf, (int)ReportRate, (int)ReportFlag)
                + string.Format(CultureInfo.InvariantCulture, ",{0},{1},{2},{3},{4},{5}", Height, (int)RescueMode, Frequency, Power, StateDataLen, StateData);
        }

        public override string GetHeader()
        {
            return "$CCEPQ";
        }
    }
}
