/*
 * Parses a frame whose body carries six status bytes. They are stored one per property, in order,
 * and also joined into a single description string. The constructor runs the shared frame parsing,
 * which passes the body to ParseBody.
 */
using System;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Parse
{
    public class BdGLZK : BaseParse40
    {
        private byte bs1;
        public byte Bs1
        {
            get { return bs1; }
            set { bs1 = value; }
        }

        private byte bs2;
        public byte Bs2
        {
            get { return bs2; }
            set { bs2 = value; }
        }

        private byte bs3;
        public byte Bs3
        {
            get { return bs3; }
            set { bs3 = value; }
        }
        private byte bs4;
        public byte Bs4
        {
            get { return bs4; }
            set { bs4 = value; }
        }
        private byte bs5;
        public byte Bs5
        {
            get { return bs5; }
            set { bs5 = value; }
        }
        private byte bs6;
        public byte Bs6
        {
            get { return bs6; }
            set { bs6 = value; }
        }

        private string desc_Bs;
        public string Desc_Bs
        {
            get { return desc_Bs; }
            set { desc_Bs = value; }
        }


        public BdGLZK(byte[] datas)
        {
            this.Parse(datas);
        }
 
        public override void ParseBody(byte[] datas)
        {
            // Bodies under six bytes leave all six values at zero and Desc_Bs null; bytes past the
            // sixth are ignored.
            if (datas.Length < 6) { return; }

            int index = 0;
            Bs1 = datas[index++];
            Bs2 = datas[index++];
            Bs3 = datas[index++];
            Bs4 = datas[index++];
            Bs5 = datas[index++];
            Bs6 = datas[index++];

            // Values print in decimal, so bytes 1, 0, 2, 0, 0, 3 become "1-0-2-0-0-3".
            this.Desc_Bs = String.Format("{0}-{1}-{2}-{3}-{4}-{5}", Bs1, Bs2, Bs3, Bs4, Bs5, Bs6);
        }
    }
}
