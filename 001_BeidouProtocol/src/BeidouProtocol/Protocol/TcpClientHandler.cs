/*
 * TCP client transport. The constructor binds to the local endpoint and connects to the remote one
 * immediately, so connection errors surface from the constructor. Start runs a thread that polls
 * every 10 ms, reads the bytes the socket reports as available and feeds them to Handle. Handle
 * splits frames like SerialPortHandler: trim to '$', parse through ProtocolParse, remove consumed
 * bytes, and cache incomplete frames. Decoded parsers are raised through RxNotify on the thread
 * pool. Stop ends the thread and closes the client, and a later Start builds a new connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace BeidouProtocol.Protocol
{
    public class TcpClientHandler:BaseHandler
    {
	    /// <summary>
	    /// Both endpoints are kept so Start can rebuild the client when reconnecting.
	    /// </summary>
	    private IPEndPoint local,remote;
	    private TcpClient client;
	    private List<byte> buffer = new List<byte>(1024);
	    private Thread thread;
	
	    public TcpClientHandler(string remoteIp, int remotePort,string localIp,int localPort)
	    {
		    // IPAddress.Parse throws on a malformed address, and the bind to localIp:localPort
		    // happens before Connect.
		    local = new IPEndPoint(IPAddress.Parse(localIp), localPort);
		    remote = new IPEndPoint(IPAddress.Parse(remoteIp), remotePort);
		    client = new TcpClient(local);
		    client.Connect(remote);
	    }
	
	    public override event DataNotify RxNotify;

	    private bool isRun;
	    private bool isCache;


        /// <summary>
        /// Same algorithm as SerialPortHandler.Handle, with '$' written as 36: trim to '$', wait
        /// below 8 bytes, recurse per frame, and discard a stale partial frame past 2048 bytes.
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

	
	    private void Run(){
		    while(isRun){
		      if(client!=null &&client.Connected){
			      try {
				      // Available counts bytes already received, so reading that many does not
				      // block. When it is zero the loop just sleeps.
				      int len = client.Available;
				      if(len>0){
					      byte[] datas = new byte[len];
					      if(client.GetStream().Read(datas,0,len)==0)continue;
					      buffer.AddRange(datas);
					      Handle();
				      }
			      } catch (Exception e) {
				      System.Windows.Forms.MessageBox.Show(e.Message);
				      System.Windows.Forms.MessageBox.Show(e.ToString());
			      }
		      }
		      Thread.Sleep(10);
		    }
	    }
	
	    public override void Start(){
		    if(thread == null){
			    isRun = false;
		    }
		    if(isRun){
			    int tryCount =10;
			    isRun = false;
			    // This waits on IsAlive, so it exits as soon as Run has returned, at most 10 × 100
			    // ms.
			    while (tryCount>0&&thread.IsAlive){
				    tryCount-- ;
				    Thread.Sleep(100);
			    }
			    thread.Abort();
		    }
		    // Reconnects with a new TcpClient bound to the same local endpoint when the old one is
		    // gone or disconnected; the old one is closed first, which frees that endpoint.
		    if (client==null||!client.Connected){
			    client?.Close();
			    client = new TcpClient(local);
			    client.Connect(remote);
		    }

		    thread = new Thread(Run);
		    isRun = true;
		    thread.Start();
	    }
	
	    public override void Stop(){
		    try {
			    int tryCount =10;
			    isRun = false;
			    while (tryCount>0&&thread.IsAlive){
				    tryCount-- ;
				    Thread.Sleep(100);
			    }
			    thread.Abort();
			    // Closing here makes Connected false, so the next Start builds a fresh client.
			    if(client!=null&&client.Connected){
				    client.Close();
			    }
		    } catch (Exception) {
		    }
	    }
	
	    public override void WriteBytes(byte[] datas){
		    // Sends are dropped while not connected. datas must be non-null, because its Length is
		    // read unconditionally.
		    if(client!=null&&client.Connected){
			    client.GetStream().Write(datas, 0, datas.Length);
            }
        }

        public override void Dispose()
        {
            // Disposing only stops; Stop closes the TcpClient if it is still connected.
            Stop();
        }
    }
}
