/*
 * Parses a version-report frame: the constructor runs the shared frame parsing, and the whole body
 * becomes the Version text.
 */
using System;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Parse
{
    public class BdBBXX : BaseParse40
    {
        public String Version { get; set; }
        
        public BdBBXX(byte[] datas)
	    {
           this.Parse(datas);
        }

        public override void ParseBody(byte[] datas)
        {
            this.Version = DataConvert.Bytes2String(datas);
        }
    }
}
