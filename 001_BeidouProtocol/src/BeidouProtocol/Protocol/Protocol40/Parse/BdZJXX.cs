/*
 * Decodes a self-check reply: one byte each for the smart card flags, hardware flags, supply
 * voltage and working state, then one byte per receive channel. ParseBody stores each raw byte.
 * For the three flag bytes it calls a decoder that turns each bit into a label and joins the
 * labels into a description. The voltage is kept only as the raw byte. Parsing runs once, from the
 * constructor.
 */
using BeidouProtocol.Protocol.Protocol40;
using BeidouProtocol.Protocol.Protocol40.Packet;
using BeidouProtocol.Utils;
using System.Collections.Generic;

namespace BeidouProtocol.Protocol.Protocol40.Parse
{
    /// <summary>
    /// 自检信息
    /// </summary>
    public class BdZJXX : BaseParse40
    {
        /// <summary>
        /// 智能卡标志
        /// </summary>
        private byte icStatus;
        /// <summary>
        /// 硬件标志
        /// </summary>
        private byte hardStatus;
        /// <summary>
        /// 电源电压
        /// </summary>
        private byte power;
        /// <summary>
        /// 工作状态
        /// </summary>
        private byte stationStatus;
        /// <summary>
        /// 收信信道状态
        /// </summary>
        private List<int> bs = new List<int>();
        /// <summary>
        /// 智能卡描述
        /// </summary>
        private string desc_IcStatus;
        /// <summary>
        /// 硬件描述
        /// </summary>
        private string desc_HardStatus;
        /// <summary>
        /// 工作描述
        /// </summary>
        private string desc_StationStatus;
        /// <summary>
        /// 信道描述
        /// </summary>
        private string desc_Bs;

        public byte IcStatus
        {
            get
            {
                return icStatus;
            }

            set
            {
                this.icStatus = value;
            }
        }

        public byte HardStatus
        {
            get
            {
                return hardStatus;
            }

            set
            {
                this.hardStatus = value;
            }
        }

        public byte Power
        {
            get
            {
                return power;
            }

            set
            {
                this.power = value;
            }
        }

        public byte StationStatus
        {
            get
            {
                return stationStatus;
            }

            set
            {
                this.stationStatus = value;
            }
        }

        public List<int> Bs
        {
            get
            {
                return bs;
            }

            set
            {
                this.bs = value;
            }
        }

        public string Desc_IcStatus
        {
            get
            {
                return desc_IcStatus;
            }

            set
            {
                this.desc_IcStatus = value;
            }
        }

        public string Desc_HardStatus
        {
            get
            {
                return desc_HardStatus;
            }

            set
            {
                this.desc_HardStatus = value;
            }
        }

        public string Desc_StationStatus
        {
            get
            {
                return desc_StationStatus;
            }

            set
            {
                this.desc_StationStatus = value;
            }
        }

        public string Desc_Bs
        {
            get
            {
                return desc_Bs;
            }

            set
            {
                this.desc_Bs = value;
            }
        }

