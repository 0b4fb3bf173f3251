/*
 * Receives protocol frames over UDP on a bound local endpoint and replies to whoever sent the last
 * datagram. A background thread from Start polls the socket, appends each datagram to a byte
 * buffer and calls Handle. Handle realigns on '$', parses frames with ProtocolParse.Parse, raises
 * RxNotify for each on the thread pool and removes the consumed bytes. Data from all senders
 * shares one buffer, and only the receive thread touches the buffer and isCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Windows.Forms;
using System.Threading;

namespace BeidouProtocol.Protocol
{
    public class UdpServerHandler : BaseHandler
    {
        private UdpClient client = null;
        /// <summary>
        /// Null until the first datagram arrives; each Receive overwrites it with that datagram's
        /// sender, which is where WriteBytes replies.
        /// </summary>
        private IPEndPoint remote;
        private IPEndPoint local;
        private Thread thread = null;
        private bool isRun = false;
        private List<byte> buffer = new List<byte>(1024);
        /// <summary>
        /// True while the buffer holds an incomplete frame; the next Handle call then parses the
        /// whole buffer again without resynchronizing.
        /// </summary>
        private bool isCache = false;

        public override event DataNotify RxNotify;

        public UdpServerHandler(string ip, int port)
        {
            this.local = new IPEndPoint(IPAddress.Parse(ip), port) ;
            this.client = new UdpClient(local);
        }

        void Handle()
        {
            if (buffer.Count == 0) return;

            if (!isCache)
            {
                // Leading bytes before the first '$' are discarded; a result of -1 or 0 leaves the
                // buffer as is.
                int h = buffer.IndexOf((byte)'$');
                if (h > 0)
                {
                    //移除头前无用数据
                    buffer.RemoveRange(0, h);
                }
                //不足包头数据长度直接退出
                if (buffer.Count < 8) return;
            }

            BaseParse parse = ProtocolParse.Parse(buffer.ToArray());
            if (parse != null)
            {
                int len = parse.GetParseLen();
                // A positive length means one whole frame: it is published and removed, and Handle
                // recurses for any frame behind it.
                if (len > 0)
                {
                    DataNotify(parse);
                    buffer.RemoveRange(0, len);
                    isCache = false;

                    Handle();
                    return;
                }
                else
                {
                    //数据缓存 超过缓存快长度后直接将数据都清掉 等待后续新的数据的到来
                    if ((isCache)&&(buffer.Count > 2048))
                    {
                        // A held incomplete frame is abandoned once a later attempt still fails
                        // with more than 2048 bytes buffered.
                        buffer.Clear();
                        isCache = false;
                        return;
                    }

                    isCache = true;
                    return;
                }
            }
            else
            {
                // When no frame is found, the buffer skips to the next '$' past index 0 and
                // retries, or is cleared when none remains.
                int h = buffer.IndexOf((byte)'$', 1);
                if (h > 0)
                {
                    buffer.RemoveRange(0, h);
                    isCache = false;

                    Handle();
                    return;
                }
                else
                {
                    buffer.Clear();
                    isCache = false;
                    return;
                }
            }
        }

        private void DataNotify(Object obj)
        {
            // Listeners run on thread-pool threads, one work item per frame, so they may overlap.
            ThreadPool.QueueUserWorkItem(new WaitCallback((parser)=>{
                RxNotify?.Invoke(parser);
            }), obj);
        }

        private void Run()
        {
            while (isRun)
            {
                if ((this.client != null) && (this.client.Client != null))
                {
                    try
                    {

                        if (this.client.Available > 0)
                        {
                            // Receive is reached only when bytes are already available, so the
                            // loop does not wait on it. Exceptions are shown in message boxes, and
                            // the loop continues.
                            byte[] recv = this.client.Receive(ref remote);
                            buffer.AddRange(recv);
                            Handle();
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                        MessageBox.Show(e.ToString());
                    }

                }
                Thread.Sleep(10);
            }
        }

        public override void Start()
        {
            if (thread == null) { isRun = false; }
            if (isRun)
            {
                int count = 10;
                isRun = false;
                while ((count > 0)&&thread.ThreadState != ThreadState.Stopped)
                {
                    count--;
                    Thread.Sleep(100);
                }

                thread.Abort();

            }

            if (this.client == null || this.client.Client == null)
            {
                this.client = new UdpClient(local);
            }

            thread = new Thread(new ThreadStart(Run));
            isRun = true;
            thread.Start();
        }

        public override void Stop()
        {
            if ((this.client != null) && (this.client.Client != null))
            {
                try
                {
                    int count = 10;
                    isRun = false;
                    while ((count > 0)&&thread != null&&thread.ThreadState != ThreadState.Stopped)
                    {
                        count--;
                        Thread.Sleep(100);
                    }

                    thread?.Abort();

                    client.Close();
                }
                catch (Exception)
                {
                    
                }
            }
        }

        public override void WriteBytes(byte[] datas)
        {
            // Sending before any datagram has arrived does nothing, since no remote is known yet.
            if ((this.client != null) && (this.remote != null))
            {
                this.client.Send(datas, datas.Length, this.remote);
            }
        }

        public override void Dispose()
        {
            this.Stop();           
        }
    }
}
