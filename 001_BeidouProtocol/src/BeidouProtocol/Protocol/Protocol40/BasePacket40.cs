/*
 * Builds an outgoing frame from a subclass's header text and body bytes, laid out as header,
 * two-byte length, three-byte user address, body and a trailing one-byte checksum. GetBytes
 * fetches the header and body through Packet the first time it needs them. The address must be set
 * through SetUserAddr beforehand, or it keeps its initial three zero bytes.
 */
using System;
using System.Linq;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40
{
    public abstract class BasePacket40 : BaseProtocol40, BasePacket
    {
        public const int HeaderLen = 5;
        public const int LenByteNum = 2;
        public const int MinDataLen = 7;

        //包长度
        private byte[] DataLen = new byte[LenByteNum];
        //固定地址
        private byte[] UserAddr = new byte[3];

        //数据
        private byte[] b_Body;

        private byte Check;

        public abstract string GetHeader();
        public abstract byte[] GetBody();

        public void SetUserAddr(int addr) {
            UserAddr = DataConvert.Int2Bytes(addr,3);
        }

        public void Packet()
        {
            SetHeader(GetHeader());
            b_Body = GetBody();
        }

        public byte[] GetBytes()
        {
            // Packet runs again only when the header or body is missing; a null or empty header
            // from the subclass makes GetBytes return null.
            if ((b_header == null) || (b_header.Length == 0) || (b_Body == null))
            {
                Packet();
                if ((b_header == null) || (b_header.Length == 0))
                {
                    return null;
                }
            }

            if (b_Body == null) {
                b_Body = new byte[0];
            }

            byte[] bytes = null;
            bytes = DataConvert.Append(bytes, b_header);

            bytes = DataConvert.Append(bytes, DataLen);

            bytes = DataConvert.Append(bytes, UserAddr);

            bytes = DataConvert.Append(bytes, b_Body);

            //组装包数据长度
            int len = bytes.Length + 1;
            // The length counts the whole frame, including the checksum byte appended below, so
            // one is added; the value overwrites the placeholder length bytes written above.
            DataLen = DataConvert.Int2Bytes(len, BasePacket40.LenByteNum);
            Array.Copy(DataLen, 0, bytes, BasePacket40.HeaderLen, BasePacket40.LenByteNum);

            // The checksum is taken over every byte written so far, header and patched length
            // included.
            bytes = DataConvert.Append(bytes, new byte[]{ DataConvert.GetChecksum(bytes, 0, bytes.Length)});

            return bytes;
        }
    }
}
