/*
 * Parses a frame whose body is one flag byte followed by a 16-byte position record. The
 * constructor runs the shared frame parsing, which calls ParseBody with the body. Bodies shorter
 * than 17 bytes leave every field at its default and Position null.
 */
using System;
using BeidouProtocol.Utils;
using BeidouProtocol.Protocol.Protocol40.Parse.Bean;

namespace BeidouProtocol.Protocol.Protocol40.Parse
{
    public class BdBDXSD : BaseParse40
    {
        private byte type;
        public byte Type
        {
            get { return type; }
            set { type = value; }
        }

        private int precision;
        public int Precision
        {
            get { return precision; }
            set { precision = value; }
        }

        private bool isEmergency;
        public bool IsEmergency
        {
            get { return isEmergency; }
            set { isEmergency = value; }
        }

        private bool isMultiVal;
        public bool IsMultiVal
        {
            get { return isMultiVal; }
            set { isMultiVal = value; }
        }

        private bool isHeight;
        public bool IsHeight
        {
            get { return isHeight; }
            set { isHeight = value; }
        }

        private PositionData position;
        public PositionData Position
        {
            get { return position; }
            set { position = value; }
        }

        public BdBDXSD(byte[] datas)
        {
            this.Parse(datas);
        }  

        public override void ParseBody(byte[] datas)
        {
            if (datas.Length < 17) { return; }
            int index = 0;
            type = datas[index++];
            // Only the top four bits of the flag byte are read. Example: 0xC0 gives precision 1
            // and emergency on, with multi-value and height off.
            if ((type & 0x80) == 0x80)
            {
                precision = 1;      //精度类型
            }
            else
            {
                precision = 0;
            }

            if ((type & 0x40) == 0x40)
            {
                IsEmergency = true;      //紧急报警
            }
            else
            {
                IsEmergency = false;
            }


            if ((type & 0x20) == 0x20)
            {
                IsMultiVal = true;      //多值解
            }
            else
            {
                IsMultiVal = false;
            }


            if ((type & 0x10) == 0x10)
            {
                IsHeight = true;        //高度类型
            }
            else
            {
                IsHeight = false;
            }

            // Bytes 1 to 16 of the body go to PositionData; any bytes after them are ignored.
            position = new PositionData(DataConvert.SubBytes(datas,index,16));
            
        }
    }
}
