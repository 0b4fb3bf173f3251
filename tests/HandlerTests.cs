using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using BeidouProtocol.Protocol;
using BeidouProtocol.Protocol.Protocol0183.Parse;
using BeidouProtocol.Protocol.Protocol21.Parse;
using BeidouProtocol.Protocol.Protocol40.Parse;
using Xunit;

namespace Beidou.Tests
{
    /// <summary>The transport handlers, over 127.0.0.1 only, every wait bounded.</summary>
    public class HandlerTests
    {
        const string Lo = "127.0.0.1";
        static readonly IPAddress Loopback = IPAddress.Loopback;

        // The checks throw before any port is created or opened, so no MessageBox path is reached.
        [Theory]
        [InlineData(null, 9600, "串口名")]
        [InlineData("/dev/ttyS0", 9600, "串口名")]
        [InlineData("COM1", 99, "波特率")]
        [InlineData("COM1", 2560001, "波特率")]
        [InlineData("com1", 100, null)]
        [InlineData("COM1", 2560000, null)]
        public void SerialPortHandlerChecksPortNameAndBaudRate(string name, int baud, string error)
        {
            if (error == null)
            {
                new SerialPortHandler(name, baud, 8, StopBits.One).Dispose(); // never started, so never opened
                return;
            }
            var ex = Assert.Throws<Exception>(() => new SerialPortHandler(name, baud, 8, StopBits.One));
            Assert.Contains(error, ex.Message);
        }

        [Fact]
        public void TcpClientAndServerHandlersExchangeFrames()
        {
            int port = FreeTcpPort();
            BaseHandler server = new TcpServerHandler(Lo, port), client = null;
            try
            {
                client = new TcpClientHandler(Lo, port, Lo, 0);
                Exchange(server, client);
            }
            finally { Close(client); Close(server); }
        }

        [Fact]
        public void UdpClientAndServerHandlersExchangeFrames()
        {
            int serverPort = FreeUdpPort(), clientPort = FreeUdpPort();
            BaseHandler server = new UdpServerHandler(Lo, serverPort), client = null;
            try
            {
                client = new UdpClientHandler(Lo, serverPort, Lo, clientPort);
                Exchange(server, client);
            }
            finally { Close(client); Close(server); }
        }

        // The client writes first; the server answers over the connection or to the endpoint it heard from.
        static void Exchange(BaseHandler server, BaseHandler client)
        {
            var atServer = new Rx(server);
            var atClient = new Rx(client);
            server.Start();
            client.Start();

            client.WriteBytes(Wire.Icxx);
            var icxx = Assert.IsType<BdICXX>(Assert.Single(atServer.WaitFor(1)));
            Assert.Equal(100001, icxx.V_UserAddr);
            Assert.Equal(5, icxx.UserNum);

            server.WriteBytes(Wire.Gga);
            var gga = Assert.IsType<GnGGA>(Assert.Single(atClient.WaitFor(1)));
            Assert.Equal(8, gga.SatelliteNum);
        }

        // Each handler has its own copy of the framing code. The stream holds: noise and an unknown header
        // with no later '$' (dropped), a 4.0 frame joined with an unknown header and the first part of a
        // 2.1 sentence (kept until its rest arrives), then that rest joined with an 0183 sentence.
        [Theory]
        [InlineData("TcpServer")]
        [InlineData("TcpClient")]
        [InlineData("UdpServer")]
        [InlineData("UdpClient")]
        public void HandlerFramesSplitJoinedAndGarbledStreams(string kind)
        {
            using (var link = Link.Open(kind))
            {
                link.Send(Wire.Bytes("noise$QQQQQQQQ\r\n"));
                link.Send(Wire.Cat(Wire.Icxx, Wire.Bytes("$QQQQQQQQ"), Wire.Ici.Take(20).ToArray()));
                link.Send(Wire.Cat(Wire.Ici.Skip(20).ToArray(), Wire.Gga));

                object[] got = link.Rx.WaitFor(3, settleMs: 200);

                Assert.Equal(3, got.Length);
                Assert.Single(got.OfType<BdICXX>());
                Assert.Equal("12345678", Assert.Single(got.OfType<BdParseICI>()).SerialNo); // the field that spans the split
                Assert.Single(got.OfType<GnGGA>());
            }
        }

        [Fact]
        public void UdpClientHandlerIgnoresDatagramsFromOtherPeers()
        {
            using (var link = Link.Open("UdpClient"))
            using (var stranger = new UdpClient(new IPEndPoint(Loopback, 0)))
            {
                stranger.Send(Wire.Gga, Wire.Gga.Length, link.Target);
                link.Send(Wire.Ici);

                Assert.IsType<BdParseICI>(Assert.Single(link.Rx.WaitFor(1, settleMs: 200)));
            }
        }

