/*
 * Exercises the tester's GSV cycle assembly, satellite views, log dialog and whole main window
 * against a scripted terminal. Every control is touched only through Ui.Run, which marshals work
 * onto one STA thread that runs a message loop behind a hidden host form, and Ui.Until polls a
 * condition there. Peer listens on a loopback port, queues each line the tester writes, sends
 * framed sentences, and lets tests wait for a line by prefix. App needs the Peer first for its
 * port, clicks connect and only then has Peer.Accept the incoming client. Disposal runs in
 * reverse, so App disconnects and closes before the listener stops.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BeidouProtocol.Protocol;
using BeidouProtocol.Protocol.Protocol0183.Parse;
using BeidouSDK.Protocol.Protocol0183.Parse.Bean;
using BeidouTester;
using BeidouTester.Controls;
using BeidouTester.Dialog;
using BeidouTester.Logs;
using BeidouTester.Pages;
using Xunit;

// The pages share static state (Global.Handler, BdProtocol.Version, PageDevice.UserAddr).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Beidou.Tests
{
    /// <summary>The tester's classes and its main window, driven on one UI thread against a peer on 127.0.0.1.</summary>
    public class TesterTests
    {
        [Fact]
        public void GsvListCompletesACycleAndKeepsSystemsApart()
        {
            var list = new GsvList();
            // The first of two GP sentences leaves the cycle open, so Add returns false and
            // nothing is published yet.
            Assert.False(list.Add(Gsv("GPGSV,2,1,05,01,45,120,40,03,30,200,35,07,60,300,42,08,10,050,00")));
            // A single-sentence BD cycle completes by itself; the result holds only 161, so the
            // half-finished GP cycle is kept apart and not merged.
            Assert.True(list.Add(Gsv("BDGSV,1,1,01,161,50,090,41")));
            Assert.Equal(new[] { 161 }, list.GetSatellites().Select(s => s.PRN));
            // Completing the GP cycle gives 4 + 1 = 5 GP satellites, and the BD satellite kept
            // from before makes 6.
            Assert.True(list.Add(Gsv("GPGSV,2,2,05,11,75,010,38")));
            Assert.Equal(6, list.GetSatellites().Count);

            // A cycle with a sentence missing is dropped.
            Assert.False(list.Add(Gsv("GPGSV,3,1,09,01,45,120,40")));
            // Sentence 3 of 3 arriving after 1 of 3, with 2 skipped, does not complete the cycle.
            Assert.False(list.Add(Gsv("GPGSV,3,3,09,02,45,120,40")));
            list.Clear();
            Assert.Empty(list.GetSatellites());
        }

        [Fact]
        public void StarListViewCountsTotalAndVisibleSatellites()
        {
            var view = new StarListView();
            // PRN 1 has SNR "40", PRN 8 has "0" and PRN 161 has an empty SNR; the test expects
            // only the first to count as visible while all three count in the total.
            view.AddViewStar(new List<Satellite> { new Satellite("1", "45", "120", "40"), new Satellite("8", "10", "50", "0"), new Satellite("161", "50", "90", "") });
            Assert.Equal(3, view.TotalStar);
            Assert.Equal(1, view.ViewStar);
        }

        // PageRNSS clears the satellite table on each disconnect; the rows it replaces are released.
        [Fact]
        public void StarStatusViewClearDisposesTheRowsItReplaces()
        {
            // StarStatusView is a control, so it is built and disposed on the UI thread; the 0
            // returned only satisfies Run's Func signature.
            Ui.Run(() =>
            {
                using (var view = new StarStatusView())
                {
                    // The table is a private field, read through reflection.
                    var table = Field<TableLayoutPanel>(view, "tlpTable");
                    Control cell = table.Controls[0];
                    view.Clear();
                    Assert.True(cell.IsDisposed);
                    // After Clear the table holds a fresh 36 × 4 = 144 cells.
                    Assert.Equal(36 * 4, table.Controls.Count);
                }
                return 0;
            });
        }

        [Fact]
        public void LogDialogShowsTheDaysLogEachTimeItIsOpened()
        {
            // The log is shared by the whole process and may hold older entries, so each text is
            // made unique with a GUID.
            string first = "first " + Guid.NewGuid(), second = "second " + Guid.NewGuid();
            LogHelper.Instance.Append(LogType.ReceiveMsg, first);
            // The same dialog instance is shown, closed and shown again below.
            var dialog = Ui.Run(() => new LogDialog(LogType.ReceiveMsg));
            // Show runs on the UI thread, and the dialog's only TextBox is read in the same call.
            Assert.Contains(first, Ui.Run(() => { dialog.Show(); return dialog.Controls.OfType<TextBox>().Single().Text; }));
            Ui.Run(() => { dialog.Close(); return 0; });

            LogHelper.Instance.Append(LogType.ReceiveMsg, second);
            string shown = Ui.Run(() => { dialog.Show(); return dialog.Controls.OfType<TextBox>().Single().Text; });
            Assert.Contains(second, shown);
            // The first entry followed by a line break shows that the reopened dialog lists both
            // entries, one per line.
            Assert.Contains(first + "\r\n", shown);
            Ui.Run(() => { dialog.Dispose(); return 0; });
        }

        [Fact]
        public void MainWindowDeliversPeerFramesToTheRnssPage()
        {
            // Peer is created first because App needs its port; the using blocks dispose App
            // before Peer.
            using (var peer = new Peer())
            using (var app = new App(peer, 1))
            {
                // Sentences arrive on pool threads while the RNSS tab has never been shown.
                for (int i = 0; i < 20; i++)
                {
                    peer.Send("GPGSV,2,1,05,01,45,120,40,03,30,200,35,07,60,300,42,08,10,050,00");
                    peer.Send("GPGSV,2,2,05,11,75,010,38");
                }
                // In this GGA, HDOP is 1.2 and altitude 45.6 M, which the RNSS labels show as
                // "1.2" and "45.6M".
                peer.Send("GPGGA,082030.000,3958.1234,N,11620.5678,E,1,08,1.2,45.6,M,0.0,M,,");
                // Frames are handled on pool threads, so the label is polled instead of read once.
                Ui.Until(() => app.Rnss<Label>("lalAltitude").Text == "45.6M");
                Assert.Equal("1.2", Ui.Run(() => app.Rnss<Label>("lalHdop").Text));
                Assert.Equal("4/5", Ui.Run(() => app.Rnss<Label>("lalViewNumber").Text + "/" + app.Rnss<Label>("lalTotalNumber").Text));
                // No window other than the main form may be visible, so no error box was raised.
                Assert.Empty(Ui.Run(() => Application.OpenForms.Cast<Form>().Where(f => f != app.Form && f.Visible).ToList()));
            }
        }

        [Fact]
        public void IcQueryReplyFillsTheCardLabels()
        {
            using (var peer = new Peer())
            using (var app = new App(peer, 1))
            {
                // The tester should send an IC query with both fields 0.
                app.Click("btnQueryIC");
                Assert.StartsWith("$CCICA,0,0*", peer.Expect("$CCICA"));
                // The reply's card number "0123456" is expected as "123456", its broadcast address
                // as 2097151 and its frequency as 60.
                peer.Send("BDICI,0123456,00000001,2097151,0,60,3,N,5");
                Ui.Until(() => app.Device<Label>("lalCardNumber").Text == "123456" && app.Device<Label>("lalBroadcast").Text == "2097151"
                    && app.Device<Label>("lalFrequency").Text == "60");
            }
        }

        [Fact]
        public void LocationRequestIsSentAsUrgentWithItsFrequency()
        {
            using (var peer = new Peer())
            using (var app = new App(peer, 1))
            {
                // The assignment's value makes the lambda a Func<string>, which Run requires.
                Ui.Run(() => app.Device<TextBox>("tbUrgencyTime").Text = "60");
                app.Click("btnLocationRequest");
                // The urgency time typed above must appear as the last field before the checksum.
                Assert.StartsWith("$CCDWA,0,A,1,L,,0,,,60*", peer.Expect("$CCDWA"));
            }
        }

        [Fact]
        public void BoxWithoutANumberGetsTheWarningTipAndNothingIsSent()
        {
            using (var peer = new Peer())
            using (var app = new App(peer, 1))
            {
                // A non-numeric receive address should fail validation.
                Ui.Run(() => app.Device<TextBox>("tbReceiveAddress").Text = "abc");
                app.Click("btnTXA");
                // The tip is a Label added straight to the device page's own controls.
                Assert.True(Ui.Run(() => app.DevicePage.Controls.OfType<Label>().Any(l => l.Text == "请输入数字")));
                // A function that the version lacks gets its tip too, and neither sends a frame.
                app.Click("btnGetCardNumber");
                Assert.True(Ui.Run(() => app.DevicePage.Controls.OfType<Label>().Any(l => l.Text == "当前协议版本不支持该功能")));
                // Expect("$") takes the next sentence of any kind; getting $CCICA here proves
                // neither earlier click put a frame on the wire before it.
                app.Click("btnQueryIC");
                Assert.StartsWith("$CCICA", peer.Expect("$"));
            }
        }

        [Fact]
        public void MessageFeedbackIsCountedInTheStatistics()
        {
            using (var peer = new Peer())
            using (var app = new App(peer, 1))
            {
                // The lambda returns the bool from the final assignment.
                Ui.Run(() =>
                {
                    app.Device<TextBox>("tbReceiveAddress").Text = "654321";
                    app.Device<TextBox>("tbSendMsg").Text = "hello";
                    return app.Device<CheckBox>("ckbStatistics").Checked = true;
                });
                app.Click("btnTXA");
                // Address, then 1 and 0, then the message, in this order.
                Assert.StartsWith("$CCTXA,654321,1,0,hello*", peer.Expect("$CCTXA"));
                // The send record shows the outgoing sentence inside parentheses.
                Ui.Until(() => app.Device<TextBox>("tbSendRecord").Text.Contains("($CCTXA,654321,1,0,hello*"));

                // A positive TXA feedback counts toward the feedback total, and a TXR from 0654321
                // counts as a received message.
                peer.Send("BDFKI,TXA,Y,Y,0,0000");
                peer.Send("BDTXR,1,0654321,0,,hello");
                Ui.Until(() => app.Device<Label>("lalSendNumber").Text == "1" && app.Device<Label>("lalFeedback").Text == "1"
                    && app.Device<Label>("lalReceiveNumber").Text == "1");
                // 1 feedback out of 1 sent gives "100.0%".
                Assert.Equal("100.0%", Ui.Run(() => app.Device<Label>("lalRatio").Text));

                app.Click("btnClearStatistics");
                Assert.Equal("0", Ui.Run(() => app.Device<Label>("lalSendNumber").Text));
            }
        }

        [Fact]
        public void ContinuousSendingRepeatsAndStopsWhenTheTerminalIsGone()
        {
            using (var peer = new Peer())
            using (var app = new App(peer, 1))
            {
                Ui.Run(() =>
                {
                    app.Device<TextBox>("tbReceiveAddress").Text = "654321";
                    app.Device<TextBox>("tbSendMsg").Text = "again";
                    // Continuous mode resends at this interval, but only after the last frame's
                    // feedback has arrived.
                    app.Device<TextBox>("tbSendInterval").Text = "1";
                    return app.Device<CheckBox>("ckbContinue").Checked = true;
                });
                app.Click("btnTXA");
                peer.Expect("$CCTXA");
                // Nothing more goes out while the feedback is pending.
                Assert.Null(peer.Expect("$CCTXA", 2500));
                peer.Send("BDFKI,TXA,Y,Y,0,0000");
                // The feedback above releases the next repeat.
                peer.Expect("$CCTXA");
                peer.Send("BDFKI,TXA,Y,Y,0,0000");

                // A second click on the main form's connect button while connected; the test then
                // expects an extra visible form and continuous mode switched off.
                app.Click("btnConnect", page: false);
                Ui.Until(() => Application.OpenForms.Cast<Form>().Any(f => f.Visible && f != app.Form));
                Assert.False(Ui.Run(() => app.Device<CheckBox>("ckbContinue").Checked));
                // The extra forms are closed on the UI thread; the count only gives the lambda a
                // value.
                Ui.Run(() =>
                {
                    var boxes = Application.OpenForms.Cast<Form>().Where(f => f != app.Form && f.Visible).ToList();
                    boxes.ForEach(f => f.Close());
                    return boxes.Count;
                });
                // Waiting past several intervals lets any leftover repeat show a new box before
                // the final check.
                Thread.Sleep(2500);
                Assert.Empty(Ui.Run(() => Application.OpenForms.Cast<Form>().Where(f => f != app.Form && f.Visible).ToList()));
            }
        }

        [Fact]
        public void ReceiveFilterShowsOnlyMatchingLines()
        {
            using (var peer = new Peer())
            using (var app = new App(peer, 1))
            {
                peer.Send("BDTXR,1,0000001,0,,alpha");
                peer.Send("BDTXR,1,0000002,0,,bravo");
                Ui.Until(() => app.Device<TextBox>("tbReceive").Text.Contains("bravo") && app.Device<TextBox>("tbReceive").Text.Contains("alpha"));

                // The filter is set, applied and the result read in one UI call, so the text
                // reflects that click.
                string filtered = Ui.Run(() => { app.Device<TextBox>("tbReceiverFilter").Text = "bravo"; app.Device<Button>("btnReceiverFilter").PerformClick(); return app.Device<TextBox>("tbReceive").Text; });
                Assert.Contains("bravo", filtered);
                Assert.DoesNotContain("alpha", filtered);

                // An empty filter restores every received line.
                string all = Ui.Run(() => { app.Device<TextBox>("tbReceiverFilter").Text = ""; app.Device<Button>("btnReceiverFilter").PerformClick(); return app.Device<TextBox>("tbReceive").Text; });
                Assert.Contains("alpha", all);
                Assert.Contains("bravo", all);
            }
        }

        private static GnGSV Gsv(string body)
        {
            // The body gets its '$' and is framed by Wire.Sentence, turned into bytes, parsed, and
            // cast to GnGSV, so any other sentence type throws.
            return (GnGSV)ProtocolParse.Parse(Wire.Bytes(Wire.Sentence("$" + body)));
        }

        /// <summary>The main window, connected as a TCP client of the peer with the given protocol index.</summary>
        private sealed class App : IDisposable
        {
            public readonly MainForm Form;
            public readonly PageDevice DevicePage;
            public readonly PageRNSS RnssPage;

            public App(Peer peer, int version)
            {
                // UserAddr is static and shared across tests, so each App starts it from 0.
                PageDevice.UserAddr = 0;
                Form = Ui.Run(() =>
                {
                    var form = new MainForm();
                    form.Show();
                    // The combos and text boxes are private fields set before connecting; the
                    // remote port points at the peer's listener.
                    Field<ComboBox>(form, "cmbVersion").SelectedIndex = version;
                    Field<ComboBox>(form, "cmbLink").SelectedIndex = 1;
                    Field<TextBox>(form, "tbRemotePort").Text = peer.Port.ToString();
                    Field<TextBox>(form, "tbLocalPort").Text = "0";
                    return form;
                });
                // Field only reads a reference, so it can run off the UI thread; the pages'
                // properties are still read inside Ui.Run.
                DevicePage = Field<PageDevice>(Form, "pageDevice");
                RnssPage = Field<PageRNSS>(Form, "pageRNSS");
                // Connecting must come before Accept, which waits up to 5 s for the client.
                Click("btnConnect", page: false);
                peer.Accept();
            }

            public T Device<T>(string name) => Field<T>(DevicePage, name);

            public T Rnss<T>(string name) => Field<T>(RnssPage, name);

            public void Click(string name, bool page = true)
            {
                // The owner is the device page or the main form; the cast to object gives the
                // conditional one type.
                Ui.Run(() => { Field<Button>(page ? (object)DevicePage : Form, name).PerformClick(); return 0; });
            }

            public void Dispose()
            {
                // A non-null Handler is read as still connected, so the connect button is clicked
                // once more to toggle it.
                if (Ui.Run(() => BeidouTester.Global.Global.Handler != null))
                {
                    Click("btnConnect", page: false);
                }
                // Frames already handed to pool threads still reach the pages before they close.
                Thread.Sleep(500);
                Ui.Run(() => { Form.Close(); return 0; });
            }
        }

        private static T Field<T>(object owner, string name)
        {
            // GetField with these flags finds only fields declared on the runtime type itself; a
            // missing name yields null and then a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>One UI thread with its message loop for every test.</summary>
        private static class Ui
        {
            /// <summary>
            /// Guards the lazy creation of the host form so only one UI thread is ever started.
            /// </summary>
            private static readonly object gate = new object();
            private static Form host;

            /// <summary>Started on first use, outside any type initializer, since the test thread waits for it.</summary>
            private static Form Host
            {
                get
                {
                    lock (gate)
                    {
                        return host ?? (host = Start());
                    }
                }
            }

            private static Form Start()
            {
                Form form = null;
                Exception error = null;
                var ready = new ManualResetEvent(false);
                // The body sets ready even when creation fails, so the waiting thread never hangs
                // and can assert on error instead.
                var thread = new Thread(() =>
                {
                    try
                    {
                        form = new Form();
                        form.CreateControl();
                        // Reading Handle forces the window handle to exist, which BeginInvoke from
                        // other threads needs.
                        IntPtr handle = form.Handle;
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    ready.Set();
                    // Application.Run without a form keeps the message loop alive for the process;
                    // the background flag lets the process exit anyway.
                    Application.Run();
                });
                thread.IsBackground = true;
                // WinForms controls need a single-threaded apartment.
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                Assert.True(ready.WaitOne(10000), "the UI thread did not start");
                Assert.Null(error);
                return form;
            }

            public static T Run<T>(Func<T> func)
            {
                // BeginInvoke with a bounded wait, instead of Invoke, makes a blocked UI thread
                // fail the test rather than hang it.
                IAsyncResult result = Host.BeginInvoke(func);
                Assert.True(result.AsyncWaitHandle.WaitOne(10000), "the UI thread is blocked");
                // EndInvoke returns func's value and rethrows on the test thread any exception
                // func raised.
                return (T)host.EndInvoke(result);
            }

            public static void Until(Func<bool> condition)
            {
                // Each check runs on the UI thread, with 50 ms between tries and an 8 s limit.
                var deadline = DateTime.Now.AddSeconds(8);
                while (!Run(condition))
                {
                    Assert.True(DateTime.Now < deadline, "timed out");
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>Plays the terminal: a TCP listener on 127.0.0.1 that reads the tester's sentences and sends its own.</summary>
        private sealed class Peer : IDisposable
        {
            /// <summary>
            /// Port 0 lets the OS pick a free port, which Port then reports.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly BlockingCollection<string> lines = new BlockingCollection<string>();
            private TcpClient client;

            public Peer()
            {
                listener.Start();
            }

            public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

            public void Accept()
            {
                var accept = listener.AcceptTcpClientAsync();
                Assert.True(accept.Wait(5000), "the tester did not connect");
                client = accept.Result;
                // Lines are read on a background thread into the queue, so Expect never blocks on
                // the socket itself.
                var reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                new Thread(() =>
                {
                    try
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            lines.Add(line);
                        }
                    }
                    catch (IOException)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            public void Send(string body)
            {
                // Frames are written from the test thread in the same way the tester's input is
                // parsed in Gsv.
                byte[] bytes = Wire.Bytes(Wire.Sentence("$" + body));
                client.GetStream().Write(bytes, 0, bytes.Length);
            }

            /// <summary>The next sentence starting with prefix, or null when none comes in time.</summary>
            public string Expect(string prefix, int timeout = 5000)
            {
                var deadline = DateTime.Now.AddMilliseconds(timeout);
                string line;
                // Lines that don't match are dropped; the wait is recomputed each time and clamped
                // at 0, because TryTake rejects negative values other than -1.
                while (lines.TryTake(out line, Math.Max(0, (int)(deadline - DateTime.Now).TotalMilliseconds)))
                {
                    if (line.StartsWith(prefix))
                    {
                        return line;
                    }
                }
                // With the default timeout, silence fails the test; a shorter one means silence
                // was expected, and null is returned.
                Assert.True(timeout < 5000, "no " + prefix + " from the tester");
                return null;
            }

            public void Dispose()
            {
                // client is null when Accept never ran.
                client?.Close();
                listener.Stop();
            }
        }
    }
}
