/*
 * Decodes a system information reply. The whole body is read as the device serial number and
 * stored both as an integer from DataConvert.Bytes2Int and as a hex string. Parsing runs once,
 * from the constructor.
 */
using BeidouProtocol.Protocol.Protocol40;
using BeidouProtocol.Protocol.Protocol40.Packet;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Parse
{
    /// <summary>
    /// 系统信息
    /// </summary>
    public class BdXHXX : BaseParse40
    {
        /// <summary>
        /// 设备序列号
        /// </summary>
        private int serialNo;
        /// <summary>
        /// 设备序列号
        /// </summary>
        private string desc_SerialNo;

        public int SerialNo
        {
            get
            {
                return serialNo;
            }

            set
            {
                this.serialNo = value;
            }
        }

        public string Desc_SerialNo
        {
            get
            {
                return desc_SerialNo;
            }

            set
            {
                this.desc_SerialNo = value;
            }
        }

        public BdXHXX(byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(byte[] datas)
        {
            // There is no length check here; every byte of the body is passed to both conversions.
            this.SerialNo = DataConvert.Bytes2Int(datas);
            this.Desc_SerialNo = DataConvert.Bytes2Hex(datas);
        }
    }
}
