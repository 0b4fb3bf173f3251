/*
 * Builds outgoing request packets for the protocol generation held in the static Version property.
 * Each method branches on Version and builds that generation's packet class, returning it through
 * the shared BasePacket type. A Version with no branch makes the method return null, so callers
 * set Version first and check the result. Version is one static value shared by every caller in
 * the process.
 */
using BeidouProtocol.Protocol;
using BeidouProtocol.Protocol.Protocol21.Packet;
using BeidouProtocol.Protocol.Protocol40.Packet;
using BeidouSDK.Protocol.Protocol30.Packet;

namespace BeidouSDK.Protocol
{
    /// <summary>
    /// 北斗协议格式化类
    /// </summary>
    public class BdProtocol
    {
        /// <summary>
        /// 当前协议版本
        /// </summary>
        public static BdProtocolVersion Version { get; set; }

        /// <summary>
        /// 申请并获取终端的工作状态及工作参数
        /// </summary>
        /// <param name="userAddr">用户地址</param>
        /// <param name="type">类型：1：申请iC信息，2：跳过P状态返回iC，3：立即申请iC</param>
        /// <param name="frame">一次申请并返回状态的时间长度</param>
        public static BasePacket QueryIC(int userAddr, byte type, byte frame)
        {
            // BD4_0 takes only frame. The user address is set only when frame is nonzero, so with
            // frame 0 both type and userAddr are ignored.
            if (Version == BdProtocolVersion.BD4_0)
            {
                BdICJC packet = new BdICJC(frame);
                if (frame != 0)
                {
                    packet.SetUserAddr(userAddr);
                }
                return packet;
            }
            else if (Version == BdProtocolVersion.BD2_1)
            {
                // For BD2_1, type 1 forces frame to 0. For example, type 1 with frame 5 sends
                // frame 0, while type 2 keeps 5. This generation does not use userAddr.
                if (type == 1) frame = 0;
                return new BdPacketICA(type, frame);
            }
            else if (Version == BdProtocolVersion.BD3)
            {
                // BD3 zeroes frame for types 1 and 3. The type byte is cast unchanged to
                // BdICCommandType.
                if (type == 1 || type == 3) frame = 0;
                return new BdPacketICR((BdICCommandType)type, frame);
            }
            return null;
        }

        /// <summary>
        /// 查询终端内部信号强度
        /// </summary>
        /// <param name="userAddr">用户地址</param>
        /// <param name="frequency">终端申请频率</param>
        public static BasePacket QuerySignal(int userAddr, byte frequency = 0x0A)
        {
            // Only BD4_0 and BD2_1 build a packet here; BD3 falls through to null. The BD2_1
            // packet does not take userAddr.
            if (Version == BdProtocolVersion.BD4_0)
            {
                return new BdGLJC(userAddr, frequency);
            }
            else if (Version == BdProtocolVersion.BD2_1)
            {
                return new BdPacketRMO("BSI", 2, frequency);
            }
            return null;
        }

        /// <summary>
        /// 自检
        /// </summary>
        /// <param name="userAddr">用户地址</param>
        /// <param name="frequency">申请时长，单位：秒，1-20秒，不带入则1秒。</param>
        public static BasePacket SelfCheck(int userAddr, int frequency)
        {
            if (Version == BdProtocolVersion.BD4_0)
            {
                return new BdXTZJ(userAddr, frequency);
            }
            // Self-check builds a packet only for BD4_0; every other version returns null.
            if (Version == BdProtocolVersion.BD2_1)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// 定位申请
        /// </summary>
        public static BasePacket LocationApply(int addr, bool isUrgency, int frequency)
        {
            // All three generations take the same three arguments in the same order.
            if (Version == BdProtocolVersion.BD4_0)
            {
                return new BdDWSQ(addr, isUrgency, frequency);
            }
            if (Version == BdProtocolVersion.BD2_1)
            {
                return new BdPacketDWA(addr, isUrgency, frequency);
            }
            if (Version == BdProtocolVersion.BD3)
            {
                return new BdPacketEPQ(addr, isUrgency, frequency);
            }
            return null;
        }

        /// <summary>
        /// Builds a text-message request. Argument order differs per generation, and the sender
        /// address is used only by BD4_0.
        /// </summary>
        public static BasePacket TxPacket(int fromAddr, int toAddr, byte mode, byte[] datas)
        {
            if (Version == BdProtocolVersion.BD4_0)
            {
                return new BdTXSQ(fromAddr, mode, toAddr, datas);
            }
            else if (Version == BdProtocolVersion.BD2_1)
            {
                // BD2_1 always passes a fixed 0x01 as its second argument.
                return new BdPacketTXA(toAddr, 0x01, mode, datas);
            }
            else if (Version == BdProtocolVersion.BD3)
            {
                // BD3 shifts mode up by one before casting to BdEncode, so mode 0 becomes enum
                // value 1 and mode 2 becomes 3.
                return new BdPacketTCQ(toAddr, (BdEncode)(mode + 1), datas);
            }
            return null;
        }
    }
}
