/*
 * Drives a Beidou terminal from a WinForms page and shows what comes back. Buttons build packets
 * through BdProtocol or the packet classes, and Tx writes them through Global.Global.Handler and
 * records them. After AddNotify subscribes, Handler_RxNotify receives decoded objects. It passes
 * each one first to OutputReceive, which prints the raw line, and then to ParseMessage, which
 * fills the labels, text boxes and statistics. Continuous sending links TxMessage,
 * timerSecond_Tick and HandleFeedback. They share ContinuePacket, the IsRDSSCmd and IsTxCmd flags
 * and the TxFrequency/TxInterval countdowns, so each resend waits for the feedback to the previous
 * one.
 */
using BeidouProtocol.Protocol;
using BeidouProtocol.Protocol.Protocol0183;
using BeidouProtocol.Protocol.Protocol0183.Parse;
using BeidouProtocol.Protocol.Protocol21;
using BeidouProtocol.Protocol.Protocol21.Packet;
using BeidouProtocol.Protocol.Protocol21.Parse;
using BeidouProtocol.Protocol.Protocol40;
using BeidouProtocol.Protocol.Protocol40.Packet;
using BeidouProtocol.Protocol.Protocol40.Parse;
using BeidouProtocol.Utils;
using BeidouSDK.Protocol;
using BeidouSDK.Protocol.Protocol30;
using BeidouSDK.Protocol.Protocol30.Parse;
using BeidouSDK.Type;
using BeidouTester.Dialog;
using BeidouTester.Entity;
using BeidouTester.Global;
using BeidouTester.Logs;
using Sunny.UI;

