/*
 * TCP server transport that serves one peer at a time. The constructor starts listening and
 * launches a background thread that accepts a client whenever none is held, first dropping one
 * that no longer reports Connected. Start runs a separate reading thread that polls the current
 * client every 10 ms and feeds received bytes to Handle. Handle splits frames the same way as the
 * other handlers, and the reading loop detects a closed peer with Poll. The client field is shared
 * by the listener, the reader and WriteBytes, and the reader takes a local copy on each pass. Stop
 * tears down the reader, client, listener and listener thread in that order.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BeidouProtocol.Protocol.Protocol40.Parse;
using BeidouProtocol.Utils;
using System.Windows.Forms;

namespace BeidouProtocol.Protocol
{
    public class TcpServerHandler:BaseHandler
    {

        private IPEndPoint local;
        private TcpListener server;
        /// <summary>
        /// The single accepted peer, null while waiting. The listener thread writes it; the reader
        /// and WriteBytes read it.
        /// </summary>
        private TcpClient client;
        private List<byte> buffer = new List<byte>(1024);
        private Thread thread;
        private Thread listenThread;

        public override event DataNotify RxNotify;

        private bool isRun;
        /// <summary>
        /// Loop flag for the accept thread; only Stop clears it.
        /// </summary>
        private bool isListening;
        private bool isCache;

        public TcpServerHandler(string ip, int port)
        {
            local = new IPEndPoint(IPAddress.Parse(ip),port);
            server = new TcpListener(local);
            // Listening starts here rather than in Start, so connections are accepted as soon as
            // the object exists. Start only controls reading.
            server.Start();
            isListening = true;
            listenThread = new Thread(TcpListening);
            // A background thread, so it does not keep the process alive.
            listenThread.IsBackground = true;
            listenThread.Start();
        }

        private void TcpListening(){
            while (isListening)
            {
                if (server != null)
                {
                    // A dropped client is closed and forgotten, which lets the accept below take
                    // the next peer.
                    if (client != null && !client.Connected)
                    {
                        client.Close();
                        client = null;
                    }
                    if (client == null)
                    {
                        try
                        {
	                        // AcceptTcpClient blocks this thread until a peer connects.
	                        // Exceptions, such as those from a stopped listener, leave client null
	                        // and the loop retries after the sleep.
	                        client=server.AcceptTcpClient();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Same steps as SerialPortHandler.Handle. The buffer is not reset when the peer changes,
        /// so leftover bytes from one client stay at the front when the next one connects.
        /// </summary>
        private void Handle()
        {
            if (buffer.Count == 0)
            {
                return;
            }
            //如果不是缓存下来的报文，就需要去掉$符号之前的无用数据，得到报文
            //如果是缓存下来的报文，重头开始
            if (!isCache)
            {
                //去掉$前的无用数据
                int i = buffer.IndexOf(36);
                if (i > 0)
                {
                    buffer.RemoveRange(0, i);
                }
                if (buffer.Count < 8)
                {
                    return;
                }
            }
            BaseParse parser = ProtocolParse.Parse(buffer.ToArray());
            if (parser != null)
            {
                int parseLen = parser.GetParseLen();
                if (parseLen > 0)
                {
                    DataNotify(parser);
                    //解析成功
                    buffer.RemoveRange(0, parseLen);
                    isCache = false;
                    //继续解析剩余数据
                    Handle();
                }
                else
                {//不完整数据包，需要下次读取继续读取解析
                    //如果缓存中数据太久没有被解析，清空掉
                    if (isCache && buffer.Count > 1024 * 2)
                    {
                        buffer.Clear();
                        isCache = false;
                    }
                    else
                    {
                        isCache = true;
                    }
                }
                return;
            }

            //解析失败,从第二位开始，找到$，重头开始解析
            int j = buffer.IndexOf(36, 1);
            if (j > 0)
            {
                buffer.RemoveRange(0, j);
                isCache = false;
                //继续解析剩余数据
                Handle();
            }
            else
            {
                buffer.Clear();
                isCache = false;
            }
        }

        /// <summary>
        /// 使用线程池触发事件
        /// </summary>
        /// <param name="obj"></param>
        private void DataNotify(object obj)
        {
            ThreadPool.QueueUserWorkItem(parser =>
            {
	            var notify = RxNotify;
                if (notify != null)
                {
                    notify(parser);
                }
            }, obj);
        }

        private void Run()
        {
            while (isRun)
            {
                // A local copy, since the listener thread may clear the field at any time.
                TcpClient client = this.client;
                if (client != null)
                {
                    // The client is closed but left in the field; the listener thread then nulls
                    // it and accepts the next peer.
                    if (!client.Connected){
                        client.Close();
                    }
                    else
                    {
                        //读TCP
                        try
                        {
                            int len = client.Available;
                            if (len > 0)
                            {
                                byte[] datas = new byte[len];
                                // continue skips the sleep and rereads the field immediately.
                                if (client.GetStream().Read(datas, 0, len) == 0)
                                {
                                    continue;
                                }
                                buffer.AddRange(datas);
                                Handle();
                            }
                            else if (client.Client.Poll(0, SelectMode.SelectRead) && client.Available == 0)
                            {
                                // Readable with nothing to read: the peer has closed. Closing the
                                // stream clears Connected, so the listener discards this client.
                                client.GetStream().Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            MessageBox.Show(ex.ToString());
                        }
                    }
                }
                Thread.Sleep(10);
            }
        }

        public override void Start()
        {
            if (thread == null)
            {
                isRun = false;
            }
            int tryCount = 10;
            // Start never touches the connection. Reading begins on whatever client the listener
            // has or will accept.
            if (isRun)
            {
                isRun = false;
                while (tryCount > 0 && thread.IsAlive)
                {
                    tryCount--;
                    Thread.Sleep(100);
                }
                thread.Abort();
            }
           

            thread = new Thread(Run);
            isRun = true;
            thread.Start();
        }

        /// <summary>
        /// Stop stops the listener and its thread, so accepting cannot resume; a later Start only
        /// polls a closed client.
        /// </summary>
        public override void Stop()
        {
            try
            {
                int tryCount = 10;
                isRun = false;
                // The null check lets Stop run even when Start never did.
                if (thread != null)
                {
                    while (tryCount > 0 && thread.IsAlive)
                    {
                        tryCount--;
                        Thread.Sleep(100);
                    }
                    thread.Abort();
                }
                if (client != null&&client.Connected)
                {
                    client.Close();
                }
                // Stopping the listener makes a blocked or repeated AcceptTcpClient throw into the
                // listener's catch. Its loop ends once isListening is cleared below, within the 10
                // × 100 ms wait, or the thread is aborted.
                server.Stop();
                if (listenThread != null)
                {
                    tryCount = 10;
                    isListening = false;
                    while (tryCount > 0 && listenThread.IsAlive)
                    {
                        tryCount--;
                        Thread.Sleep(100);
                    }
                    listenThread.Abort();
                }
            }
            catch (Exception)
            {
            }
        }

        public override void WriteBytes(byte[] datas)
        {
            // Writes go only to the current peer. A dropped peer is closed so the listener
            // replaces it, and write errors are swallowed.
            if(client!=null){
	            try {
		            if(client.Connected){
			            client.GetStream().Write(datas, 0, datas.Length);
		            }else{
			            client.Close();
		            }
	            } catch (Exception) {
	            }
            }
        }

        public override void Dispose()
        {
           Stop();
        }
    }
}