        // Stop and Dispose close the socket of a handler that was never started, so its port is free again.
        [Theory]
        [InlineData("UdpServer")]
        [InlineData("UdpClient")]
        public void UdpHandlerDisposedBeforeStartFreesItsPort(string kind)
        {
            int port = FreeUdpPort();
            BaseHandler handler = kind == "UdpServer"
                ? (BaseHandler)new UdpServerHandler(Lo, port)
                : new UdpClientHandler(Lo, FreeUdpPort(), Lo, port);
            Close(handler);
            // Mono lets sockets share an address unless one asks for it alone.
            using (var alone = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ExclusiveAddressUse = true })
            {
                alone.Bind(new IPEndPoint(Loopback, port));
            }
        }

        /// <summary>A handler under test, with a plain socket as its peer.</summary>
        sealed class Link : IDisposable
        {
            public BaseHandler Handler;
            public Rx Rx;
            public IPEndPoint Target;
            public Action<byte[]> Send;
            readonly List<IDisposable> owned = new List<IDisposable>();

            public static Link Open(string kind)
            {
                var l = new Link();
                try
                {
                    if (kind.StartsWith("Tcp"))
                    {
                        TcpClient peer;
                        if (kind == "TcpServer")
                        {
                            int port = FreeTcpPort();
                            l.Handler = new TcpServerHandler(Lo, port);
                            peer = new TcpClient();
                            l.owned.Add(peer);
                            peer.Connect(Loopback, port);
                        }
                        else
                        {
                            var listener = new TcpListener(Loopback, 0);
                            listener.Start();
                            try
                            {
                                l.Handler = new TcpClientHandler(Lo, ((IPEndPoint)listener.LocalEndpoint).Port, Lo, 0);
                                peer = listener.AcceptTcpClient(); // the handler has already connected
                                l.owned.Add(peer);
                            }
                            finally { listener.Stop(); }
                        }
                        // Pause after each write so that every write reaches the handler as its own read.
                        l.Send = b => { peer.GetStream().Write(b, 0, b.Length); Thread.Sleep(150); };
                    }
                    else
                    {
                        var peer = new UdpClient(new IPEndPoint(Loopback, 0));
                        l.owned.Add(peer);
                        l.Target = new IPEndPoint(Loopback, FreeUdpPort());
                        l.Handler = kind == "UdpServer"
                            ? (BaseHandler)new UdpServerHandler(Lo, l.Target.Port)
                            : new UdpClientHandler(Lo, ((IPEndPoint)peer.Client.LocalEndPoint).Port, Lo, l.Target.Port);
                        l.Send = b => { peer.Send(b, b.Length, l.Target); Thread.Sleep(50); };
                    }
                    l.Rx = new Rx(l.Handler);
                    l.Handler.Start();
                    return l;
                }
                catch
                {
                    l.Dispose();
                    throw;
                }
            }

            public void Dispose()
            {
                Close(Handler);
                owned.ForEach(d => d.Dispose());
            }
        }

        /// <summary>Records what a handler raises through RxNotify.</summary>
        sealed class Rx
        {
            readonly List<object> got = new List<object>();

            public Rx(BaseHandler handler) => handler.RxNotify += o => { lock (got) got.Add(o); };

            /// <summary>Waits up to 5 s for n objects, then settleMs more for any extra, and returns them all.</summary>
            public object[] WaitFor(int n, int settleMs = 0)
            {
                var sw = Stopwatch.StartNew();
                while (sw.ElapsedMilliseconds < 5000)
                {
                    lock (got) if (got.Count >= n) break;
                    Thread.Sleep(10);
                }
                Thread.Sleep(settleMs);
                lock (got) return got.ToArray();
            }
        }

        static void Close(BaseHandler handler)
        {
            if (handler == null) return;
            handler.Dispose();
            // The reader threads are foreground threads and show a MessageBox on any error; one stuck there
            // must fail its test, not keep the test host alive.
            foreach (var f in handler.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                try { if (f.GetValue(handler) is Thread t && t.IsAlive) t.IsBackground = true; }
                catch (ThreadStateException) { }
            }
        }

        internal static int FreeTcpPort()
        {
            var l = new TcpListener(Loopback, 0);
            l.Start();
            try { return ((IPEndPoint)l.LocalEndpoint).Port; }
            finally { l.Stop(); }
        }

        internal static int FreeUdpPort()
        {
            using (var u = new UdpClient(new IPEndPoint(Loopback, 0)))
                return ((IPEndPoint)u.Client.LocalEndPoint).Port;
        }
    }
}
