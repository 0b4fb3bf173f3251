/*
 * Parses a feedback frame whose first body byte is a status code. Depending on the code, the
 * remaining bytes are the echoed command text or a one-byte wait time. The constructor runs the
 * shared frame parsing, ParseBody fills the public fields, and ToString wraps FeedBackMsg for
 * display.
 */
using System;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Parse
{
    public class BdFKXX : BaseParse40
    {
        //处理下指令
        public String Command;

        /// <summary>
        /// 指令是否发送成功
        /// </summary>
        public Boolean Result;

        /// <summary>
        /// 是否抑制
        /// </summary>
        public Boolean Restrain;

        /// <summary>
        /// 等待时间
        /// </summary>
        public Int32 WaitTime;

        //反馈类型
        public byte FeedBackFlag;

        //反馈类型描述
        public String FeedBackMsg;

        public BdFKXX(byte[] datas)
        {
            this.Parse(datas);
        }

        public override void ParseBody(byte[] datas)
        {
            // A body with no bytes returns at once, leaving every field at its default and
            // FeedBackMsg null.
            if(datas.Length < 1) {return;}

            int index = 0;
            this.FeedBackFlag = datas[index];
            index++;

            //原始指令内容
            byte[] cb;

            // Result becomes true only for code 0x00, and Restrain changes only for 0x07 and 0x08.
            // Codes above 0x08 match no case, so FeedBackMsg stays null and ToString shows empty
            // brackets.
            switch(this.FeedBackFlag)
            {
                case 0x00: //成功
                    // Codes 0x00, 0x01 and 0x06 treat every byte after the code as the echoed
                    // command.
                    cb = DataConvert.SubBytes(datas, index, datas.Length - index);      //获取原始指令内容

                    this.Command = DataConvert.Bytes2String(cb);
                    this.FeedBackMsg = "指令：" + this.Command + "，结果：成功";
                    this.Result = true;
                    break;
                case 0x01: //失败
                    cb = DataConvert.SubBytes(datas, index, datas.Length - index);      //获取原始指令内容

                    this.Command = DataConvert.Bytes2String(cb);
                    this.FeedBackMsg = "指令：" + this.Command + "，结果：失败";
                    break;
                case 0x02: //信号未锁定
                    this.FeedBackMsg = "信号未锁定";
                    break;
                case 0x03: //电量不足
                    this.FeedBackMsg = "电量不足";
                    break;
                case 0x04: //发射频度未到
                    // Only the single byte after the code is read as the wait time; any further
                    // bytes are ignored.
                    cb = DataConvert.SubBytes(datas, index, 1);
                    this.WaitTime = DataConvert.Bytes2Int(cb);
                    this.FeedBackMsg = string.Format("发射频度未到，等待时间：{0}", this.WaitTime);
                    break;
                case 0x05: //加解密错误
                    this.FeedBackMsg = "加解密错误";
                    break;
                case 0x06: //CRC 错误
                    cb = DataConvert.SubBytes(datas, index, datas.Length - index);      //获取原始指令内容

                    this.Command = DataConvert.Bytes2String(cb);
                    this.FeedBackMsg = "指令：" + this.Command + "，CRC错误";
                    break;
                case 0x07: //用户机被抑制
                    this.FeedBackMsg = "用户机被抑制";
                    this.Restrain = true;
                    break;
                case 0x08: //抑制解除
                    this.FeedBackMsg = "抑制解除";
                    this.Restrain = false;
                    break;
            }
        }

        public override string ToString()
        {
            return "反馈信息4.0：【"+ this.FeedBackMsg +"】";
        }
    }
}
