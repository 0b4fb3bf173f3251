using BeidouProtocol.Protocol;
using BeidouSDK.Protocol;
using BeidouTester.Pages;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace BeidouTester
{
    /// <summary>
    /// 主窗口：连接栏（协议版本、链路、地址、连接/断开）下放设备页与RNSS页
    /// </summary>
    public class MainForm : Form
    {
        private readonly ComboBox cmbVersion = NewCombo("4.0", "2.1", "3.0");
        private readonly ComboBox cmbLink = NewCombo("串口", "TCP客户端", "UDP客户端", "TCP服务器", "UDP服务器");
        private readonly TextBox tbPortName = new TextBox { Text = "COM1", Width = 80 };
        private readonly TextBox tbBaudRate = new TextBox { Text = "115200", Width = 70 };
        private readonly TextBox tbRemoteIp = new TextBox { Text = "127.0.0.1", Width = 100 };
        private readonly TextBox tbRemotePort = new TextBox { Text = "9000", Width = 60 };
        private readonly TextBox tbLocalIp = new TextBox { Text = "127.0.0.1", Width = 100 };
        private readonly TextBox tbLocalPort = new TextBox { Text = "9001", Width = 60 };
        private readonly Button btnConnect = new Button { Text = "连接", AutoSize = true };
        private readonly PageDevice pageDevice = new PageDevice { Dock = DockStyle.Fill };
        private readonly PageRNSS pageRNSS = new PageRNSS { Dock = DockStyle.Fill };

        public MainForm()
        {
            Text = "北斗终端测试软件";
            Size = new System.Drawing.Size(1080, 860);

            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
            bar.Controls.AddRange(new Control[] {
                NewLabel("协议"), cmbVersion, NewLabel("链路"), cmbLink,
                NewLabel("串口"), tbPortName, NewLabel("波特率"), tbBaudRate,
                NewLabel("远程地址"), tbRemoteIp, tbRemotePort, NewLabel("本地地址"), tbLocalIp, tbLocalPort,
                btnConnect });

            var tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(NewTab("设备", pageDevice));
            tabs.TabPages.Add(NewTab("RNSS", pageRNSS));

            Controls.Add(tabs);
            Controls.Add(bar);
            // PageRNSS hands each sentence to the UI thread with Invoke, which needs the page's
            // handle before its tab is first shown.
            _ = pageRNSS.Handle;

            btnConnect.Click += btnConnect_Click;
            FormClosed += (s, e) => Global.Global.Handler?.Dispose();
        }

        /// <summary>
        /// 按所选链路建立处理器并启动；已连接时断开
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (Global.Global.Handler != null)
            {
                pageRNSS.RemoveNotify();
                Global.Global.Handler.Stop();
                Global.Global.Handler.Dispose();
                Global.Global.Handler = null;
                pageDevice.ClearInfo();
                btnConnect.Text = "连接";
                return;
            }

            BaseHandler handler = null;
            try
            {
                BdProtocol.Version = (BdProtocolVersion)cmbVersion.SelectedIndex;
                switch (cmbLink.SelectedIndex)
                {
                    case 0:
                        handler = new SerialPortHandler(tbPortName.Text, int.Parse(tbBaudRate.Text), 8, StopBits.One);
                        break;
                    case 1:
                        handler = new TcpClientHandler(tbRemoteIp.Text, int.Parse(tbRemotePort.Text), tbLocalIp.Text, int.Parse(tbLocalPort.Text));
                        break;
                    case 2:
                        handler = new UdpClientHandler(tbRemoteIp.Text, int.Parse(tbRemotePort.Text), tbLocalIp.Text, int.Parse(tbLocalPort.Text));
                        break;
                    case 3:
                        handler = new TcpServerHandler(tbLocalIp.Text, int.Parse(tbLocalPort.Text));
                        break;
                    default:
                        handler = new UdpServerHandler(tbLocalIp.Text, int.Parse(tbLocalPort.Text));
                        break;
                }
                handler.Start();
            }
            catch (Exception ex)
            {
                handler?.Dispose();
                MessageBox.Show(ex.Message);
                return;
            }

            Global.Global.Handler = handler;
            pageDevice.AddNotify();
            pageRNSS.AddNotify();
            btnConnect.Text = "断开";
        }

        private static ComboBox NewCombo(params string[] items)
        {
            var cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };
            cmb.Items.AddRange(items);
            cmb.SelectedIndex = 0;
            return cmb;
        }

        private static Label NewLabel(string text)
        {
            return new Label { Text = text, AutoSize = true, Padding = new Padding(0, 6, 0, 0) };
        }

        private static TabPage NewTab(string text, Control page)
        {
            var tab = new TabPage(text);
            tab.Controls.Add(page);
            return tab;
        }
    }
}
