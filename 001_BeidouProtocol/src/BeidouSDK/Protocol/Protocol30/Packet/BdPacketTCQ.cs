/*
 * Builds a $CCTCQ message command whose body has six comma-separated fields in declaration order,
 * with the encoding written as its integer value. The byte-array constructor fixes Station at 2,
 * StationConfirm at 1 and Frequency at 0, and turns the bytes into text according to the encoding.
 */
using BeidouProtocol.Protocol;
using BeidouProtocol.Utils;
using BeidouSDK.Protocol.Protocol30.Parse;

namespace BeidouSDK.Protocol.Protocol30.Packet
{
    public class BdPacketTCQ:BasePacket30
    {
        //目的地业务地址
        public int ToAddr;
        //信息站址模式
        public int Station;
        //发报电文收到确认:0：表示不要求回答。1：表示要求回答。
        public int StationConfirm;
        //发送信息编码格式
        public BdEncode Encode;
        //发送信息
        public string Data;
        //通信频度参数
        public int Frequency;

        public BdPacketTCQ(int toAddr, int station, int confirm, BdEncode encode, string data, int frequency)
        {
            ToAddr = toAddr;
            Station = station;
            StationConfirm = confirm;
            Encode = encode;
            Data = data;
            Frequency = frequency;
        }

        public BdPacketTCQ(int toAddr,  BdEncode encode, byte[] datas)
        {
            ToAddr = toAddr;
            Station = 2;
            StationConfirm = 1;// 要求回答
            Encode = encode;
            // Code gives upper-case hex, so {0x12, 0xAB} becomes "12AB". Hanzi decodes with the
            // default encoding, and Mix puts "A4" before the hex. Any other value leaves Data
            // null, which string.Format writes as an empty field.
            if (Encode == BdEncode.Code)
            {
                Data = DataConvert.Bytes2Hex(datas);
            }
            if (Encode == BdEncode.Hanzi)
            {
                Data = DataConvert.Bytes2String(datas);
            }
            if (Encode == BdEncode.Mix)
            {
                Data = "A4"+ DataConvert.Bytes2Hex(datas);
            }
            Frequency = 0;
        }

        public override string GetBody()
        {
            return string.Format("{0},{1},{2},{3},{4},{5}", ToAddr,Station,StationConfirm,(int)Encode,Data,Frequency);
        }

        public override string GetHeader()
        {
            return "$CCTCQ";
        }
    }
}
