using Sunny.UI;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BeidouTester.Pages
{
    partial class PageDevice
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel3 = new TableLayoutPanel();
            tableLayoutPanel4 = new TableLayoutPanel();
            tableLayoutPanel5 = new TableLayoutPanel();
            label5 = new UILabel();
            label6 = new UILabel();
            label7 = new UILabel();
            lalCardNumber = new UILabel();
            lalEncrypt = new UILabel();
            lalFrequency = new UILabel();
            label11 = new UILabel();
            label12 = new UILabel();
            label13 = new UILabel();
            lalLevel = new UILabel();
            lalBroadcast = new UILabel();
            lalCharateristic = new UILabel();
            label17 = new UILabel();
            label18 = new UILabel();
            lalSerialNumber = new UILabel();
            lalSlaveNum = new UILabel();
            label4 = new UILabel();
            tableLayoutPanel6 = new TableLayoutPanel();
            label8 = new UILabel();
            lalSignal = new UILabel();
            tableLayoutPanel7 = new TableLayoutPanel();
            btnQueryIC = new UIButton();
            btnQuerySignal = new UIButton();
            btnSystemCheck = new UIButton();
            btnSlaveInfo = new UIButton();
            tableLayoutPanel8 = new TableLayoutPanel();
            btnMultiCard = new UIButton();
            btnSlaveUser = new UIButton();
            label9 = new UILabel();
            label10 = new UILabel();
            tbMultiCard = new UITextBox();
            tbSlaveUser = new UITextBox();
            tableLayoutPanel9 = new TableLayoutPanel();
            label14 = new UILabel();
            label15 = new UILabel();
            tableLayoutPanel10 = new TableLayoutPanel();
            btnLocationRequest = new UIButton();
            label16 = new UILabel();
            label19 = new UILabel();
            label20 = new UILabel();
            cmbUrgencyType = new UIComboBox();
            tbUrgencyTime = new UITextBox();
            label21 = new UILabel();
            label22 = new UILabel();
            tableLayoutPanel11 = new TableLayoutPanel();
            label23 = new UILabel();
            label24 = new UILabel();
            label25 = new UILabel();
            label26 = new UILabel();
            label27 = new UILabel();
            tbLocationAddress = new UITextBox();
            tbLocationFrequency = new UITextBox();
            tbLocationHeight = new UITextBox();
            tableLayoutPanel12 = new TableLayoutPanel();
            label28 = new UILabel();
            label29 = new UILabel();
            btnLocationReport1 = new UIButton();
            tbLocationLongitude = new UITextBox();
            tbLocationLatitude = new UITextBox();
            tableLayoutPanel13 = new TableLayoutPanel();
            label30 = new UILabel();
            label31 = new UILabel();
            tbLocationReportAddress = new UITextBox();
            tbLocationReportFrequency = new UITextBox();
            label32 = new UILabel();
            btnLocationReport2 = new UIButton();
            label33 = new UILabel();
            tableLayoutPanel14 = new TableLayoutPanel();
            label34 = new UILabel();
            tbIMEISerial = new UITextBox();
            btnQueryIMEI = new UIButton();
            btnSetIMEI = new UIButton();
            tableLayoutPanel15 = new TableLayoutPanel();
            tbGetCardNumber = new UITextBox();
            btnGetCardNumber = new UIButton();
            tableLayoutPanel16 = new TableLayoutPanel();
            tbAddCardNumber = new UITextBox();
            btnAddCardNumber = new UIButton();
            tableLayoutPanel17 = new TableLayoutPanel();
            tableLayoutPanel18 = new TableLayoutPanel();
            label35 = new UILabel();
            tableLayoutPanel19 = new TableLayoutPanel();
            ckbRNSS = new CheckBox();
            tbReceiverFilter = new UITextBox();
            btnReceiverFilter = new UIButton();
            btnReceiverClear = new UIButton();
            btnReceiverLogs = new UIButton();
            tbReceive = new UITextBox();
            tableLayoutPanel20 = new TableLayoutPanel();
            uiLabel1 = new UILabel();
            tableLayoutPanel21 = new TableLayoutPanel();
            uiLabel2 = new UILabel();
            uiLabel3 = new UILabel();
            tbReceiveAddress = new UITextBox();
            cmbTransmitMode = new UIComboBox();
            btnClearStatistics = new UIButton();
            ckbStatistics = new UICheckBox();
            tableLayoutPanel22 = new TableLayoutPanel();
            tableLayoutPanel23 = new TableLayoutPanel();
            uiLabel4 = new UILabel();
            uiLabel5 = new UILabel();
            uiLabel6 = new UILabel();
            uiLabel7 = new UILabel();
            lalSendNumber = new UILabel();
            lalReceiveNumber = new UILabel();
            lalRatio = new UILabel();
            lalFeedback = new UILabel();
            tbSendMsg = new UITextBox();
            tableLayoutPanel24 = new TableLayoutPanel();
            btnClearSend = new UIButton();
            ckbContinue = new UICheckBox();
            tbSendInterval = new UITextBox();
            uiLabel8 = new UILabel();
            btnTXA = new UIButton();
            btnStopTXA = new UIButton();
            btnBroadcast = new UIButton();
            tableLayoutPanel25 = new TableLayoutPanel();
            labalSendData = new UILabel();
            tableLayoutPanel26 = new TableLayoutPanel();
            tbRecordKey = new UITextBox();
            btnFilterTx = new UIButton();
            btnClearTx = new UIButton();
            btnTxLog = new UIButton();
            tbSendRecord = new UITextBox();
            tableLayoutPanel27 = new TableLayoutPanel();
            ckbFrequency = new UICheckBox();
            tbSendFrequency = new UITextBox();
            tlpBottom = new TableLayoutPanel();
            lalVersion = new Label();
            lalEmail = new Label();
            lalCompany = new Label();
            timerSecond = new Timer(components);
            ckbHex = new UICheckBox();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            tableLayoutPanel10.SuspendLayout();
            tableLayoutPanel11.SuspendLayout();
            tableLayoutPanel12.SuspendLayout();
            tableLayoutPanel13.SuspendLayout();
            tableLayoutPanel14.SuspendLayout();
            tableLayoutPanel15.SuspendLayout();
            tableLayoutPanel16.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel17.SuspendLayout();
            tableLayoutPanel18.SuspendLayout();
            tableLayoutPanel19.SuspendLayout();
            tableLayoutPanel20.SuspendLayout();
            tableLayoutPanel21.SuspendLayout();
            tableLayoutPanel27.SuspendLayout();
            tableLayoutPanel22.SuspendLayout();
            tableLayoutPanel23.SuspendLayout();
            tableLayoutPanel24.SuspendLayout();
            tableLayoutPanel25.SuspendLayout();
            tableLayoutPanel26.SuspendLayout();
            tlpBottom.SuspendLayout();
            SuspendLayout();

            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 520F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 1, 0);
            tableLayoutPanel1.Controls.Add(tlpBottom, 0, 1);
            tableLayoutPanel1.SetColumnSpan(tlpBottom, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));

            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(tableLayoutPanel4, 0, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel8, 0, 1);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel9, 0, 2);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel11, 0, 3);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel13, 0, 4);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel14, 0, 5);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel15, 0, 6);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel16, 0, 7);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 8;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 180F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));

            tableLayoutPanel4.ColumnCount = 1;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.Controls.Add(label4, 0, 0);
            tableLayoutPanel4.Controls.Add(tableLayoutPanel5, 0, 1);
            tableLayoutPanel4.Controls.Add(tableLayoutPanel6, 0, 2);
            tableLayoutPanel4.Controls.Add(tableLayoutPanel7, 0, 3);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Margin = new Padding(0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 4;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));

            label4.Dock = DockStyle.Fill;
            label4.Font = new Font("SimSun", 10F, FontStyle.Bold);
            label4.Name = "label4";
            label4.Text = "IC卡信息";
            label4.TextAlign = ContentAlignment.MiddleLeft;

            tableLayoutPanel5.ColumnCount = 6;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            tableLayoutPanel5.Controls.Add(label5, 0, 0);
            tableLayoutPanel5.Controls.Add(lalCardNumber, 1, 0);
            tableLayoutPanel5.Controls.Add(label6, 2, 0);
            tableLayoutPanel5.Controls.Add(lalEncrypt, 3, 0);
            tableLayoutPanel5.Controls.Add(label7, 4, 0);
            tableLayoutPanel5.Controls.Add(lalFrequency, 5, 0);
            tableLayoutPanel5.Controls.Add(label11, 0, 1);
            tableLayoutPanel5.Controls.Add(lalLevel, 1, 1);
            tableLayoutPanel5.Controls.Add(label12, 2, 1);
            tableLayoutPanel5.Controls.Add(lalBroadcast, 3, 1);
            tableLayoutPanel5.Controls.Add(label13, 4, 1);
            tableLayoutPanel5.Controls.Add(lalCharateristic, 5, 1);
            tableLayoutPanel5.Controls.Add(label17, 0, 2);
            tableLayoutPanel5.Controls.Add(lalSerialNumber, 1, 2);
            tableLayoutPanel5.Controls.Add(label18, 2, 2);
            tableLayoutPanel5.Controls.Add(lalSlaveNum, 3, 2);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Margin = new Padding(0);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 3;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));

            label5.Dock = DockStyle.Fill;
            label5.Name = "label5";
            label5.Text = "卡号";
            label5.TextAlign = ContentAlignment.MiddleLeft;

            lalCardNumber.Dock = DockStyle.Fill;
            lalCardNumber.Name = "lalCardNumber";
            lalCardNumber.TextAlign = ContentAlignment.MiddleLeft;

            label6.Dock = DockStyle.Fill;
            label6.Name = "label6";
            label6.Text = "加密";
            label6.TextAlign = ContentAlignment.MiddleLeft;

            lalEncrypt.Dock = DockStyle.Fill;
            lalEncrypt.Name = "lalEncrypt";
            lalEncrypt.TextAlign = ContentAlignment.MiddleLeft;

            label7.Dock = DockStyle.Fill;
            label7.Name = "label7";
            label7.Text = "服务频度";
            label7.TextAlign = ContentAlignment.MiddleLeft;

            lalFrequency.Dock = DockStyle.Fill;
            lalFrequency.Name = "lalFrequency";
            lalFrequency.TextAlign = ContentAlignment.MiddleLeft;

            label11.Dock = DockStyle.Fill;
            label11.Name = "label11";
            label11.Text = "通信等级";
            label11.TextAlign = ContentAlignment.MiddleLeft;

            lalLevel.Dock = DockStyle.Fill;
            lalLevel.Name = "lalLevel";
            lalLevel.TextAlign = ContentAlignment.MiddleLeft;

            label12.Dock = DockStyle.Fill;
            label12.Name = "label12";
            label12.Text = "广播地址";
            label12.TextAlign = ContentAlignment.MiddleLeft;

            lalBroadcast.Dock = DockStyle.Fill;
            lalBroadcast.Name = "lalBroadcast";
            lalBroadcast.TextAlign = ContentAlignment.MiddleLeft;

            label13.Dock = DockStyle.Fill;
            label13.Name = "label13";
            label13.Text = "用户特征";
            label13.TextAlign = ContentAlignment.MiddleLeft;

            lalCharateristic.Dock = DockStyle.Fill;
            lalCharateristic.Name = "lalCharateristic";
            lalCharateristic.TextAlign = ContentAlignment.MiddleLeft;

            label17.Dock = DockStyle.Fill;
            label17.Name = "label17";
            label17.Text = "序列号";
            label17.TextAlign = ContentAlignment.MiddleLeft;

            lalSerialNumber.Dock = DockStyle.Fill;
            lalSerialNumber.Name = "lalSerialNumber";
            lalSerialNumber.TextAlign = ContentAlignment.MiddleLeft;

            label18.Dock = DockStyle.Fill;
            label18.Name = "label18";
            label18.Text = "下属用户数";
            label18.TextAlign = ContentAlignment.MiddleLeft;

            lalSlaveNum.Dock = DockStyle.Fill;
            lalSlaveNum.Name = "lalSlaveNum";
            lalSlaveNum.TextAlign = ContentAlignment.MiddleLeft;

            tableLayoutPanel6.ColumnCount = 2;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel6.Controls.Add(label8, 0, 0);
            tableLayoutPanel6.Controls.Add(lalSignal, 1, 0);
            tableLayoutPanel6.Dock = DockStyle.Fill;
            tableLayoutPanel6.Margin = new Padding(0);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 1;
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            label8.Dock = DockStyle.Fill;
            label8.Name = "label8";
            label8.Text = "波束";
            label8.TextAlign = ContentAlignment.MiddleLeft;

            lalSignal.Dock = DockStyle.Fill;
            lalSignal.Name = "lalSignal";
            lalSignal.TextAlign = ContentAlignment.MiddleLeft;

            tableLayoutPanel7.ColumnCount = 4;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel7.Controls.Add(btnQueryIC, 0, 0);
            tableLayoutPanel7.Controls.Add(btnQuerySignal, 1, 0);
            tableLayoutPanel7.Controls.Add(btnSystemCheck, 2, 0);
            tableLayoutPanel7.Controls.Add(btnSlaveInfo, 3, 0);
            tableLayoutPanel7.Dock = DockStyle.Fill;
            tableLayoutPanel7.Margin = new Padding(0);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 1;
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            btnQueryIC.Dock = DockStyle.Fill;
            btnQueryIC.FillColor = Color.FromArgb(34, 38, 78);
            btnQueryIC.Name = "btnQueryIC";
            btnQueryIC.RectColor = Color.FromArgb(34, 38, 78);
            btnQueryIC.Style = UIStyle.Custom;
            btnQueryIC.Text = "查询IC";
            btnQueryIC.Click += btnQueryIC_Click;

            btnQuerySignal.Dock = DockStyle.Fill;
            btnQuerySignal.FillColor = Color.FromArgb(34, 38, 78);
            btnQuerySignal.Name = "btnQuerySignal";
            btnQuerySignal.RectColor = Color.FromArgb(34, 38, 78);
            btnQuerySignal.Style = UIStyle.Custom;
            btnQuerySignal.Text = "查询信号";
            btnQuerySignal.Click += btnQuerySignal_Click;

            btnSystemCheck.Dock = DockStyle.Fill;
            btnSystemCheck.FillColor = Color.FromArgb(34, 38, 78);
            btnSystemCheck.Name = "btnSystemCheck";
            btnSystemCheck.RectColor = Color.FromArgb(34, 38, 78);
            btnSystemCheck.Style = UIStyle.Custom;
            btnSystemCheck.Text = "系统自检";
            btnSystemCheck.Click += btnSystemCheck_Click;

            btnSlaveInfo.Dock = DockStyle.Fill;
            btnSlaveInfo.FillColor = Color.FromArgb(34, 38, 78);
            btnSlaveInfo.Name = "btnSlaveInfo";
            btnSlaveInfo.RectColor = Color.FromArgb(34, 38, 78);
            btnSlaveInfo.Style = UIStyle.Custom;
            btnSlaveInfo.Text = "下属用户信息";
            btnSlaveInfo.Click += btnSlaveInfo_Click;

            tableLayoutPanel8.ColumnCount = 4;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel8.Controls.Add(btnMultiCard, 0, 0);
            tableLayoutPanel8.Controls.Add(label9, 1, 0);
            tableLayoutPanel8.Controls.Add(btnSlaveUser, 2, 0);
            tableLayoutPanel8.Controls.Add(label10, 3, 0);
            tableLayoutPanel8.Controls.Add(tbMultiCard, 0, 1);
            tableLayoutPanel8.Controls.Add(tbSlaveUser, 2, 1);
            tableLayoutPanel8.SetColumnSpan(tbMultiCard, 2);
            tableLayoutPanel8.SetColumnSpan(tbSlaveUser, 2);
            tableLayoutPanel8.Dock = DockStyle.Fill;
            tableLayoutPanel8.Margin = new Padding(0);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 2;
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            btnMultiCard.Dock = DockStyle.Fill;
            btnMultiCard.FillColor = Color.FromArgb(34, 38, 78);
            btnMultiCard.Name = "btnMultiCard";
            btnMultiCard.RectColor = Color.FromArgb(34, 38, 78);
            btnMultiCard.Style = UIStyle.Custom;
            btnMultiCard.Text = "卡槽信息";
            btnMultiCard.Click += btnMultiCard_Click;

            label9.Dock = DockStyle.Fill;
            label9.Name = "label9";
            label9.Text = "地址(等待时间)";
            label9.TextAlign = ContentAlignment.MiddleLeft;

            btnSlaveUser.Dock = DockStyle.Fill;
            btnSlaveUser.FillColor = Color.FromArgb(34, 38, 78);
            btnSlaveUser.Name = "btnSlaveUser";
            btnSlaveUser.RectColor = Color.FromArgb(34, 38, 78);
            btnSlaveUser.Style = UIStyle.Custom;
            btnSlaveUser.Text = "下属用户";
            btnSlaveUser.Click += btnSlaveUser_Click;

            label10.Dock = DockStyle.Fill;
            label10.Name = "label10";
            label10.Text = "下属用户地址";
            label10.TextAlign = ContentAlignment.MiddleLeft;

            tbMultiCard.Dock = DockStyle.Fill;
            tbMultiCard.Multiline = true;
            tbMultiCard.Name = "tbMultiCard";
            tbMultiCard.ReadOnly = true;
            tbMultiCard.RectColor = Color.FromArgb(34, 38, 78);
            tbMultiCard.ScrollBars = ScrollBars.Vertical;
            tbMultiCard.Style = UIStyle.Custom;

            tbSlaveUser.Dock = DockStyle.Fill;
            tbSlaveUser.Multiline = true;
            tbSlaveUser.Name = "tbSlaveUser";
            tbSlaveUser.ReadOnly = true;
            tbSlaveUser.RectColor = Color.FromArgb(34, 38, 78);
            tbSlaveUser.ScrollBars = ScrollBars.Vertical;
            tbSlaveUser.Style = UIStyle.Custom;

            tableLayoutPanel9.ColumnCount = 2;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel9.Controls.Add(label14, 0, 0);
            tableLayoutPanel9.Controls.Add(label15, 1, 0);
            tableLayoutPanel9.Controls.Add(tableLayoutPanel10, 0, 1);
            tableLayoutPanel9.SetColumnSpan(tableLayoutPanel10, 2);
            tableLayoutPanel9.Dock = DockStyle.Fill;
            tableLayoutPanel9.Margin = new Padding(0);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 2;
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            label14.Dock = DockStyle.Fill;
            label14.Font = new Font("SimSun", 10F, FontStyle.Bold);
            label14.Name = "label14";
            label14.Text = "定位申请";
            label14.TextAlign = ContentAlignment.MiddleLeft;

            label15.Dock = DockStyle.Fill;
            label15.ForeColor = Color.DimGray;
            label15.Name = "label15";
            label15.Text = "RDSS有源定位";
            label15.TextAlign = ContentAlignment.MiddleLeft;

            tableLayoutPanel10.ColumnCount = 6;
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel10.Controls.Add(label16, 0, 0);
            tableLayoutPanel10.Controls.Add(cmbUrgencyType, 1, 0);
            tableLayoutPanel10.Controls.Add(label19, 2, 0);
            tableLayoutPanel10.Controls.Add(tbUrgencyTime, 3, 0);
            tableLayoutPanel10.Controls.Add(label20, 4, 0);
            tableLayoutPanel10.Controls.Add(btnLocationRequest, 5, 0);
            tableLayoutPanel10.Controls.Add(label21, 0, 1);
            tableLayoutPanel10.Controls.Add(label22, 1, 1);
            tableLayoutPanel10.SetColumnSpan(label22, 5);
            tableLayoutPanel10.Dock = DockStyle.Fill;
            tableLayoutPanel10.Margin = new Padding(0);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 2;
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));

            label16.Dock = DockStyle.Fill;
            label16.Name = "label16";
            label16.Text = "紧急类型";
            label16.TextAlign = ContentAlignment.MiddleLeft;

            cmbUrgencyType.Dock = DockStyle.Fill;
            cmbUrgencyType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbUrgencyType.Margin = new Padding(3, 5, 3, 5);
            cmbUrgencyType.Name = "cmbUrgencyType";

            label19.Dock = DockStyle.Fill;
            label19.Name = "label19";
            label19.Text = "申请频度";
            label19.TextAlign = ContentAlignment.MiddleLeft;

            tbUrgencyTime.Dock = DockStyle.Fill;
            tbUrgencyTime.Margin = new Padding(3, 5, 3, 5);
            tbUrgencyTime.Name = "tbUrgencyTime";
            tbUrgencyTime.RectColor = Color.FromArgb(34, 38, 78);
            tbUrgencyTime.Style = UIStyle.Custom;
            tbUrgencyTime.Text = "0";
            tbUrgencyTime.Type = UITextBox.UIEditType.Integer;
            tbUrgencyTime.Watermark = "单位：秒";

            label20.Dock = DockStyle.Fill;
            label20.Name = "label20";
            label20.Text = "秒";
            label20.TextAlign = ContentAlignment.MiddleLeft;

            btnLocationRequest.Dock = DockStyle.Fill;
            btnLocationRequest.FillColor = Color.FromArgb(34, 38, 78);
            btnLocationRequest.Name = "btnLocationRequest";
            btnLocationRequest.RectColor = Color.FromArgb(34, 38, 78);
            btnLocationRequest.Style = UIStyle.Custom;
            btnLocationRequest.Text = "定位申请";
            btnLocationRequest.Click += btnLocationRequest_Click;

            label21.Dock = DockStyle.Fill;
            label21.Name = "label21";
            label21.Text = "说明";
            label21.TextAlign = ContentAlignment.MiddleLeft;

            label22.Dock = DockStyle.Fill;
            label22.ForeColor = Color.DimGray;
            label22.Name = "label22";
            label22.Text = "申请频度为0时只申请一次";
            label22.TextAlign = ContentAlignment.MiddleLeft;

            tableLayoutPanel11.ColumnCount = 6;
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            tableLayoutPanel11.Controls.Add(label23, 0, 0);
            tableLayoutPanel11.Controls.Add(label27, 2, 0);
            tableLayoutPanel11.Controls.Add(label24, 0, 1);
            tableLayoutPanel11.Controls.Add(tbLocationAddress, 1, 1);
            tableLayoutPanel11.Controls.Add(label25, 2, 1);
            tableLayoutPanel11.Controls.Add(tbLocationFrequency, 3, 1);
            tableLayoutPanel11.Controls.Add(label26, 4, 1);
            tableLayoutPanel11.Controls.Add(tbLocationHeight, 5, 1);
            tableLayoutPanel11.Controls.Add(tableLayoutPanel12, 0, 2);
            tableLayoutPanel11.SetColumnSpan(label23, 2);
            tableLayoutPanel11.SetColumnSpan(label27, 4);
            tableLayoutPanel11.SetColumnSpan(tableLayoutPanel12, 6);
            tableLayoutPanel11.Dock = DockStyle.Fill;
            tableLayoutPanel11.Margin = new Padding(0);
            tableLayoutPanel11.Name = "tableLayoutPanel11";
            tableLayoutPanel11.RowCount = 3;
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));

            label23.Dock = DockStyle.Fill;
            label23.Font = new Font("SimSun", 10F, FontStyle.Bold);
            label23.Name = "label23";
            label23.Text = "位置报告1";
            label23.TextAlign = ContentAlignment.MiddleLeft;

            label27.Dock = DockStyle.Fill;
            label27.ForeColor = Color.DimGray;
            label27.Name = "label27";
            label27.Text = "经纬度单位：度";
            label27.TextAlign = ContentAlignment.MiddleLeft;

            label24.Dock = DockStyle.Fill;
            label24.Name = "label24";
            label24.Text = "地址";
            label24.TextAlign = ContentAlignment.MiddleLeft;

            tbLocationAddress.Dock = DockStyle.Fill;
            tbLocationAddress.Margin = new Padding(3, 5, 3, 5);
            tbLocationAddress.Name = "tbLocationAddress";
            tbLocationAddress.RectColor = Color.FromArgb(34, 38, 78);
            tbLocationAddress.Style = UIStyle.Custom;
            tbLocationAddress.Type = UITextBox.UIEditType.Integer;

            label25.Dock = DockStyle.Fill;
            label25.Name = "label25";
            label25.Text = "频度(秒)";
            label25.TextAlign = ContentAlignment.MiddleLeft;

            tbLocationFrequency.Dock = DockStyle.Fill;
            tbLocationFrequency.Margin = new Padding(3, 5, 3, 5);
            tbLocationFrequency.Name = "tbLocationFrequency";
            tbLocationFrequency.RectColor = Color.FromArgb(34, 38, 78);
            tbLocationFrequency.Style = UIStyle.Custom;
            tbLocationFrequency.Text = "0";
            tbLocationFrequency.Type = UITextBox.UIEditType.Integer;
            tbLocationFrequency.Watermark = "单位：秒";

            label26.Dock = DockStyle.Fill;
            label26.Name = "label26";
            label26.Text = "高程(米)";
            label26.TextAlign = ContentAlignment.MiddleLeft;

            tbLocationHeight.Dock = DockStyle.Fill;
            tbLocationHeight.Margin = new Padding(3, 5, 3, 5);
            tbLocationHeight.Name = "tbLocationHeight";
            tbLocationHeight.RectColor = Color.FromArgb(34, 38, 78);
            tbLocationHeight.Style = UIStyle.Custom;
            tbLocationHeight.Text = "0";

            tableLayoutPanel12.ColumnCount = 5;
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel12.Controls.Add(label28, 0, 0);
            tableLayoutPanel12.Controls.Add(tbLocationLongitude, 1, 0);
            tableLayoutPanel12.Controls.Add(label29, 2, 0);
            tableLayoutPanel12.Controls.Add(tbLocationLatitude, 3, 0);
            tableLayoutPanel12.Controls.Add(btnLocationReport1, 4, 0);
            tableLayoutPanel12.Dock = DockStyle.Fill;
            tableLayoutPanel12.Margin = new Padding(0);
            tableLayoutPanel12.Name = "tableLayoutPanel12";
            tableLayoutPanel12.RowCount = 1;
            tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            label28.Dock = DockStyle.Fill;
            label28.Name = "label28";
            label28.Text = "经度";
            label28.TextAlign = ContentAlignment.MiddleLeft;

            tbLocationLongitude.Dock = DockStyle.Fill;
            tbLocationLongitude.Margin = new Padding(3, 5, 3, 5);
            tbLocationLongitude.Name = "tbLocationLongitude";
            tbLocationLongitude.RectColor = Color.FromArgb(34, 38, 78);
            tbLocationLongitude.Style = UIStyle.Custom;

            label29.Dock = DockStyle.Fill;
            label29.Name = "label29";
            label29.Text = "纬度";
            label29.TextAlign = ContentAlignment.MiddleLeft;

            tbLocationLatitude.Dock = DockStyle.Fill;
            tbLocationLatitude.Margin = new Padding(3, 5, 3, 5);
            tbLocationLatitude.Name = "tbLocationLatitude";
            tbLocationLatitude.RectColor = Color.FromArgb(34, 38, 78);
            tbLocationLatitude.Style = UIStyle.Custom;

            btnLocationReport1.Dock = DockStyle.Fill;
            btnLocationReport1.FillColor = Color.FromArgb(34, 38, 78);
            btnLocationReport1.Name = "btnLocationReport1";
            btnLocationReport1.RectColor = Color.FromArgb(34, 38, 78);
            btnLocationReport1.Style = UIStyle.Custom;
            btnLocationReport1.Text = "发送报告";
            btnLocationReport1.Click += btnLocationReport1_Click;

            tableLayoutPanel13.ColumnCount = 6;
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel13.Controls.Add(label32, 0, 0);
            tableLayoutPanel13.Controls.Add(label30, 0, 1);
            tableLayoutPanel13.Controls.Add(tbLocationReportAddress, 1, 1);
            tableLayoutPanel13.Controls.Add(label31, 2, 1);
            tableLayoutPanel13.Controls.Add(tbLocationReportFrequency, 3, 1);
            tableLayoutPanel13.Controls.Add(label33, 4, 1);
            tableLayoutPanel13.Controls.Add(btnLocationReport2, 5, 1);
            tableLayoutPanel13.SetColumnSpan(label32, 2);
            tableLayoutPanel13.Dock = DockStyle.Fill;
            tableLayoutPanel13.Margin = new Padding(0);
            tableLayoutPanel13.Name = "tableLayoutPanel13";
            tableLayoutPanel13.RowCount = 2;
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));

            label32.Dock = DockStyle.Fill;
            label32.Font = new Font("SimSun", 10F, FontStyle.Bold);
            label32.Name = "label32";
            label32.Text = "位置报告2";
            label32.TextAlign = ContentAlignment.MiddleLeft;

            label30.Dock = DockStyle.Fill;
            label30.Name = "label30";
            label30.Text = "地址";
            label30.TextAlign = ContentAlignment.MiddleLeft;

            tbLocationReportAddress.Dock = DockStyle.Fill;
            tbLocationReportAddress.Margin = new Padding(3, 5, 3, 5);
            tbLocationReportAddress.Name = "tbLocationReportAddress";
            tbLocationReportAddress.RectColor = Color.FromArgb(34, 38, 78);
            tbLocationReportAddress.Style = UIStyle.Custom;
            tbLocationReportAddress.Type = UITextBox.UIEditType.Integer;

            label31.Dock = DockStyle.Fill;
            label31.Name = "label31";
            label31.Text = "频度";
            label31.TextAlign = ContentAlignment.MiddleLeft;

            tbLocationReportFrequency.Dock = DockStyle.Fill;
            tbLocationReportFrequency.Margin = new Padding(3, 5, 3, 5);
            tbLocationReportFrequency.Name = "tbLocationReportFrequency";
            tbLocationReportFrequency.RectColor = Color.FromArgb(34, 38, 78);
            tbLocationReportFrequency.Style = UIStyle.Custom;
            tbLocationReportFrequency.Text = "0";
            tbLocationReportFrequency.Type = UITextBox.UIEditType.Integer;
            tbLocationReportFrequency.Watermark = "单位：秒";

            label33.Dock = DockStyle.Fill;
            label33.Name = "label33";
            label33.Text = "秒";
            label33.TextAlign = ContentAlignment.MiddleLeft;

            btnLocationReport2.Dock = DockStyle.Fill;
            btnLocationReport2.FillColor = Color.FromArgb(34, 38, 78);
            btnLocationReport2.Name = "btnLocationReport2";
            btnLocationReport2.RectColor = Color.FromArgb(34, 38, 78);
            btnLocationReport2.Style = UIStyle.Custom;
            btnLocationReport2.Text = "发送报告";
            btnLocationReport2.Click += btnLocationReport2_Click;

            tableLayoutPanel14.ColumnCount = 4;
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanel14.Controls.Add(label34, 0, 0);
            tableLayoutPanel14.Controls.Add(tbIMEISerial, 1, 0);
            tableLayoutPanel14.Controls.Add(btnQueryIMEI, 2, 0);
            tableLayoutPanel14.Controls.Add(btnSetIMEI, 3, 0);
            tableLayoutPanel14.Dock = DockStyle.Fill;
            tableLayoutPanel14.Margin = new Padding(0);
            tableLayoutPanel14.Name = "tableLayoutPanel14";
            tableLayoutPanel14.RowCount = 1;
            tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            label34.Dock = DockStyle.Fill;
            label34.Name = "label34";
            label34.Text = "管理信息";
            label34.TextAlign = ContentAlignment.MiddleLeft;

            tbIMEISerial.Dock = DockStyle.Fill;
            tbIMEISerial.Margin = new Padding(3, 5, 3, 5);
            tbIMEISerial.Name = "tbIMEISerial";
            tbIMEISerial.RectColor = Color.FromArgb(34, 38, 78);
            tbIMEISerial.Style = UIStyle.Custom;

            btnQueryIMEI.Dock = DockStyle.Fill;
            btnQueryIMEI.FillColor = Color.FromArgb(34, 38, 78);
            btnQueryIMEI.Name = "btnQueryIMEI";
            btnQueryIMEI.RectColor = Color.FromArgb(34, 38, 78);
            btnQueryIMEI.Style = UIStyle.Custom;
            btnQueryIMEI.Text = "查询";
            btnQueryIMEI.Click += btnQueryIMEI_Click;

            btnSetIMEI.Dock = DockStyle.Fill;
            btnSetIMEI.FillColor = Color.FromArgb(34, 38, 78);
            btnSetIMEI.Name = "btnSetIMEI";
            btnSetIMEI.RectColor = Color.FromArgb(34, 38, 78);
            btnSetIMEI.Style = UIStyle.Custom;
            btnSetIMEI.Text = "设置";
            btnSetIMEI.Click += btnSetIMEI_Click;

            tableLayoutPanel15.ColumnCount = 3;
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tableLayoutPanel15.Controls.Add(tbGetCardNumber, 1, 0);
            tableLayoutPanel15.Controls.Add(btnGetCardNumber, 2, 0);
            tableLayoutPanel15.Dock = DockStyle.Fill;
            tableLayoutPanel15.Margin = new Padding(0);
            tableLayoutPanel15.Name = "tableLayoutPanel15";
            tableLayoutPanel15.RowCount = 1;
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            tbGetCardNumber.Dock = DockStyle.Fill;
            tbGetCardNumber.Margin = new Padding(3, 5, 3, 5);
            tbGetCardNumber.Name = "tbGetCardNumber";
            tbGetCardNumber.ReadOnly = true;
            tbGetCardNumber.RectColor = Color.FromArgb(34, 38, 78);
            tbGetCardNumber.Style = UIStyle.Custom;

            btnGetCardNumber.Dock = DockStyle.Fill;
            btnGetCardNumber.FillColor = Color.FromArgb(34, 38, 78);
            btnGetCardNumber.Name = "btnGetCardNumber";
            btnGetCardNumber.RectColor = Color.FromArgb(34, 38, 78);
            btnGetCardNumber.Style = UIStyle.Custom;
            btnGetCardNumber.Text = "获取卡号";
            btnGetCardNumber.Click += btnGetCardNumber_Click;

            tableLayoutPanel16.ColumnCount = 3;
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tableLayoutPanel16.Controls.Add(tbAddCardNumber, 1, 0);
            tableLayoutPanel16.Controls.Add(btnAddCardNumber, 2, 0);
            tableLayoutPanel16.Dock = DockStyle.Fill;
            tableLayoutPanel16.Margin = new Padding(0);
            tableLayoutPanel16.Name = "tableLayoutPanel16";
            tableLayoutPanel16.RowCount = 1;
            tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            tbAddCardNumber.Dock = DockStyle.Fill;
            tbAddCardNumber.Margin = new Padding(3, 5, 3, 5);
            tbAddCardNumber.Name = "tbAddCardNumber";
            tbAddCardNumber.RectColor = Color.FromArgb(34, 38, 78);
            tbAddCardNumber.Style = UIStyle.Custom;
            tbAddCardNumber.Type = UITextBox.UIEditType.Integer;

            btnAddCardNumber.Dock = DockStyle.Fill;
            btnAddCardNumber.FillColor = Color.FromArgb(34, 38, 78);
            btnAddCardNumber.Name = "btnAddCardNumber";
            btnAddCardNumber.RectColor = Color.FromArgb(34, 38, 78);
            btnAddCardNumber.Style = UIStyle.Custom;
            btnAddCardNumber.Text = "添加卡号";
            btnAddCardNumber.Click += btnAddCardNumber_Click;

            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(tableLayoutPanel17, 0, 0);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel20, 0, 1);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel22, 0, 2);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel24, 0, 3);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel25, 0, 4);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Margin = new Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 5;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));

            tableLayoutPanel17.ColumnCount = 1;
            tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel17.Controls.Add(tableLayoutPanel18, 0, 0);
            tableLayoutPanel17.Controls.Add(tbReceive, 0, 1);
            tableLayoutPanel17.Dock = DockStyle.Fill;
            tableLayoutPanel17.Margin = new Padding(0);
            tableLayoutPanel17.Name = "tableLayoutPanel17";
            tableLayoutPanel17.RowCount = 2;
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            tableLayoutPanel18.ColumnCount = 2;
            tableLayoutPanel18.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanel18.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel18.Controls.Add(label35, 0, 0);
            tableLayoutPanel18.Controls.Add(tableLayoutPanel19, 1, 0);
            tableLayoutPanel18.Dock = DockStyle.Fill;
            tableLayoutPanel18.Margin = new Padding(0);
            tableLayoutPanel18.Name = "tableLayoutPanel18";
            tableLayoutPanel18.RowCount = 1;
            tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            label35.Dock = DockStyle.Fill;
            label35.Font = new Font("SimSun", 10F, FontStyle.Bold);
            label35.Name = "label35";
            label35.Text = "接收信息";
            label35.TextAlign = ContentAlignment.MiddleLeft;

            tableLayoutPanel19.ColumnCount = 5;
            tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 55F));
            tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 55F));
            tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 55F));
            tableLayoutPanel19.Controls.Add(ckbRNSS, 0, 0);
            tableLayoutPanel19.Controls.Add(tbReceiverFilter, 1, 0);
            tableLayoutPanel19.Controls.Add(btnReceiverFilter, 2, 0);
            tableLayoutPanel19.Controls.Add(btnReceiverClear, 3, 0);
            tableLayoutPanel19.Controls.Add(btnReceiverLogs, 4, 0);
            tableLayoutPanel19.Dock = DockStyle.Fill;
            tableLayoutPanel19.Margin = new Padding(0);
            tableLayoutPanel19.Name = "tableLayoutPanel19";
            tableLayoutPanel19.RowCount = 1;
            tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            ckbRNSS.Dock = DockStyle.Fill;
            ckbRNSS.Name = "ckbRNSS";
            ckbRNSS.Text = "RNSS";
            ckbRNSS.CheckedChanged += ckbRNSS_CheckedChanged;

            tbReceiverFilter.Dock = DockStyle.Fill;
            tbReceiverFilter.Margin = new Padding(3, 5, 3, 5);
            tbReceiverFilter.Name = "tbReceiverFilter";
            tbReceiverFilter.RectColor = Color.FromArgb(34, 38, 78);
            tbReceiverFilter.Style = UIStyle.Custom;

            btnReceiverFilter.Dock = DockStyle.Fill;
            btnReceiverFilter.FillColor = Color.FromArgb(34, 38, 78);
            btnReceiverFilter.Name = "btnReceiverFilter";
            btnReceiverFilter.RectColor = Color.FromArgb(34, 38, 78);
            btnReceiverFilter.Style = UIStyle.Custom;
            btnReceiverFilter.Text = "过滤";
            btnReceiverFilter.Click += btnReceiverFilter_Click;

            btnReceiverClear.Dock = DockStyle.Fill;
            btnReceiverClear.FillColor = Color.FromArgb(34, 38, 78);
            btnReceiverClear.Name = "btnReceiverClear";
            btnReceiverClear.RectColor = Color.FromArgb(34, 38, 78);
            btnReceiverClear.Style = UIStyle.Custom;
            btnReceiverClear.Text = "清空";
            btnReceiverClear.Click += btnReceiverClear_Click;

            btnReceiverLogs.Dock = DockStyle.Fill;
            btnReceiverLogs.FillColor = Color.FromArgb(34, 38, 78);
            btnReceiverLogs.Name = "btnReceiverLogs";
            btnReceiverLogs.RectColor = Color.FromArgb(34, 38, 78);
            btnReceiverLogs.Style = UIStyle.Custom;
            btnReceiverLogs.Text = "日志";
            btnReceiverLogs.Click += btnReceiverLogs_Click;

            tbReceive.Dock = DockStyle.Fill;
            tbReceive.Multiline = true;
            tbReceive.Name = "tbReceive";
            tbReceive.ReadOnly = true;
            tbReceive.RectColor = Color.FromArgb(34, 38, 78);
            tbReceive.ScrollBars = ScrollBars.Vertical;
            tbReceive.Style = UIStyle.Custom;

            tableLayoutPanel20.ColumnCount = 2;
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel20.Controls.Add(uiLabel1, 0, 0);
            tableLayoutPanel20.Controls.Add(tableLayoutPanel27, 1, 0);
            tableLayoutPanel20.Controls.Add(tableLayoutPanel21, 0, 1);
            tableLayoutPanel20.SetColumnSpan(tableLayoutPanel21, 2);
            tableLayoutPanel20.Dock = DockStyle.Fill;
            tableLayoutPanel20.Margin = new Padding(0);
            tableLayoutPanel20.Name = "tableLayoutPanel20";
            tableLayoutPanel20.RowCount = 2;
            tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));

            uiLabel1.Dock = DockStyle.Fill;
            uiLabel1.Font = new Font("SimSun", 10F, FontStyle.Bold);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Text = "发送设置";
            uiLabel1.TextAlign = ContentAlignment.MiddleLeft;

            tableLayoutPanel27.ColumnCount = 3;
            tableLayoutPanel27.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tableLayoutPanel27.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanel27.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel27.Controls.Add(ckbFrequency, 0, 0);
            tableLayoutPanel27.Controls.Add(tbSendFrequency, 1, 0);
            tableLayoutPanel27.Dock = DockStyle.Fill;
            tableLayoutPanel27.Margin = new Padding(0);
            tableLayoutPanel27.Name = "tableLayoutPanel27";
            tableLayoutPanel27.RowCount = 1;
            tableLayoutPanel27.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            ckbFrequency.Dock = DockStyle.Fill;
            ckbFrequency.Name = "ckbFrequency";
            ckbFrequency.Text = "自定义频度(秒)";

            tbSendFrequency.Dock = DockStyle.Fill;
            tbSendFrequency.Margin = new Padding(3, 5, 3, 5);
            tbSendFrequency.Name = "tbSendFrequency";
            tbSendFrequency.RectColor = Color.FromArgb(34, 38, 78);
            tbSendFrequency.Style = UIStyle.Custom;
            tbSendFrequency.Text = "0";
            tbSendFrequency.Type = UITextBox.UIEditType.Integer;
            tbSendFrequency.Watermark = "单位：秒";

            tableLayoutPanel21.ColumnCount = 7;
            tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel21.Controls.Add(uiLabel2, 0, 0);
            tableLayoutPanel21.Controls.Add(tbReceiveAddress, 1, 0);
            tableLayoutPanel21.Controls.Add(uiLabel3, 2, 0);
            tableLayoutPanel21.Controls.Add(cmbTransmitMode, 3, 0);
            tableLayoutPanel21.Controls.Add(ckbHex, 4, 0);
            tableLayoutPanel21.Controls.Add(btnClearStatistics, 5, 0);
            tableLayoutPanel21.Controls.Add(ckbStatistics, 6, 0);
            tableLayoutPanel21.Dock = DockStyle.Fill;
            tableLayoutPanel21.Margin = new Padding(0);
            tableLayoutPanel21.Name = "tableLayoutPanel21";
            tableLayoutPanel21.RowCount = 1;
            tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            uiLabel2.Dock = DockStyle.Fill;
            uiLabel2.Name = "uiLabel2";
            uiLabel2.Text = "接收地址";
            uiLabel2.TextAlign = ContentAlignment.MiddleLeft;

            tbReceiveAddress.Dock = DockStyle.Fill;
            tbReceiveAddress.Margin = new Padding(3, 5, 3, 5);
            tbReceiveAddress.Name = "tbReceiveAddress";
            tbReceiveAddress.RectColor = Color.FromArgb(34, 38, 78);
            tbReceiveAddress.Style = UIStyle.Custom;
            tbReceiveAddress.Type = UITextBox.UIEditType.Integer;

            uiLabel3.Dock = DockStyle.Fill;
            uiLabel3.Name = "uiLabel3";
            uiLabel3.Text = "通信方式";
            uiLabel3.TextAlign = ContentAlignment.MiddleLeft;

            cmbTransmitMode.Dock = DockStyle.Fill;
            cmbTransmitMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTransmitMode.Margin = new Padding(3, 5, 3, 5);
            cmbTransmitMode.Name = "cmbTransmitMode";

            ckbHex.Dock = DockStyle.Fill;
            ckbHex.Name = "ckbHex";
            ckbHex.Text = "HEX";

            btnClearStatistics.Dock = DockStyle.Fill;
            btnClearStatistics.FillColor = Color.FromArgb(34, 38, 78);
            btnClearStatistics.Name = "btnClearStatistics";
            btnClearStatistics.RectColor = Color.FromArgb(34, 38, 78);
            btnClearStatistics.Style = UIStyle.Custom;
            btnClearStatistics.Text = "清空统计";
            btnClearStatistics.Click += btnClearStatistics_Click;

            ckbStatistics.Dock = DockStyle.Fill;
            ckbStatistics.Name = "ckbStatistics";
            ckbStatistics.Text = "统计";

            tableLayoutPanel22.ColumnCount = 1;
            tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel22.Controls.Add(tableLayoutPanel23, 0, 0);
            tableLayoutPanel22.Controls.Add(tbSendMsg, 0, 1);
            tableLayoutPanel22.Dock = DockStyle.Fill;
            tableLayoutPanel22.Margin = new Padding(0);
            tableLayoutPanel22.Name = "tableLayoutPanel22";
            tableLayoutPanel22.RowCount = 2;
            tableLayoutPanel22.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel22.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            tableLayoutPanel23.ColumnCount = 8;
            tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel23.Controls.Add(uiLabel4, 0, 0);
            tableLayoutPanel23.Controls.Add(lalSendNumber, 1, 0);
            tableLayoutPanel23.Controls.Add(uiLabel5, 2, 0);
            tableLayoutPanel23.Controls.Add(lalReceiveNumber, 3, 0);
            tableLayoutPanel23.Controls.Add(uiLabel6, 4, 0);
            tableLayoutPanel23.Controls.Add(lalRatio, 5, 0);
            tableLayoutPanel23.Controls.Add(uiLabel7, 6, 0);
            tableLayoutPanel23.Controls.Add(lalFeedback, 7, 0);
            tableLayoutPanel23.Dock = DockStyle.Fill;
            tableLayoutPanel23.Margin = new Padding(0);
            tableLayoutPanel23.Name = "tableLayoutPanel23";
            tableLayoutPanel23.RowCount = 1;
            tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            uiLabel4.Dock = DockStyle.Fill;
            uiLabel4.Name = "uiLabel4";
            uiLabel4.Text = "发送次数";
            uiLabel4.TextAlign = ContentAlignment.MiddleLeft;

            lalSendNumber.Dock = DockStyle.Fill;
            lalSendNumber.Name = "lalSendNumber";
            lalSendNumber.Text = "0";
            lalSendNumber.TextAlign = ContentAlignment.MiddleLeft;

            uiLabel5.Dock = DockStyle.Fill;
            uiLabel5.Name = "uiLabel5";
            uiLabel5.Text = "接收次数";
            uiLabel5.TextAlign = ContentAlignment.MiddleLeft;

            lalReceiveNumber.Dock = DockStyle.Fill;
            lalReceiveNumber.Name = "lalReceiveNumber";
            lalReceiveNumber.Text = "0";
            lalReceiveNumber.TextAlign = ContentAlignment.MiddleLeft;

            uiLabel6.Dock = DockStyle.Fill;
            uiLabel6.Name = "uiLabel6";
            uiLabel6.Text = "成功率";
            uiLabel6.TextAlign = ContentAlignment.MiddleLeft;

            lalRatio.Dock = DockStyle.Fill;
            lalRatio.Name = "lalRatio";
            lalRatio.Text = "0%";
            lalRatio.TextAlign = ContentAlignment.MiddleLeft;

            uiLabel7.Dock = DockStyle.Fill;
            uiLabel7.Name = "uiLabel7";
            uiLabel7.Text = "反馈次数";
            uiLabel7.TextAlign = ContentAlignment.MiddleLeft;

            lalFeedback.Dock = DockStyle.Fill;
            lalFeedback.Name = "lalFeedback";
            lalFeedback.Text = "0";
            lalFeedback.TextAlign = ContentAlignment.MiddleLeft;

            tbSendMsg.Dock = DockStyle.Fill;
            tbSendMsg.Multiline = true;
            tbSendMsg.Name = "tbSendMsg";
            tbSendMsg.RectColor = Color.FromArgb(34, 38, 78);
            tbSendMsg.ScrollBars = ScrollBars.Vertical;
            tbSendMsg.Style = UIStyle.Custom;

            tableLayoutPanel24.ColumnCount = 7;
            tableLayoutPanel24.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel24.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 55F));
            tableLayoutPanel24.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel24.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel24.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel24.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel24.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel24.Controls.Add(btnClearSend, 0, 0);
            tableLayoutPanel24.Controls.Add(ckbContinue, 1, 0);
            tableLayoutPanel24.Controls.Add(uiLabel8, 2, 0);
            tableLayoutPanel24.Controls.Add(tbSendInterval, 3, 0);
            tableLayoutPanel24.Controls.Add(btnTXA, 4, 0);
            tableLayoutPanel24.Controls.Add(btnStopTXA, 5, 0);
            tableLayoutPanel24.Controls.Add(btnBroadcast, 6, 0);
            tableLayoutPanel24.Dock = DockStyle.Fill;
            tableLayoutPanel24.Margin = new Padding(0);
            tableLayoutPanel24.Name = "tableLayoutPanel24";
            tableLayoutPanel24.RowCount = 1;
            tableLayoutPanel24.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            btnClearSend.Dock = DockStyle.Fill;
            btnClearSend.FillColor = Color.FromArgb(34, 38, 78);
            btnClearSend.Name = "btnClearSend";
            btnClearSend.RectColor = Color.FromArgb(34, 38, 78);
            btnClearSend.Style = UIStyle.Custom;
            btnClearSend.Text = "清空";
            btnClearSend.Click += btnClearSend_Click;

            ckbContinue.Dock = DockStyle.Fill;
            ckbContinue.Name = "ckbContinue";
            ckbContinue.Text = "连续";
            ckbContinue.CheckedChanged += ckbContinue_CheckedChanged;

            uiLabel8.Dock = DockStyle.Fill;
            uiLabel8.Name = "uiLabel8";
            uiLabel8.Text = "间隔(秒)";
            uiLabel8.TextAlign = ContentAlignment.MiddleLeft;

            tbSendInterval.Dock = DockStyle.Fill;
            tbSendInterval.Margin = new Padding(3, 5, 3, 5);
            tbSendInterval.Name = "tbSendInterval";
            tbSendInterval.RectColor = Color.FromArgb(34, 38, 78);
            tbSendInterval.Style = UIStyle.Custom;
            tbSendInterval.Text = "0";
            tbSendInterval.Type = UITextBox.UIEditType.Integer;
            tbSendInterval.Watermark = "单位：秒";

            btnTXA.Dock = DockStyle.Fill;
            btnTXA.FillColor = Color.FromArgb(34, 38, 78);
            btnTXA.Name = "btnTXA";
            btnTXA.RectColor = Color.FromArgb(34, 38, 78);
            btnTXA.Style = UIStyle.Custom;
            btnTXA.Text = "发送";
            btnTXA.Click += btnTXA_Click;

            btnStopTXA.Dock = DockStyle.Fill;
            btnStopTXA.FillColor = Color.FromArgb(34, 38, 78);
            btnStopTXA.Name = "btnStopTXA";
            btnStopTXA.RectColor = Color.FromArgb(34, 38, 78);
            btnStopTXA.Style = UIStyle.Custom;
            btnStopTXA.Text = "停止";
            btnStopTXA.Click += btnStopTXA_Click;

            btnBroadcast.Dock = DockStyle.Fill;
            btnBroadcast.FillColor = Color.FromArgb(34, 38, 78);
            btnBroadcast.Name = "btnBroadcast";
            btnBroadcast.RectColor = Color.FromArgb(34, 38, 78);
            btnBroadcast.Style = UIStyle.Custom;
            btnBroadcast.Text = "广播";
            btnBroadcast.Click += btnBroadcast_Click;

            tableLayoutPanel25.ColumnCount = 2;
            tableLayoutPanel25.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanel25.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel25.Controls.Add(labalSendData, 0, 0);
            tableLayoutPanel25.Controls.Add(tableLayoutPanel26, 1, 0);
            tableLayoutPanel25.Controls.Add(tbSendRecord, 0, 1);
            tableLayoutPanel25.SetColumnSpan(tbSendRecord, 2);
            tableLayoutPanel25.Dock = DockStyle.Fill;
            tableLayoutPanel25.Margin = new Padding(0);
            tableLayoutPanel25.Name = "tableLayoutPanel25";
            tableLayoutPanel25.RowCount = 2;
            tableLayoutPanel25.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel25.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            labalSendData.Dock = DockStyle.Fill;
            labalSendData.Font = new Font("SimSun", 10F, FontStyle.Bold);
            labalSendData.Name = "labalSendData";
            labalSendData.Text = "发送记录";
            labalSendData.TextAlign = ContentAlignment.MiddleLeft;

            tableLayoutPanel26.ColumnCount = 4;
            tableLayoutPanel26.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel26.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 55F));
            tableLayoutPanel26.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 55F));
            tableLayoutPanel26.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 55F));
            tableLayoutPanel26.Controls.Add(tbRecordKey, 0, 0);
            tableLayoutPanel26.Controls.Add(btnFilterTx, 1, 0);
            tableLayoutPanel26.Controls.Add(btnClearTx, 2, 0);
            tableLayoutPanel26.Controls.Add(btnTxLog, 3, 0);
            tableLayoutPanel26.Dock = DockStyle.Fill;
            tableLayoutPanel26.Margin = new Padding(0);
            tableLayoutPanel26.Name = "tableLayoutPanel26";
            tableLayoutPanel26.RowCount = 1;
            tableLayoutPanel26.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            tbRecordKey.Dock = DockStyle.Fill;
            tbRecordKey.Margin = new Padding(3, 5, 3, 5);
            tbRecordKey.Name = "tbRecordKey";
            tbRecordKey.RectColor = Color.FromArgb(34, 38, 78);
            tbRecordKey.Style = UIStyle.Custom;

            btnFilterTx.Dock = DockStyle.Fill;
            btnFilterTx.FillColor = Color.FromArgb(34, 38, 78);
            btnFilterTx.Name = "btnFilterTx";
            btnFilterTx.RectColor = Color.FromArgb(34, 38, 78);
            btnFilterTx.Style = UIStyle.Custom;
            btnFilterTx.Text = "过滤";
            btnFilterTx.Click += btnFilterTx_Click;

            btnClearTx.Dock = DockStyle.Fill;
            btnClearTx.FillColor = Color.FromArgb(34, 38, 78);
            btnClearTx.Name = "btnClearTx";
            btnClearTx.RectColor = Color.FromArgb(34, 38, 78);
            btnClearTx.Style = UIStyle.Custom;
            btnClearTx.Text = "清空";
            btnClearTx.Click += btnClearTx_Click;

            btnTxLog.Dock = DockStyle.Fill;
            btnTxLog.FillColor = Color.FromArgb(34, 38, 78);
            btnTxLog.Name = "btnTxLog";
            btnTxLog.RectColor = Color.FromArgb(34, 38, 78);
            btnTxLog.Style = UIStyle.Custom;
            btnTxLog.Text = "日志";
            btnTxLog.Click += btnTxLog_Click;

            tbSendRecord.Dock = DockStyle.Fill;
            tbSendRecord.Multiline = true;
            tbSendRecord.Name = "tbSendRecord";
            tbSendRecord.ReadOnly = true;
            tbSendRecord.RectColor = Color.FromArgb(34, 38, 78);
            tbSendRecord.ScrollBars = ScrollBars.Vertical;
            tbSendRecord.Style = UIStyle.Custom;

            tlpBottom.ColumnCount = 3;
            tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
            tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
            tlpBottom.Controls.Add(lalVersion, 0, 0);
            tlpBottom.Controls.Add(lalCompany, 1, 0);
            tlpBottom.Controls.Add(lalEmail, 2, 0);
            tlpBottom.Dock = DockStyle.Fill;
            tlpBottom.Margin = new Padding(0);
            tlpBottom.Name = "tlpBottom";
            tlpBottom.RowCount = 1;
            tlpBottom.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            lalVersion.Dock = DockStyle.Fill;
            lalVersion.Name = "lalVersion";
            lalVersion.Text = "北斗三号短报文RDSS测试软件 V1.0.0";
            lalVersion.TextAlign = ContentAlignment.MiddleCenter;

            lalCompany.Dock = DockStyle.Fill;
            lalCompany.Name = "lalCompany";
            lalCompany.Text = "Copyright ©示例科技有限公司  All Rights Reserved.";
            lalCompany.TextAlign = ContentAlignment.MiddleCenter;

            lalEmail.Dock = DockStyle.Fill;
            lalEmail.Name = "lalEmail";
            lalEmail.Text = "意见/反馈 feedback@contoso.example";
            lalEmail.TextAlign = ContentAlignment.MiddleCenter;

            timerSecond.Enabled = true;
            timerSecond.Interval = 1000;
            timerSecond.Tick += timerSecond_Tick;

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1044, 747);
            Controls.Add(tableLayoutPanel1);
            Font = new Font("Microsoft Sans Serif", 9F);
            Name = "PageDevice";
            RectColor = Color.FromArgb(34, 38, 78);
            Style = UIStyle.Custom;
            Text = "设备信息";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel10.ResumeLayout(false);
            tableLayoutPanel11.ResumeLayout(false);
            tableLayoutPanel12.ResumeLayout(false);
            tableLayoutPanel13.ResumeLayout(false);
            tableLayoutPanel14.ResumeLayout(false);
            tableLayoutPanel15.ResumeLayout(false);
            tableLayoutPanel16.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel17.ResumeLayout(false);
            tableLayoutPanel18.ResumeLayout(false);
            tableLayoutPanel19.ResumeLayout(false);
            tableLayoutPanel20.ResumeLayout(false);
            tableLayoutPanel21.ResumeLayout(false);
            tableLayoutPanel27.ResumeLayout(false);
            tableLayoutPanel22.ResumeLayout(false);
            tableLayoutPanel23.ResumeLayout(false);
            tableLayoutPanel24.ResumeLayout(false);
            tableLayoutPanel25.ResumeLayout(false);
            tableLayoutPanel26.ResumeLayout(false);
            tlpBottom.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
