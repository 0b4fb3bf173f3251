/*
 * Exchanges protocol frames with one fixed peer over UDP. A background thread started by Start
 * polls the socket and keeps only datagrams from the configured remote address and port. It
 * appends them to a byte buffer and calls Handle, which realigns on '$', parses frames with
 * ProtocolParse.Parse, raises RxNotify for each and drops the consumed bytes. The buffer and the
 * isCache flag are touched only by that thread, while listeners run on the thread pool. WriteBytes
 * sends to the same remote endpoint, and Stop or Dispose ends the thread and closes the socket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;
using BeidouProtocol.Protocol;

namespace BeidouProtocol.Protocol {
    public class UdpClientHandler : BaseHandler {
        private IPEndPoint local;
        private UdpClient client = null;
        private IPEndPoint remote;
        private Thread thread = null;
        private bool isRun = false;
        private List<byte> buffer = new List<byte>(1024);
        /// <summary>
        /// Set after a parse reports an incomplete frame, so the next call retries the whole buffer
        /// without resynchronizing or checking the eight-byte minimum.
        /// </summary>
        private bool isCache = false;

        public override event DataNotify RxNotify;

        public UdpClientHandler(string remoteIp, int remotePort, string localIp, int localPort) {
            this.remote = new IPEndPoint(IPAddress.Parse(remoteIp), remotePort);
            this.local = new IPEndPoint(IPAddress.Parse(localIp), localPort);
            // The constructor binds the local port at once; a port already in use or an unparsable
            // address throws here.
            this.client = new UdpClient(local);
        }

        void Handle() {
            if (buffer.Count == 0) return;

            if (!isCache) {
                // Both -1 (no '$') and 0 (already aligned) leave the buffer unchanged.
                int h = buffer.IndexOf((byte)'$');
                if (h > 0) {
                    //移除头前无用数据
                    buffer.RemoveRange(0, h);
                }
                //不足包头数据长度直接退出
                if (buffer.Count < 8) return;
            }

            BaseParse parse = ProtocolParse.Parse(buffer.ToArray());
            if (parse != null) {
                int len = parse.GetParseLen();
                // After a frame is handed out and removed, Handle recurses to take any further
                // frames already in the buffer.
                if (len > 0) {
                    DataNotify(parse);
                    buffer.RemoveRange(0, len);
                    isCache = false;

                    Handle();
                    return;
                } else {
                    //数据缓存 超过缓存快长度后直接将数据都清掉 等待后续新的数据的到来
                    if ((isCache) && (buffer.Count > 2048)) {
                        // An incomplete frame is held across reads. Everything is dropped only
                        // when a later attempt is still incomplete and more than 2048 bytes are
                        // buffered.
                        buffer.Clear();
                        isCache = false;
                        return;
                    }

                    isCache = true;
                    return;
                }
            } else {
                // For unrecognized data, the buffer skips to the next '$' after the current start
                // and retries, or is cleared when there is none.
                int h = buffer.IndexOf((byte)'$', 1);
                if (h > 0) {
                    buffer.RemoveRange(0, h);
                    isCache = false;

                    Handle();
                    return;
                } else {
                    buffer.Clear();
                    isCache = false;
                    return;
                }
            }
        }

        private void DataNotify(Object obj) {
            // Each frame is queued separately, so listeners may run concurrently and not
            // necessarily in arrival order.
            ThreadPool.QueueUserWorkItem(new WaitCallback((parser) => {
                RxNotify?.Invoke(parser);
            }), obj);
        }

        private void Run() {
            while (isRun) {
                if (this.client != null && this.client.Client != null) {
                    try {
                        if (this.client.Available > 0) {
                            IPEndPoint recvRemote = null;
                            byte[] recv = this.client.Receive(ref recvRemote);

                            // Datagrams from any other sender are read and discarded.
                            if (recvRemote.Address.ToString() == remote.Address.ToString()
                                && recvRemote.Port == remote.Port) {
                                buffer.AddRange(recv);
                                Handle();
                            }
                        }
                    } catch (Exception e) {
                        MessageBox.Show(e.Message);
                        MessageBox.Show(e.ToString());
                    }
                }
                Thread.Sleep(10);
            }
        }

        public override void Start() {
            // A restart first signals the old loop, waits up to about one second and aborts it,
            // then recreates the client if its socket is gone.
            if (thread == null) { isRun = false; }
            if (isRun) {
                int count = 10;
                isRun = false;
                while ((count > 0) && thread.ThreadState != ThreadState.Stopped) {
                    count--;
                    Thread.Sleep(100);
                }
                thread.Abort();
            }

            if (this.client == null || this.client.Client == null) {
                this.client = new UdpClient(local);
            }

            thread = new Thread(new ThreadStart(Run));
            isRun = true;
            thread.Start();
        }

        /// <summary>
        /// Signals the loop, waits up to about one second, aborts, then closes the socket, also
        /// when Start never ran; exceptions here are ignored.
        /// </summary>
        public override void Stop() {
            if (this.client != null && this.client.Client != null) {
                try {
                    int count = 10;
                    isRun = false;
                    while ((count > 0) && thread != null && thread.ThreadState != ThreadState.Stopped) {
                        count--;
                        Thread.Sleep(100);
                    }

                    thread?.Abort();
                    client.Close();
                } catch (Exception) {

                }
            }
        }

        public override void WriteBytes(byte[] datas) {
            if (this.client != null && this.client.Client != null) {
                this.client.Send(datas, datas.Length, this.remote);
            }
        }

        public override void Dispose() {
            Stop();
        }
    }
}
