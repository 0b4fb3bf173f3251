/*
 * Abstract transport that the serial and TCP handlers implement: subclasses supply starting,
 * stopping, raw byte writes and the receive event, and a packet is written as the bytes its
 * GetBytes returns.
 */
using System;
using BeidouProtocol.Utils;

namespace BeidouProtocol.Protocol
{
    public abstract class BaseHandler:IDisposable
    {
        public abstract event DataNotify RxNotify;

        public void WriteBytes(BasePacket packet)
        {
            WriteBytes(packet.GetBytes());
        }

        public abstract void Dispose();

        public abstract void WriteBytes(byte[] datas);

        public abstract void Start();

        public abstract void Stop();
    }
}
