using System.Collections.Generic;
using BeidouProtocol.Protocol.Protocol40.Parse.Bean;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol.Protocol40.Parse
{
    /// <summary>
    /// Card slot reply: a count byte followed by 4 bytes per slot.
    /// </summary>
    public class BdParseFDKJ : BaseParse40
    {
        public BdParseFDKJ(byte[] datas)
        {
            this.Parse(datas);
        }
        
        private int cardNum;
        public int CardNum
        {
            get { return cardNum; }
            set { cardNum = value; }
        }


        private List<CardSlot> cardSlots = new List<CardSlot>();
        public List<CardSlot> CardSlots
        {
            get { return cardSlots; }
            set { cardSlots = value; }
        }

        public override void ParseBody(byte[] datas)
        {
            if (datas.Length < 1) { return; }

            int index = 0;
            CardNum = datas[index++];
            // The count is not checked against the body length; if the body is too short, the
            // slice or CardSlot may fail.
            for (int i = 0; i < CardNum; i++)
            {
                CardSlots.Add(new CardSlot(DataConvert.SubBytes(datas, index, 4)));   //获取卡槽信息
                index += 4;
            }
        }
    }
}
