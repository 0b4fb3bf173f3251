namespace BeidouProtocol.Protocol.Protocol21.Packet
{
    /// <summary>
    /// 定位申请
    /// </summary>
    public class BdPacketDSA : BasePacket21
    {
        /// <summary>
        /// 用户地址
        /// </summary>
        int userAddr;

        /// <summary>
        /// 申请类型
        /// 
        /// 0-定位方式
        /// 1-授时方式
        /// 2-位置报告方式
        /// </summary>
        int type;
        /// <summary>
        /// 高度类型标识
        /// </summary>
        bool isPos;

        /// <summary>
        /// 用户机经度数据
        /// 单位：度
        /// 精度：0.000001度
        /// 取值范围： 
        /// 度：东经与西经为（-180 ～180）间的十进制数
        /// </summary>
        string longitude;

        /// <summary>
        /// 用户机纬度数据
        /// 单位：度
        /// 精度：0.000001度
        /// 取值范围：
        /// 纬度：南纬与北纬为（-90 ～90）间的十进制数
        /// </summary>
        string latitude;

        /// <summary>
        /// 申请发射频度
        /// </summary>
        int frequency;

        /// <summary>
        /// 申请归零天数
        /// </summary>
        int singleZero;

        /// <summary>
        /// 归零发布短报文
        /// 
        /// 0-归零后不发送报文。
        /// 1-归零后发送定位信号报文。
        /// 2-归零后发送位置报告信号报文 
        /// 
        /// 只有在申请归零时间大于等于24小时，选择归零发布短报文才有效
        /// </summary>
        int appendZero;



        public BdPacketDSA(int userAddr, int type, bool isPos, string longitude, string latitude, int frequency, int singleZero, int appendZero)
        {
            this.userAddr = userAddr;
            this.type = type;
            this.isPos = isPos;
            this.longitude = longitude;
            this.latitude = latitude;
            this.frequency = frequency;
            this.singleZero = singleZero;
            this.appendZero = appendZero;
        }

        /// <summary>
        /// Latitude is written before longitude, which is the reverse of the constructor parameter
        /// order. Both are inserted as given, with no range check.
        /// </summary>
        public override string GetBody()
        {
            // Height flag: "A" when isPos is true, otherwise "V".
            string heightFlag = "V";
            if (isPos)
            {
                heightFlag = "A";
            }
            return string.Format("{0},{1},{2},{3},{4},{5},{6},{7}",userAddr,type,heightFlag,latitude,longitude,frequency,singleZero,appendZero);
        }

        public override string GetHeader()
        {
            return "$CCDSA";
        }
    }
}