namespace BeidouTester.Pages
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class PageDevice : UIPage
    {
        #region 变量

        /// <summary>
        /// 频度
        /// </summary>
        private int TxFrequency = 0;

        /// <summary>
        /// 定位发送时延
        /// </summary>
        private int TxInterval = 0;

        /// <summary>
        /// 接收日志记录
        /// </summary>
        private LogDialog rxLogDialog = new LogDialog(LogType.Receive);

        /// <summary>
        /// 发送日志记录
        /// </summary>
        private LogDialog txLogDialog = new LogDialog(LogType.Send);

        /// <summary>
        /// 统计信息
        /// </summary>
        private TxStatistics statistics = new TxStatistics();

        /// <summary>
        /// 最近几次接收的信息
        /// </summary>
        private List<string> RxMsgList = new List<string>(1024);

        /// <summary>
        /// 最近几次发送信息
        /// </summary>
        private List<string> TxMsgList = new List<string>(1024);

        /// <summary>
        /// Raised by Tx for RDSS packets and lowered only by HandleFeedback. While it is true,
        /// timerSecond_Tick will not resend, so at most one continuous send is waiting for feedback
        /// at a time.
        /// </summary>
        private bool IsRDSSCmd = false;
        /// <summary>
        /// Marks a message send that is waiting for feedback. HandleFeedback adds it to
        /// statistics.TxNumber once and clears it, so feedback to queries does not raise the sent
        /// count.
        /// </summary>
        private bool IsTxCmd = false;
        /// <summary>
        /// Copied from ckbContinue in TxMessage. Cleared by btnStopTXA_Click and by
        /// ckbContinue_CheckedChanged, and read each tick by timerSecond_Tick.
        /// </summary>
        private bool IsContinueMode = false;

        /// <summary>
        /// 连续发送的报文
        /// </summary>
        private BasePacket ContinuePacket;

        #endregion 变量

        #region 控件

        /// <summary>
        /// Controls of the page. The lal labels show card information and statistics, and the tb
        /// boxes hold user input and the send and receive records.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private UILabel label5;
        private UILabel label6;
        private UILabel label7;
        private UILabel lalCardNumber;
        private UILabel lalEncrypt;
        /// <summary>
        /// Besides showing the card's frequency, its text is parsed by HandleFeedback as the
        /// default resend countdown, so it stays empty, and parses to 0, until the card is queried.
        /// </summary>
        private UILabel lalFrequency;
        private UILabel label11;
        private UILabel label12;
        private UILabel label13;
        private UILabel lalLevel;
        /// <summary>
        /// Shows the broadcast address from the card reply; btnBroadcast_Click parses this label's
        /// text as the destination address.
        /// </summary>
        private UILabel lalBroadcast;
        private UILabel lalCharateristic;
        private UILabel label17;
        private UILabel label18;
        private UILabel lalSerialNumber;
        private UILabel lalSlaveNum;
        private UILabel label4;
        private TableLayoutPanel tableLayoutPanel6;
        private UILabel label8;
        private UILabel lalSignal;
        private TableLayoutPanel tableLayoutPanel7;
        private UIButton btnQueryIC;
        private UIButton btnQuerySignal;
        private UIButton btnSystemCheck;
        private UIButton btnSlaveInfo;
        private TableLayoutPanel tableLayoutPanel8;
        private UIButton btnMultiCard;
        private UIButton btnSlaveUser;
        private UILabel label9;
        private UILabel label10;
        private UITextBox tbMultiCard;
        private UITextBox tbSlaveUser;
        private TableLayoutPanel tableLayoutPanel9;
        private UILabel label14;
        private UILabel label15;
        private TableLayoutPanel tableLayoutPanel10;
        private UIButton btnLocationRequest;
        private UILabel label16;
        private UILabel label19;
        private UILabel label20;
        private UIComboBox cmbUrgencyType;
        private UITextBox tbUrgencyTime;
        private UILabel label21;
        private UILabel label22;
        private TableLayoutPanel tableLayoutPanel11;
        private UILabel label23;
        private UILabel label24;
        private UILabel label25;
        private UILabel label26;
        private UILabel label27;
        private UITextBox tbLocationAddress;
        private UITextBox tbLocationFrequency;
        private UITextBox tbLocationHeight;
        private TableLayoutPanel tableLayoutPanel12;
        private UILabel label28;
        private UILabel label29;
        private UIButton btnLocationReport1;
        private UITextBox tbLocationLongitude;
        private UITextBox tbLocationLatitude;
        private TableLayoutPanel tableLayoutPanel13;
        private UILabel label30;
        private UILabel label31;
        private UITextBox tbLocationReportAddress;
        private UITextBox tbLocationReportFrequency;
        private UILabel label32;
        private UIButton btnLocationReport2;
        private UILabel label33;
        private TableLayoutPanel tableLayoutPanel14;
        private UILabel label34;
        private UITextBox tbIMEISerial;
        private UIButton btnQueryIMEI;
        private UIButton btnSetIMEI;
        private TableLayoutPanel tableLayoutPanel15;
        private UITextBox tbGetCardNumber;
        private UIButton btnGetCardNumber;
        private TableLayoutPanel tableLayoutPanel16;
        private UITextBox tbAddCardNumber;
        private UIButton btnAddCardNumber;
        private TableLayoutPanel tableLayoutPanel17;
        private TableLayoutPanel tableLayoutPanel18;
        private UILabel label35;
        private TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.CheckBox ckbRNSS;
        private UITextBox tbReceiverFilter;
        private UIButton btnReceiverFilter;
        private UIButton btnReceiverClear;
        private UIButton btnReceiverLogs;
        /// <summary>
        /// Receives both the raw line from OutputReceive and the decoded line from ParseMessage;
        /// each line is also added to RxMsgList for filtering.
        /// </summary>
        private UITextBox tbReceive;
        private TableLayoutPanel tableLayoutPanel20;
        private UILabel uiLabel1;
        private TableLayoutPanel tableLayoutPanel21;
        private UILabel uiLabel2;
        private UILabel uiLabel3;
        private UITextBox tbReceiveAddress;
        private UIComboBox cmbTransmitMode;
        private UIButton btnClearStatistics;
        private UICheckBox ckbStatistics;
        private TableLayoutPanel tableLayoutPanel22;
        private TableLayoutPanel tableLayoutPanel23;
        private UILabel uiLabel4;
        private UILabel uiLabel5;
        private UILabel uiLabel6;
        private UILabel uiLabel7;
        private UILabel lalSendNumber;
        private UILabel lalReceiveNumber;
        private UILabel lalRatio;
        private UILabel lalFeedback;
        private UITextBox tbSendMsg;
        private TableLayoutPanel tableLayoutPanel24;
        private UIButton btnClearSend;
        private UICheckBox ckbContinue;
        private UITextBox tbSendInterval;
        private UILabel uiLabel8;
        private UIButton btnTXA;
        private UIButton btnStopTXA;
        private UIButton btnBroadcast;
        private TableLayoutPanel tableLayoutPanel25;
        private UILabel labalSendData;
        private TableLayoutPanel tableLayoutPanel26;
        private UITextBox tbRecordKey;
        private UIButton btnFilterTx;
        private UIButton btnClearTx;
        private UIButton btnTxLog;
        private UITextBox tbSendRecord;
        private TableLayoutPanel tableLayoutPanel27;
        private UICheckBox ckbFrequency;
        private UITextBox tbSendFrequency;
        private TableLayoutPanel tlpBottom;
        private System.Windows.Forms.Label lalVersion;
        private System.Windows.Forms.Label lalEmail;
        private System.Windows.Forms.Label lalCompany;
        /// <summary>
        /// Its tick handler refreshes the statistics and counts down the continuous-send pacing
        /// values.
        /// </summary>
        private System.Windows.Forms.Timer timerSecond;
        /// <summary>
        /// Selects how TxMessage turns tbSendMsg into bytes: as hex digits when checked, as text
        /// otherwise.
        /// </summary>
        private UICheckBox ckbHex;

        #endregion 控件

        #region 用户调用

        /// <summary>
        /// 构造
        /// </summary>
        public PageDevice()
        {
            // Must run first, because the code below touches tlpBottom and the labels that it
            // creates.
            InitializeComponent();

            // In neutral mode the company and email labels are hidden, and bottom columns 1 and 2
            // shrink to a 1-pixel absolute width, so column 0 takes the whole percent-sized width.
            if (Global.Global.IsNeutral)
            {
                lalCompany.Visible = false;
                lalEmail.Visible = false;

                this.tlpBottom.ColumnStyles[0].SizeType = SizeType.Percent;
                this.tlpBottom.ColumnStyles[0].Width = 100;
                this.tlpBottom.ColumnStyles[1].SizeType = SizeType.Absolute;
                this.tlpBottom.ColumnStyles[1].Width = 1;
                this.tlpBottom.ColumnStyles[2].SizeType = SizeType.Absolute;
                this.tlpBottom.ColumnStyles[2].Width = 1;
            }

            // Fills the combo boxes after they exist; InitControls relies on InitializeComponent
            // having run.
            InitControls();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls()
        {
            // Cleared before refilling so that a second call does not duplicate the entries.
            cmbUrgencyType.Clear();
            cmbUrgencyType.Items.Clear();
            foreach (string x in Description.LocationType)
            {
                cmbUrgencyType.Items.Add(x);
            }

            // Needs at least one entry in Description.LocationType. btnLocationRequest_Click
            // treats index 0 as its boolean urgency argument, so the order of that list matters.
            cmbUrgencyType.SelectedIndex = 0;

            cmbTransmitMode.Clear();
            cmbTransmitMode.Items.Clear();
            foreach (string x in Description.TransmitType)
            {
                cmbTransmitMode.Items.Add(x);
            }

            // TxMessage casts SelectedIndex to byte as the transmit-mode argument, so each entry's
            // position in Description.TransmitType is the code that is sent.
            cmbTransmitMode.SelectedIndex = 0;
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void ClearInfo()
        {
            // Only the display is reset: UserAddr, the statistics and the record lists are kept.
            // Once lalFrequency is blank, HandleFeedback parses it as 0 unless ckbFrequency is
            // checked.
            lalCardNumber.Text = "";
            lalLevel.Text = "";
            lalSerialNumber.Text = "";
            lalBroadcast.Text = "";
            lalEncrypt.Text = "";
            lalSlaveNum.Text = "";
            lalFrequency.Text = "";
            lalCharateristic.Text = "";
            lalSignal.Text = "";

            tbMultiCard.Clear();
            tbSlaveUser.Clear();
            tbGetCardNumber.Clear();
            tbAddCardNumber.Clear();
        }

        /// <summary>
        /// 发送信息
        /// </summary>
        public void Tx(BasePacket packet, bool isRDSS, bool isTransmit)
        {
            // With no handler, Tx unchecks continuous sending and reports that the terminal is not
            // connected. A null packet, which the version-dependent buttons pass when the protocol
            // lacks the command, only shows a warning tip.
            if (Global.Global.Handler != null)
            {
                if (packet == null)
                {
                    ShowWarningTip("当前协议版本不支持该功能", 1000, true);
                    return;
                }

                try
                {
                    // The flags are raised before writing, so feedback handled after the write
                    // finds them set. A false argument leaves a flag raised by an earlier send
                    // unchanged.
                    if (isRDSS)
                    {
                        IsRDSSCmd = true;
                    }
                    if (isTransmit)
                    {
                        IsTxCmd = true;
                    }

                    // If GetBytes or WriteBytes throws, the catch shows the exception and nothing
                    // is recorded.
                    byte[] bytes = packet.GetBytes();
                    Global.Global.Handler.WriteBytes(bytes);

                    string str;
                    // For 4.0, and for the $FDKJ, $DKRS and $DKST headers, only the header is
                    // logged as readable text, since the bytes are not shown as a string; other
                    // packets are shown as text with the trailing CRLF removed so the log line
                    // stays on one line.
                    if (BdProtocol.Version == BdProtocolVersion.BD4_0 ||
                        packet.GetHeader() == "$FDKJ" || packet.GetHeader() == "$DKRS" || packet.GetHeader() == "$DKST")
                    {
                        str = packet.GetHeader();
                    }
                    else
                    {
                        str = DataConvert.Bytes2String(bytes);
                        if (str.EndsWith("\r\n"))
                        {
                            str = str.Substring(0, str.Length - 2);
                        }
                    }

                    // For example, a 2.1 text packet is recorded as "[Tx] " followed by its hex
                    // bytes and, in brackets, the same bytes as text without the trailing CRLF.
                    // TxRecord then adds the timestamp.
                    var msg = "[Tx] " + DataConvert.Bytes2Hex(bytes) + "(" + str + ")";
                    TxRecord(msg);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            else
            {
                // Unchecking the box lets a continuous run stop when the connection is gone,
                // instead of repeating this message box on every tick.
                ckbContinue.Checked = false;
                MessageBox.Show("终端未连接");
            }
        }

        /// <summary>
        /// Must be called after Global.Global.Handler is assigned, or nothing is received. Each
        /// call adds another subscription, so calling it twice delivers every object twice.
        /// </summary>
        public void AddNotify()
        {
            if (Global.Global.Handler != null)
            {
                Global.Global.Handler.RxNotify += this.Handler_RxNotify;
            }
        }

        #endregion 用户调用

        #region 控件事件

        /// <summary>
        /// The three card-query buttons differ only in the second QueryIC argument (0, 1 or 2), and
        /// only the slave-user query passes a frame index.
        /// </summary>
        private void btnQueryIC_Click(object sender, EventArgs e)
        {
            Tx(BdProtocol.QueryIC(UserAddr, 0, 0), false, false);
        }

        private void btnSlaveInfo_Click(object sender, EventArgs e)
        {
            Tx(BdProtocol.QueryIC(UserAddr, 1, 0), false, false);
        }

        private void btnSlaveUser_Click(object sender, EventArgs e)
        {
            // Each press passes the current SlaveFrameIndex and then increments it, even when Tx
            // returned early because of no handler or a null packet.
            Tx(BdProtocol.QueryIC(UserAddr, 2, SlaveFrameIndex), false, false);
            SlaveFrameIndex++;
        }

        private void btnQuerySignal_Click(object sender, EventArgs e)
        {
            Tx(BdProtocol.QuerySignal(UserAddr), false, false);
        }

        private void btnSystemCheck_Click(object sender, EventArgs e)
        {
            // Sent with isRDSS false, so its feedback neither blocks nor reloads the
            // continuous-send countdown.
            Tx(BdProtocol.SelfCheck(UserAddr, 1), false, false);
        }

        /// <summary>
        /// $FDKJ is one of the headers that Tx records by header only. The reply, BdParseFDKJ,
        /// fills tbMultiCard.
        /// </summary>
        private void btnMultiCard_Click(object sender, EventArgs e)
        {
            Tx(new BdPacketFDKJ(), false, false);
        }

        private void ckbRNSS_CheckedChanged(object sender, EventArgs e)
        {
            // Sends the new checkbox state on every change. The same checkbox also decides whether
            // OutputReceive and ParseMessage show NMEA 0183 sentences.
            Tx(new BdPacketDKST(ckbRNSS.Checked), false, false);
        }

        private void btnLocationRequest_Click(object sender, EventArgs e)
        {
            // The text is parsed as a double and truncated by the int cast; for example "60.9"
            // becomes 60. The send counts as RDSS but not as a message send.
            if (TryGetNumber(tbUrgencyTime, out double frequency))
            {
                Tx(BdProtocol.LocationApply(UserAddr, cmbUrgencyType.SelectedIndex == 0, (int)frequency), true, false);
            }
        }

        private void btnLocationReport1_Click(object sender, EventArgs e)
        {
            // && short-circuits: the first box that fails to parse shows the warning and the rest
            // are not read. Frequency and address are truncated to int, while the coordinates stay
            // double.
            if (TryGetNumber(tbLocationFrequency, out double frequency) && TryGetNumber(tbLocationAddress, out double addr) &&
                TryGetNumber(tbLocationLongitude, out double longitude) && TryGetNumber(tbLocationLatitude, out double latitude) &&
                TryGetNumber(tbLocationHeight, out double height))
            {
                // WAA exists only for protocol 2.1; any other version passes null, and Tx shows
                // the unsupported-feature tip.
                Tx(BdProtocol.Version == BdProtocolVersion.BD2_1 ? new BdPacketWAA((int)frequency, (int)addr, longitude, latitude, height) : null, true, false);
            }
        }

        private void btnLocationReport2_Click(object sender, EventArgs e)
        {
            if (TryGetNumber(tbLocationReportAddress, out double addr) && TryGetNumber(tbLocationReportFrequency, out double frequency))
            {
                // Address comes first and frequency second in the WBA constructor, the reverse of
                // the order in which the boxes are parsed.
                Tx(BdProtocol.Version == BdProtocolVersion.BD2_1 ? new BdPacketWBA((int)addr, (int)frequency) : null, true, false);
            }
        }

        private void btnQueryIMEI_Click(object sender, EventArgs e)
        {
            // Query and set both use GXM, with 2 plus an empty string to query and 1 plus the box
            // text to set. The BdParseGXM reply writes into tbIMEISerial.
            Tx(BdProtocol.Version == BdProtocolVersion.BD2_1 ? new BdPacketGXM(2, "") : null, false, false);
        }

        private void btnSetIMEI_Click(object sender, EventArgs e)
        {
            Tx(BdProtocol.Version == BdProtocolVersion.BD2_1 ? new BdPacketGXM(1, tbIMEISerial.Text) : null, false, false);
        }

        /// <summary>
        /// 协议中没有携带卡号的报文
        /// </summary>
        private void btnGetCardNumber_Click(object sender, EventArgs e)
        {
            // Always passes null, so when connected this only shows the unsupported-feature tip.
            Tx(null, false, false);
        }

        private void btnAddCardNumber_Click(object sender, EventArgs e)
        {
            Tx(null, false, false);
        }

        private void btnTXA_Click(object sender, EventArgs e)
        {
            // The address is parsed as a double and truncated, so "12345.7" sends to 12345.
            if (TryGetNumber(tbReceiveAddress, out double addr))
            {
                TxMessage((int)addr);
            }
        }

        private void btnBroadcast_Click(object sender, EventArgs e)
        {
            // TryGetNumber takes any Control, so the broadcast label can be parsed directly.
            // Before any card reply it is empty and shows the number warning.
            if (TryGetNumber(lalBroadcast, out double addr))
            {
                TxMessage((int)addr);
            }
        }

        private void btnStopTXA_Click(object sender, EventArgs e)
        {
            // Only stops the timer resend; ckbContinue stays checked, so the next TxMessage starts
            // continuous mode again.
            IsContinueMode = false;
        }

        private void ckbContinue_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box does not start sending; continuous mode begins only when TxMessage
            // reads the box.
            if (!ckbContinue.Checked)
            {
                IsContinueMode = false;
            }
        }

        private void btnClearSend_Click(object sender, EventArgs e)
        {
            tbSendMsg.Clear();
        }

        private void btnClearStatistics_Click(object sender, EventArgs e)
        {
            // Resets the counters only. IsTxCmd and IsRDSSCmd are kept, so feedback to a send
            // still pending is counted after the reset.
            statistics.TxNumber = 0;
            statistics.RxNumber = 0;
            statistics.Feedback = 0;
            ShowStatistics();
        }

        /// <summary>
        /// 每秒刷新统计；连续发送时在频度与间隔都到期、且无待反馈的RDSS命令时再次发送
        /// </summary>
        private void timerSecond_Tick(object sender, EventArgs e)
        {
            if (ckbStatistics.Checked)
            {
                ShowStatistics();
            }

            if (IsContinueMode)
            {
                // Worked example: after a successful send with frequency "60" and interval "5",
                // the interval reaches 0 after 5 ticks and the frequency after 60. The resend
                // happens on tick 60, so the wait is the larger of the two. Counters stop at 0
                // instead of going negative.
                if (TxFrequency > 0)
                {
                    TxFrequency--;
                }
                if (TxInterval > 0)
                {
                    TxInterval--;
                }
                if (TxFrequency <= 0 && TxInterval <= 0 && !IsRDSSCmd)
                {
                    // Tx raises IsRDSSCmd again, so no further resend happens until HandleFeedback
                    // reloads the countdown. If the handler is gone, Tx unchecks ckbContinue.
                    Tx(ContinuePacket, true, true);
                }
            }
        }

        private void btnReceiverFilter_Click(object sender, EventArgs e)
        {
            // Rebuilds the box from the kept list instead of filtering what is shown, so clearing
            // the filter text restores all records.
            Filter(tbReceive, RxMsgList, tbReceiverFilter.Text);
        }

        private void btnReceiverClear_Click(object sender, EventArgs e)
        {
            // The box and its list are cleared together so that a later filter cannot bring back
            // cleared lines.
            tbReceive.Clear();
            RxMsgList.Clear();
        }

        private void btnReceiverLogs_Click(object sender, EventArgs e)
        {
            // The dialog is created once with the page and reused for every Show.
            rxLogDialog.Show();
        }

        private void btnFilterTx_Click(object sender, EventArgs e)
        {
            Filter(tbSendRecord, TxMsgList, tbRecordKey.Text);
        }

        private void btnClearTx_Click(object sender, EventArgs e)
        {
            tbSendRecord.Clear();
            TxMsgList.Clear();
        }

        private void btnTxLog_Click(object sender, EventArgs e)
        {
            txLogDialog.Show();
        }

        /// <summary>
        /// 发送短报文，连续模式跟随ckbContinue
        /// </summary>
        private void TxMessage(int addr)
        {
            // In hex mode invalid input stops here with a tip, before ContinuePacket is replaced.
            byte[] datas;
            if (ckbHex.Checked)
            {
                if (!DataConvert.IsHexString(tbSendMsg.Text))
                {
                    ShowWarningTip("请输入十六进制数据", 1000, true);
                    return;
                }
                datas = DataConvert.Hex2Bytes(tbSendMsg.Text);
            }
            else
            {
                datas = DataConvert.String2Bytes(tbSendMsg.Text);
            }

            // The packet is built once and stored; timer resends reuse it, so later edits to
            // tbSendMsg or the mode take effect only on the next TxMessage. Its source address is
            // the UserAddr from the last card reply.
            ContinuePacket = BdProtocol.TxPacket(UserAddr, addr, (byte)cmbTransmitMode.SelectedIndex, datas);
            // Continuous mode follows the checkbox as it is at the moment of sending.
            IsContinueMode = ckbContinue.Checked;
            Tx(ContinuePacket, true, true);
        }

        /// <summary>
        /// On failure the tip is shown and value is 0. double.TryParse uses the current culture, so
        /// the decimal separator follows the system settings.
        /// </summary>
        private bool TryGetNumber(Control box, out double value)
        {
            if (double.TryParse(box.Text, out value))
            {
                return true;
            }
            ShowWarningTip("请输入数字", 1000, true);
            return false;
        }

        private void ShowStatistics()
        {
            lalSendNumber.Text = statistics.TxNumber.ToString();
            lalReceiveNumber.Text = statistics.RxNumber.ToString();
            lalFeedback.Text = statistics.Feedback.ToString();
            // The ratio is received messages per acknowledged send; for example TxNumber 8 and
            // RxNumber 6 give "75.0%", and TxNumber 0 gives "0.0%" instead of dividing by zero.
            lalRatio.Text = (statistics.TxNumber == 0 ? 0 : statistics.RxNumber * 100.0 / statistics.TxNumber).ToString("F1") + "%";
        }

        private static void Filter(UITextBox textBox, List<string> list, string key)
        {
            // String.Contains is ordinal and case-sensitive, and an empty key matches every
            // record.
            textBox.Clear();
            foreach (string msg in list)
            {
                if (msg.Contains(key))
                {
                    textBox.AppendText(msg);
                }
            }
        }

        #endregion 控件事件

        #region 内部响应

        /// <summary>
        /// 包装发送/接收的时间
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private string PacketMsg(string msg)
        {
            // Every record ends in " \r\n", so appending records keeps one per line and Filter can
            // append whole records unchanged.
            return DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + msg + " \r\n";
        }

        private void TxRecord(string msg)
        {
            // The record goes to the send log, the send box and TxMsgList, all with the same
            // timestamped text.
            msg = PacketMsg(msg);
            LogHelper.Instance.Append(LogType.Send, msg);
            AppendText(tbSendRecord, msg);
            TxMsgList.Add(msg);
        }

        #region 输出

        private void OutputText(string msg)
        {
            // Invoke needs a created handle, so off the UI thread this spins until the box has one
            // and gives up silently if the box is being disposed.
            if (tbReceive.InvokeRequired)
            {
                while (!tbReceive.IsHandleCreated)
                {
                    if (tbReceive.IsDisposed || tbReceive.Disposing)
                    {
                        return;
                    }
                }

                // The re-entered call runs on the UI thread and takes the else branch, so the text
                // is appended and listed exactly once.
                tbReceive.Invoke(new SetTextCallback(OutputText), msg);
            }
            else
            {
                tbReceive.AppendText(msg);
                ReceiveToList(msg);
            }
        }

        /// <summary>
        /// RxMsgList is the source that btnReceiverFilter_Click filters.
        /// </summary>
        private void ReceiveToList(string msg)
        {
            this.RxMsgList.Add(msg);
        }

        /// <summary>
        /// Same marshalling as OutputText but invoked on the page. Only tbReceive lines are added
        /// to RxMsgList; send records reach TxMsgList through TxRecord instead.
        /// </summary>
        private void AppendText(UITextBox textBox, string msg)
        {
            if (this.InvokeRequired)
            {
                while (!textBox.IsHandleCreated)
                {
                    if (textBox.IsDisposed || textBox.Disposing)
                    {
                        return;
                    }
                }

                this.Invoke(new Action(() =>
                {
                    textBox.AppendText(msg);
                    if (textBox == tbReceive)
                    {
                        ReceiveToList(msg);
                    }
                }));
            }
            else
            {
                textBox.AppendText(msg);
                if (textBox == tbReceive)
                {
                    ReceiveToList(msg);
                }
            }
        }

        /// <summary>
        /// Sets a label from any thread, with the same handle wait and disposal check as
        /// AppendText.
        /// </summary>
        private void Output(UILabel label, string msg)
        {
            if (this.InvokeRequired)
            {
                while (!label.IsHandleCreated)
                {
                    if (label.IsDisposed || label.Disposing)
                    {
                        return;
                    }
                }

                this.Invoke(new Action(() => { label.Text = msg; }));
            }
            else
            {
                label.Text = msg;
            }
        }

        /// <summary>
        /// Prints the raw form of each received object. Strings are printed as they are, 4.0 parses
        /// as hex bytes plus the header, and 2.1 and 3.0 parses as their Origin text. Objects of
        /// any other type leave str empty.
        /// </summary>
        private void OutputReceive(object obj)
        {
            if (obj == null)
            {
                return;
            }

            string str = "";

            if (obj is string text)
            {
                str = text;
            }
            else if(obj is BaseParse40 parse40)
            {
                str = DataConvert.Bytes2Hex(parse40.Origin);
                str = str + "(" + parse40.Header + ")";
            }
            else if(obj is BaseParse21 parse21)
            {
                str = parse21.Origin;
            }
            else if(obj is BaseParse30 parse30)
            {
                str = parse30.Origin;
            }

            // NMEA 0183 parses are printed only while ckbRNSS is checked; otherwise they leave str
            // empty and are skipped.
            if (ckbRNSS.Checked)
            {
                if (obj is BaseParse0183 parse0183)
                {
                    str = parse0183.Origin;
                }
            }

            if(string.IsNullOrEmpty(str))
            {
                return;
            }

            string msg = PacketMsg(str);
            LogHelper.Instance.Append(LogType.Receive, msg);

            // The raw line goes to tbReceive and RxMsgList. Because Handler_RxNotify calls
            // ParseMessage next, a decoded message can appear twice: raw here, then readable.
            OutputText(msg);
        }

        /// <summary>
        /// Branches on the object's runtime type and the first match wins; types not listed are
        /// ignored.
        /// </summary>
        private void ParseMessage(object obj)
        {
            if (obj is BdICXX icxx)
            {
                // The frame-0 reply replaces UserAddr, the source address of every later query and
                // message. The serial label is fixed to "0".
                if (icxx.Frame == 0)  //主通信卡信息
                {
                    UserAddr = icxx.V_UserAddr;
                    Output(lalCardNumber, icxx.V_UserAddr.ToString());
                    Output(lalLevel, icxx.Level.ToString());
                    Output(lalSerialNumber, "0");
                    Output(lalEncrypt, icxx.EncryptFlag ? "是" : "否");
                    Output(lalBroadcast, icxx.Broadcast.ToString());
                    Output(lalSlaveNum, icxx.UserNum.ToString());
                    Output(lalFrequency, icxx.Frequency.ToString());
                    Output(lalCharateristic, icxx.UserCharacterStr);
                }
                else  //从通信卡信息
                {
                    // Frame 1 clears the slave list and each frame appends its addresses, so a new
                    // frame sequence replaces the old list.
                    if (icxx.Frame == 1)
                    {
                        this.Invoke(new Action(() =>
                        {
                            tbSlaveUser.Clear();
                        }));
                    }
                    foreach (var v in icxx.UserAddrs)
                    {
                        AppendText(tbSlaveUser, string.Format("{0}\r\n", v));
                    }
                }
            }
            else if (obj is BdParseICI ici)
            {
                // ICI and ICP also replace UserAddr. ICP leaves the serial and encryption labels
                // as they were.
                UserAddr = ici.UserAddr;
                Output(lalCardNumber, ici.UserAddr.ToString());
                Output(lalLevel, ici.Level.ToString());
                Output(lalSerialNumber, ici.SerialNo);
                Output(lalEncrypt, ici.IsEncrypt ? "是" : "否");
                Output(lalBroadcast, ici.BroadcastId.ToString());
                Output(lalSlaveNum, ici.UserNum.ToString());
                Output(lalFrequency, ici.Frequency.ToString());
                Output(lalCharateristic, ici.UserCharacterStr);
            }
            else if (obj is BdParseICP icp)
            {
                UserAddr = icp.UserAddr;
                Output(lalCardNumber, UserAddr.ToString());
                Output(lalBroadcast, icp.BroadcastAddr.ToString());
                Output(lalLevel, icp.RDSSLevel.ToString());
                Output(lalSlaveNum, icp.SlaveNumber.ToString());
                Output(lalFrequency, icp.RDSSFrequency.ToString());
                Output(lalCharateristic, icp.UserTypeStr);
            }
            else if (obj is BdGLZK glzk)
            {
                // Signal replies from each protocol family all end in the single lalSignal text.
                Output(lalSignal, glzk.Desc_Bs);
            }
            else if (obj is BdParseBSI bsi)
            {
                Output(lalSignal, bsi.Desc_Bs);
            }
            else if (obj is BdParsePWI pwi)
            {
                Output(lalSignal, pwi.NewBsStr);
            }
            else if (obj is BdZJXX zjxx)
            {
                Output(lalSignal, zjxx.Desc_Bs);
            }
            else if (obj is BdParseFDKJ fdkj)
            {
                // Cleared first, then one line per card in the form "address(wait)", for example
                // "123456(5)".
                this.Invoke(new Action(() =>
                {
                    tbMultiCard.Clear();
                }));

                for (int i = 0; i < fdkj.CardNum; i++)
                {
                    AppendText(tbMultiCard, string.Format("{0}({1})\r\n", fdkj.CardSlots[i].Addr, fdkj.CardSlots[i].WaitTime));
                }
            }
            else if (obj is BdTXXX txxx)
            {
                // TXXX, TXR and TCI are received messages: logged as ReceiveMsg and counted in
                // RxNumber. DWXX, DWR, WAA and EPI are logged as locations without counting.
                string msg = PacketMsg(txxx.ToString());
                AppendText(tbReceive, msg);

                LogHelper.Instance.Append(LogType.ReceiveMsg, msg);
                statistics.RxNumber += 1;
            }
            else if (obj is BdDWXX dwxx)
            {
                string msg = PacketMsg(dwxx.ToString());
                AppendText(tbReceive, msg);

                LogHelper.Instance.Append(LogType.ReceiveLocation, msg);
            }
            else if (obj is BdParseTXR txr)
            {
                string msg = PacketMsg(txr.ToString());
                AppendText(tbReceive, msg);

                LogHelper.Instance.Append(LogType.ReceiveMsg, msg);
                statistics.RxNumber += 1;
            }
            else if (obj is BdParseDWR dwr)
            {
                string msg = PacketMsg(dwr.ToString());
                AppendText(tbReceive, msg);

                LogHelper.Instance.Append(LogType.ReceiveLocation, msg);
            }
            else if(obj is BdParseWAA waa)
            {
                string msg = PacketMsg(waa.ToString());
                AppendText(tbReceive, msg);

                LogHelper.Instance.Append(LogType.ReceiveLocation, msg);
            }
            else if(obj is BdParseTCI tci)
            {
                string msg = PacketMsg(tci.ToString());
                AppendText(tbReceive, msg);

                LogHelper.Instance.Append(LogType.ReceiveMsg, msg);
                statistics.RxNumber += 1;
            }
            else if (obj is BdParseEPI epi)
            {
                string msg = PacketMsg(epi.ToString());
                AppendText(tbReceive, msg);

                LogHelper.Instance.Append(LogType.ReceiveLocation, msg);
            }
            else if (obj is GnGGA gga)
            {
                // NMEA sentences appear here only while ckbRNSS is checked; otherwise they are
                // dropped without a log entry.
                if (ckbRNSS.Checked)
                {
                    string msg = PacketMsg(gga.ToString());
                    AppendText(tbReceive, msg);

                    LogHelper.Instance.Append(LogType.ReceiveLocation, msg);
                }
            }
            else if (obj is GnRMC rmc)
            {
                if (ckbRNSS.Checked)
                {
                    string msg = PacketMsg(rmc.ToString());
                    AppendText(tbReceive, msg);

                    LogHelper.Instance.Append(LogType.ReceiveLocation, msg);
                }
            }
            else if (obj is GnGLL gll)
            {
                if (ckbRNSS.Checked)
                {
                    string msg = PacketMsg(gll.ToString());
                    AppendText(tbReceive, msg);

                    LogHelper.Instance.Append(LogType.ReceiveLocation, msg);
                }
            }
            else if (obj is GnGSA gsa)
            {
                if (ckbRNSS.Checked)
                {
                    string msg = PacketMsg(gsa.ToString());
                    AppendText(tbReceive, msg);

                    LogHelper.Instance.Append(LogType.ReceiveLocation, msg);
                }
            }
            else if (obj is GnGSV gsv)
            {
                if (ckbRNSS.Checked)
                {
                    string msg = PacketMsg(gsv.ToString());
                    AppendText(tbReceive, msg);

                    LogHelper.Instance.Append(LogType.ReceiveLocation, msg);
                }
            }
            else if (obj is GnTXT txt)
            {
                if (ckbRNSS.Checked)
                {
                    string msg = PacketMsg(txt.ToString());
                    AppendText(tbReceive, msg);

                    LogHelper.Instance.Append(LogType.ReceiveLocation, msg);
                }
            }
            else if (obj is GnVTG vtg)
            {
                if (ckbRNSS.Checked)
                {
                    string msg = PacketMsg(vtg.ToString());
                    AppendText(tbReceive, msg);

                    LogHelper.Instance.Append(LogType.ReceiveLocation, msg);
                }
            }
            else if (obj is GnZDA zda)
            {
                if (ckbRNSS.Checked)
                {
                    string msg = PacketMsg(zda.ToString());
                    AppendText(tbReceive, msg);

                    LogHelper.Instance.Append(LogType.ReceiveLocation, msg);
                }
            }
            else if (obj is BdParseGXM gxm)
            {
                // Fills the IMEI box with the reply so it can be edited and sent back with
                // btnSetIMEI.
                this.Invoke(new Action(() =>
                {
                    tbIMEISerial.Text = gxm.Info;
                }));
            }
            else if (obj is BdFKXX fkxx)
            {
                // All feedback types end in HandleFeedback with a success flag and a wait time;
                // for FKXX, Result is that flag.
                string msg = PacketMsg(fkxx.ToString());
                AppendText(tbReceive, msg);

                HandleFeedback(fkxx.Result, fkxx.WaitTime);
            }
            else if (obj is BdParseFKI fki)
            {
                string msg = PacketMsg(fki.ToString());
                AppendText(tbReceive, msg);

                HandleFeedback(fki.IsSuccess, fki.WaitTime);
            }
            else if (obj is BdParseFKI3 fki3)
            {
                string msg = PacketMsg(fki3.ToString());
                AppendText(tbReceive, msg);

                HandleFeedback(fki3.IsSuccess, fki3.WaitTime);
            }
        }

        /// <summary>
        /// 处理成功/频度
        /// </summary>
        private void HandleFeedback(bool isSuccess, int wait)
        {
            // Runs on the UI thread, where the controls are read and timerSecond reads the pacing
            // fields and flags.
            if (this.InvokeRequired)
            {
                // Re-enters on the UI thread and returns, so the body runs only once, on the UI
                // thread.
                this.Invoke(new Action(() => HandleFeedback(isSuccess, wait)));
                return;
            }
            // Counts every successful feedback, whether or not a send from this page is waiting.
            if (isSuccess)
            {
                this.statistics.Feedback++;
            }

            // TxNumber is raised on feedback rather than on writing, so a send that never gets
            // feedback is not counted.
            if (IsTxCmd)
            {
                IsTxCmd = false;
                this.statistics.TxNumber++;
            }

            if (IsRDSSCmd)
            {
                IsRDSSCmd = false;
                if (isSuccess)
                {
                    // On a successful RDSS send the card's frequency label (or tbSendFrequency while
                    // ckbFrequency is checked) and the configured interval become the pacing values. TryParse leaves 0 when the text is not a
                    // number, for example before the card is queried.
                    int.TryParse(ckbFrequency.Checked ? tbSendFrequency.Text : lalFrequency.Text, out TxFrequency);
                    int.TryParse(tbSendInterval.Text, out TxInterval);
                }
                else
                {
                    // After a failure the terminal's wait time becomes the countdown and
                    // TxInterval keeps its value. For example, wait 10 with the interval already
                    // at 0 resends after 10 ticks.
                    TxFrequency = wait;
                }
            }
        }

        #endregion 输出
     
        /// <summary>
        /// The raw line is printed before the decoded one, so in tbReceive each raw packet precedes
        /// its readable form. Any exception from either step shows its message and then its full
        /// text.
        /// </summary>
        private void Handler_RxNotify(object obj)
        {
            try
            {
                OutputReceive(obj);
                ParseMessage(obj);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                MessageBox.Show(ex.ToString());
            }
        }
#endregion 内部响应
    }
}