        public BdZJXX(byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(byte[] datas)
        {
            // Ten bytes is the shortest accepted body, which gives six channel bytes; a shorter
            // body leaves every field at its default and Bs empty.
            if (datas.Length < 10)
            {
                return;
            }
            var currentIndex = 0;
            this.IcStatus = datas[currentIndex++];
            // ParseIcStatus reads bits 0 to 6 from the lowest up and adds one bracketed label per
            // bit, whether the bit is set or clear, so the text always has seven parts; bit 7 is
            // not read. For 0x11, bits 0 and 4 are set, which gives the card-error and
            // management-card labels with the other five in their normal form.
            this.ParseIcStatus(this.IcStatus);
            this.HardStatus = datas[currentIndex++];
            // ParseHardStatus reads bits 0 to 2 the same way but joins its three labels with no
            // separator. 0x05 gives the antenna-not-connected, channel-normal and mainboard-fault
            // labels run together.
            this.ParseHardStatus(this.HardStatus);
            // The supply voltage is kept as the raw byte, with no unit conversion.
            this.Power = datas[currentIndex++];
            this.StationStatus = datas[currentIndex++];
            // ParseStationStatus reads bits 0 and 1. Bit 1 set means not silent, the opposite
            // sense of bit 0, so 0x02 gives non-suppressed and not silent, while 0x00 gives
            // non-suppressed and silent.
            this.ParseStationStatus(this.StationStatus);
            // Every byte after the fourth is one channel entry, so a longer body yields more
            // channels.
            for (int i = currentIndex; i < datas.Length; i++)
            {
                // Each channel byte is stored as an int from 0 to 255.
                this.Bs.Add(datas[i]);
                // The first channel replaces Desc_Bs and each later one adds "-" and its value:
                // bytes 3, 0 and 4 give "3-0-4".
                if (i == currentIndex)
                {
                    this.Desc_Bs = datas[i].ToString();
                }
                else
                {
                    this.Desc_Bs += "-" + datas[i];
                }
            }
        }

        /// <summary>
        /// 解析智能卡状态
        /// </summary>
        /// <param name="icFlag">智能卡状态标志</param>
        public void ParseIcStatus(byte icFlag)
        {
            //bit0：1：智能卡处理异常，0：智能卡处理正常；
            int flag = icFlag & 0x01;
            // The first label assigns Desc_IcStatus and the rest append to it, so calling the
            // method again replaces the old text instead of adding to it.
            if (flag == 1)
            {
                this.Desc_IcStatus = "[智能卡处理异常]";
            }
            else
            {
                this.Desc_IcStatus = "[智能卡处理正常]";
            }
            // Shifting the parameter moves the next bit to position 0, so every test can use the
            // same 0x01 mask.
            icFlag >>= 1;
            //bit1：1：ID 号出错，0：ID 正常；
            flag = icFlag & 0x01;
            if (flag == 1)
            {
                this.Desc_IcStatus += "[ID号出错]";
            }
            else
            {
                this.Desc_IcStatus += "[ID号正常]";
            }
            icFlag >>= 1;
            //bit2：1：校验码错，0：校验码正确；
            flag = icFlag & 0x01;
            if (flag == 1)
            {
                this.Desc_IcStatus += "[校验码错误]";
            }
            else
            {
                this.Desc_IcStatus += "[校验码正确]";
            }
            icFlag >>= 1;
            //bit3：1：序列号出错，0：序列号正常；
            flag = icFlag & 0x01;
            if (flag == 1)
            {
                this.Desc_IcStatus += "[序列号出错]";
            }
            else
            {
                this.Desc_IcStatus += "[序列号正常]";
            }
            icFlag >>= 1;
            //bit4：1：管理卡，0：用户卡；
            flag = icFlag & 0x01;
            if (flag == 1)
            {
                this.Desc_IcStatus += "[管理卡]";
            }
            else
            {
                this.Desc_IcStatus += "[用户卡]";
            }
            icFlag >>= 1;
            //bit5：1：智能卡数据不完整，0：智能卡数据完整；
            flag = icFlag & 0x01;
            if (flag == 1)
            {
                this.Desc_IcStatus += "[智能卡数据不完整]";
            }
            else
            {
                this.Desc_IcStatus += "[智能卡数据正常]";
            }
            icFlag >>= 1;
            //bit6：1：智能卡无或缺损，0：智能卡正常。
            flag = icFlag & 0x01;
            if (flag == 1)
            {
                this.Desc_IcStatus += "[智能卡无力缺损]";
            }
            else
            {
                this.Desc_IcStatus += "[智能卡正常]";
            }
            icFlag >>= 1;
        }

        /// <summary>
        /// 解析硬件状态
        /// </summary>
        /// <param name="hardFlag">硬件状态标志</param>
        public void ParseHardStatus(byte hardFlag)
        {
            //bit0：1：天线未连接，0：天线正常；
            int flag = hardFlag & 0x01;
            if (flag == 1)
            {
                // As in the other decoders, this first assignment replaces any earlier
                // description.
                this.Desc_HardStatus = "天线未连接";
            }
            else
            {
                this.Desc_HardStatus = "天线正常";
            }
            hardFlag >>= 1;
            //bit1：1：通道故障，0：通道正常；
            flag = hardFlag & 0x01;
            if (flag == 1)
            {
                this.Desc_HardStatus += "通道故障";
            }
            else
            {
                this.Desc_HardStatus += "通道正常";
            }
            hardFlag >>= 1;
            //bit2：1：主板故障，0：主板正常；
            flag = hardFlag & 0x01;
            if (flag == 1)
            {
                this.Desc_HardStatus += "主板故障";
            }
            else
            {
                this.Desc_HardStatus += "主板正常";
            }
            hardFlag >>= 1;
        }

        /// <summary>
        /// 解析工作状态
        /// </summary>
        /// <param name="stationFlag">工作状态标志</param>
        public void ParseStationStatus(byte stationFlag)
        {
            //bit0：0：非抑制，1：抑制；
            int flag = stationFlag & 0x01;
            if (flag == 1)
            {
                this.Desc_StationStatus = "抑制";
            }
            else
            {
                this.Desc_StationStatus = "非抑制";
            }
            stationFlag >>= 1;
            //bit1：0：静默，1：非静默；
            flag = stationFlag & 0x01;
            if (flag == 1)
            {
                this.Desc_StationStatus += "非静默";
            }
            else
            {
                this.Desc_StationStatus += "静默";
            }
            stationFlag >>= 1;
        }
    }
}
