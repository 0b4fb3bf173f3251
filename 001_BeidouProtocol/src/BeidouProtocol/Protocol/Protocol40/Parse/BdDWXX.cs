/*
 * Parses a positioning frame whose body is a message-type byte, a three-byte sender address and a
 * position record made of all remaining bytes. ParseBody runs from the constructor through the
 * shared frame parsing. ParseType turns each low bit of the type byte into a readable description,
 * and ToString later joins these into one line. Bodies under 20 bytes are skipped, so the position
 * record gets at least 16 bytes whenever it is built.
 */
using System;
using BeidouProtocol.Protocol.Protocol40.Parse.Bean;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Parse
{
    public class BdDWXX : BaseParse40
    {
        private byte msgType;
        public byte MsgType
        {
            get { return msgType; }
            set { msgType = value; }
        }

        private int fromAddr;
        public int FromAddr
        {
            get { return fromAddr; }
            set { fromAddr = value; }
        }

        private PositionData position;
        public PositionData Position
        {
            get { return position; }
            set { position = value; }
        }

        private String desc_Type;
        public String Desc_Type
        {
            get { return desc_Type; }
            set { desc_Type = value; }
        }
        private String desc_Key;
        public String Desc_Key
        {
            get { return desc_Key; }
            set { desc_Key = value; }
        }
        private String desc_Precision;
        public String Desc_Precision
        {
            get { return desc_Precision; }
            set { desc_Precision = value; }
        }
        private String desc_Urgent;
        public String Desc_Urgent
        {
            get { return desc_Urgent; }
            set { desc_Urgent = value; }
        }
        private String desc_MultiValue;
        public String Desc_MultiValue
        {
            get { return desc_MultiValue; }
            set { desc_MultiValue = value; }
        }
        private String desc_HeightType;
        public String Desc_HeightType
        {
            get { return desc_HeightType; }
            set { desc_HeightType = value; }
        }

        private bool isEmergency;
        public bool IsEmergency
        {
            get { return isEmergency; }
            set { isEmergency = value; }
        }

        public BdDWXX(byte[] datas)
        {
            this.Parse(datas);
        }

        public override void ParseBody(byte[] datas)
        {
            if (datas.Length < 20) { return; }

            int index = 0;
            msgType = datas[index];
            ParseType(msgType);
            index ++;

            // The address is read from body offset 1, right after the type byte;
            // DataConvert.Bytes2Int decides how its three bytes combine.
            fromAddr = DataConvert.Bytes2Int(DataConvert.SubBytes(datas, index, 3));
            index += 3;

            // Everything after the address goes to PositionData, so longer bodies pass their extra
            // bytes along rather than dropping them.
            this.Position = new PositionData(DataConvert.SubBytes(datas, index, datas.Length - index));
        }

        /// <summary>
        /// Each of the six low bits picks one of two descriptions, and bits 0x40 and 0x80 are not
        /// read. Example: 0x24 gives query type, no key, 20-metre precision, urgent positioning
        /// with IsEmergency set, an ordinary solution and non-high-altitude.
        /// </summary>
        private void ParseType(byte msgType)
        {
            if ((msgType & 0x20) == 0x20)
            {
                this.Desc_Type = "查询";
            }
            else
            {
                this.Desc_Type = "定位";
            }

            if ((msgType & 0x10) == 0x10)
            {
                this.Desc_Key = "有密钥";
            }
            else
            {
                this.Desc_Key = "无密钥";
            }

            if ((msgType & 0x08) == 0x08)
            {
                this.Desc_Precision = "100米精度";
            }
            else
            {
                this.Desc_Precision = "20米精度";
            }

            if ((msgType & 0x04) == 0x04)
            {
                this.Desc_Urgent = "紧急定位";
                // IsEmergency is the only boolean set here; the other bits are kept only as
                // description text.
                this.IsEmergency = true;
            }
            else
            {
                this.Desc_Urgent = "普通定位";
                this.IsEmergency = false;
            }

            if ((msgType & 0x02) == 0x02)
            {
                this.Desc_MultiValue = "多值解";
            }
            else
            {
                this.Desc_MultiValue = "普通解";
            }

            if ((msgType & 0x01) == 0x01)
            {
                this.Desc_HeightType = "高空";
            }
            else
            {
                this.Desc_HeightType = "非高空";
            }
        }

        /// <summary>
        /// If ParseBody returned early, the description fields are null; string concatenation turns
        /// them into empty text, and a null Position prints as empty through string.Format.
        /// </summary>
        public override string ToString()
        {
            string str_fromAddr = string.Format("定位地址：{0}", this.FromAddr);
            string str_type = "类别：" + this.Desc_Type;
            string str_position = string.Format("定位：{0}", this.Position);
            string str_key = "密钥：" + this.Desc_Key;
            string str_precision = "精度：" + this.Desc_Precision;
            string str_urgent = "紧急定位：" + this.Desc_Urgent;
            string str_multival = "多值解：" + this.Desc_MultiValue;
            string str_heightType = "高度类型：" + this.Desc_HeightType;

            return "定位信息4.0：【" + str_fromAddr + ", " + str_type + ", " + str_position + ", " + str_key + ", " + str_precision + ", " + str_urgent + ", " + str_multival + ", " + str_heightType + "】";
        }
    }
}
