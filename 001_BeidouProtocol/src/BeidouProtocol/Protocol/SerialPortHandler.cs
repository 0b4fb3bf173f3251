/*
 * Serial-port transport: the constructor checks the port name and baud rate and creates the port,
 * Start opens it and launches a reading thread, and Stop ends that thread and closes the port. The
 * thread appends whatever bytes are waiting to a buffer and calls Handle. Handle resynchronises on
 * '$' (0x24), asks ProtocolParse for a parser, removes the consumed bytes and recurses over what
 * remains. Each decoded parser is raised through RxNotify on a thread-pool thread, so subscribers
 * run off the reading thread and are not guaranteed to see frames in arrival order.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace BeidouProtocol.Protocol
{
    public class SerialPortHandler : BaseHandler
    {
        private SerialPort serialPort;

        /// <summary>
        /// Holds bytes read but not yet consumed; only Run and Handle touch it, both on the reading
        /// thread.
        /// </summary>
        private List<byte> buffer = new List<byte>(1024);
        private Thread thread;

        public override event DataNotify RxNotify;

        /// <summary>
        /// 使用SerialPortHandler建立实例 ，同时创建SerialPort端口
        /// </summary>
        /// <param name="portname"></param>
        /// <param name="baudrate"></param>
        /// <param name="dataBits"></param>
        /// <param name="stopBits"></param>
        public SerialPortHandler(string portname, int baudrate, int dataBits, StopBits stopBits)
        {
            Parity parity = Parity.None;
            // Only names starting with "com" in any case are accepted, so "COM3" passes and
            // "/dev/ttyS0" throws.
            if (string.IsNullOrEmpty(portname) || !portname.ToLower().StartsWith("com"))
            {
                throw new Exception("串口名错误！");
            }
            // Baud rates outside 100 to 2,560,000 inclusive are rejected before the port is
            // created.
            if (baudrate < 100 || baudrate > 2560000)
            {
                throw new Exception("波特率参数错误！");
            }
            try
            {
                serialPort = new SerialPort(portname, baudrate, parity, dataBits, stopBits);
                serialPort.ReadBufferSize = 4096;
                // ReadTimeout caps a blocking Read at 100 ms. Run only asks for the count
                // BytesToRead reports, so Read normally returns at once.
                serialPort.ReadTimeout = 100;
            }
            catch (Exception)
            {
                throw new Exception("创建串口失败");
            }
        }

        /// <summary>
        /// 写byte数组，并发送到指定端口
        /// </summary>
        /// <param name="datas"></param>
        public override void WriteBytes(byte[] datas)
        {
            // Writes are dropped silently when data is null or the port is not open, for example
            // before Start or after Stop.
            if(datas!=null&&serialPort!=null&&serialPort.IsOpen){
                 serialPort.Write(datas,0,datas.Length);
            }
        }




        private bool isRun;
        /// <summary>
        /// True when the buffer front is an incomplete frame kept from an earlier pass. It tells
        /// Handle not to trim again and arms the 2048-byte discard.
        /// </summary>
        private bool isCache;


        /// <summary>
        /// Exceptions are shown in modal message boxes, which hold this thread until they are
        /// dismissed, and then the loop carries on.
        /// </summary>
        private void Run()
        {
            while (isRun)
            {
                if (serialPort != null && serialPort.IsOpen)
                {
                    //读串口 
                    try
                    {
                        // When nothing is waiting, continue returns to the loop test and skips the
                        // 10 ms sleep below.
                        int len = serialPort.BytesToRead;
                        if (len==0)
                        {
                            continue;
                        }
                        byte[] datas = new byte[len];
                        if (serialPort.Read(datas, 0, len)==0)
                        {
                            continue;
                        }
                        // New bytes go after any cached partial frame, so a frame split across
                        // reads is reassembled before parsing.
                        buffer.AddRange(datas);
                        Handle();
                    }
                    catch (Exception ex)
                    {

                        System.Windows.Forms.MessageBox.Show(ex.Message);
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                    }
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Consumes every complete frame in the buffer. Example: for "xx$GNGGA...\r\n$GN", the two
        /// junk bytes are dropped and the GGA frame is parsed and removed. The recursive call then
        /// sees "$GN", which is under 8 bytes, so it waits for the next read.
        /// </summary>
        private void Handle()
        {
            if (buffer.Count==0)
            {
                return;
            }
            //如果不是缓存下来的报文，就需要去掉$符号之前的无用数据，得到报文
            //如果是缓存下来的报文，重头开始
            if (!isCache)
            {
                //去掉$前的无用数据，数据不足8字节时不再继续
                int i = buffer.IndexOf(0x24);
                // IndexOf returns -1 when there is no '$', so nothing is removed; with i == 0 the
                // buffer already starts at '$'.
                if (i > 0)
                {
                    buffer.RemoveRange(0, i);
                }
                if (buffer.Count<8){
                    return;
                }
            }
            BaseParse parser = ProtocolParse.Parse(buffer.ToArray());
            if (parser!=null)
            {
                // A positive length is a complete frame of that many bytes at the front. Zero or
                // less means the header matched but the rest has not arrived.
                int parseLen = parser.GetParseLen();
                if (parseLen>0)
                {
                    DataNotify(parser);
                    //解析成功
                    buffer.RemoveRange(0, parseLen);
                    // Clearing isCache makes the recursive call trim junk again before the next
                    // frame.
                    isCache = false;
                    //继续解析剩余数据
                    Handle();
                }
                else
                {//不完整数据包，需要下次读取继续读取解析
                    //如果缓存中数据太久没有被解析，清空掉
                    if (isCache&&buffer.Count>1024*2)
                    {
                        // A frame that was already incomplete on an earlier pass is given up on
                        // once the buffer passes 2048 bytes. The first incomplete pass only sets
                        // isCache.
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
            int j = buffer.IndexOf(0x24,1);
            // Searching from index 1 skips the current '$'. For "$XYZ1234$GNRMC...", j is 8 and
            // the unknown prefix is dropped.
            if (j>0)
            {
                buffer.RemoveRange(0,j);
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
            // RxNotify is copied to a local first, so a handler removed between the null check and
            // the call does not cause a null invocation.
            ThreadPool.QueueUserWorkItem(parser =>
            {
                var notify = RxNotify;
                if (notify!=null)
                {
                    notify(parser);
                }
            },obj);
        }

        /// <summary>
        /// 开始，启动线程，同时打开端口
        /// </summary>
        public override void Start()
        {
            if (thread == null)
            {
                isRun = false;
            }
            if (isRun)
            {
                // For a restart, this waits up to 10 × 100 ms for Run to notice isRun is false,
                // then aborts the thread either way.
                int tryCount = 10;
                isRun = false;
                while (tryCount > 0 && thread.ThreadState != ThreadState.Stopped)
                {
                    tryCount--;
                    Thread.Sleep(100);
                }
                thread.Abort();
            }
            if (serialPort!=null&&!serialPort.IsOpen)
            {
                serialPort.Open();
            }
            thread = new Thread(Run);
            isRun = true;
            thread.Start();
        }

        /// <summary>
        /// 结束，关闭线程，关闭端口
        /// </summary>
        public override void Stop()
        {
            // If the port is already closed, this does nothing, not even stopping the thread.
            // Every exception during shutdown is swallowed.
            if (serialPort != null && serialPort.IsOpen)
            {
                try
                {
                    //关闭线程
                    int tryCount = 10;
                    isRun = false;
                    while (tryCount>0&&thread.ThreadState!=ThreadState.Stopped)
                    {
                        tryCount --;
                        Thread.Sleep(100);
                    }
                    thread.Abort();
                    
                    //关闭端口
                    serialPort.Close();
                }
                catch (Exception)
                {

                }
            }
        }

        public override void Dispose()
        {
            Stop();
            // Stop runs first so the reading thread has ended before the port object is disposed.
            serialPort.Dispose();
           
        }
    }
}
