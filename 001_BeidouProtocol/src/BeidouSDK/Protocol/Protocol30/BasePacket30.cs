/*
 * Base class for outgoing generation-3 sentences. Subclasses supply the header and the body text.
 * GetStr joins them as "Header,Body", then appends '*', the checksum in upper-case hex, and CR LF.
 * GetBytes converts that string to bytes.
 */
using BeidouProtocol.Utils;

namespace BeidouSDK.Protocol.Protocol30
{
    public abstract class BasePacket30 : BaseProtocol30, BeidouProtocol.Protocol.BasePacket
    {
        public string Body { get; set; }
        public string Check { get; set; }

        private const string footer = "\r\n";

        public void Packet()
        {
            SetHeader(GetHeader());
            Body = GetBody();
        }

        public byte[] GetBytes()
        {
            return DataConvert.String2Bytes(GetStr());
        }

        public string GetStr()
        {
            // Header and Body are built only when missing, so later field changes are not sent
            // until Packet is called again.
            if (string.IsNullOrEmpty(Header) || Body == null)
            {
                Packet();
                if (string.IsNullOrEmpty(Header))
                {
                    throw new System.Exception("BeiDou Protocol2.1 Header is Empty");
                }
            }

            System.Text.StringBuilder origin = new System.Text.StringBuilder();
            origin.Append(Header);
            if (Body != null)
            {
                origin.Append(",").Append(Body);
            }
            byte[] datas = DataConvert.String2Bytes(origin.ToString());
            // The checksum starts at index 1, which leaves out the first header character (the '$'
            // in "$CCEPQ"). The '*' is appended only after the checksum is taken.
            byte checksum = DataConvert.GetChecksum(datas, 1, datas.Length);
            Check = DataConvert.Byte2Hex(checksum);
            origin.Append("*").Append(Check.ToUpper()).Append(footer);
            return origin.ToString();
        }

        public abstract string GetHeader();

        public abstract string GetBody();

    }

}
