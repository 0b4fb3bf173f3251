/*
 * Shows live positioning data from a connected terminal and sends output-rate settings back to it.
 * AddNotify subscribes Handler_RxNotify to the global handler's RxNotify event. Each notification
 * is marshalled to the UI thread and passed to HandleDatas, which updates labels according to the
 * runtime type of the parsed sentence. GSV sentences accumulate in gsvList, and the satellite
 * views change only when that list reports a complete set. RemoveNotify undoes the subscription
 * and empties the views and gsvList, so it pairs with AddNotify. The set button builds a CAS03
 * packet from six integer boxes, writes it through the handler and logs it.
 */
using BeidouProtocol.Protocol.Protocol0183.Parse;
using BeidouProtocol.Protocol.Protocol21.Packet;
using BeidouProtocol.Protocol.Utils;
using BeidouProtocol.Utils;
using BeidouTester.Controls;
using BeidouTester.Global;
using BeidouTester.Logs;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BeidouTester.Pages
{
    public class PageRNSS : UIPage
    {
        private IContainer components = null;
        private TableLayoutPanel tblBase;
        private TableLayoutPanel tlpBottom;
        private Label lalVersion;
        private Label lalEmail;
        private Label lalCompany;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private UILabel uiLabel1;
        private TableLayoutPanel tableLayoutPanel4;
        private UILabel lalViewNumber;
        private UILabel uiLabel23;
        private UILabel lalTotalNumber;
        private UILabel uiLabel21;
        private UILabel lalTime;
        private UILabel uiLabel19;
        private UILabel lalHdop;
        private UILabel uiLabel17;
        private UILabel lalDirection;
        private UILabel uiLabel15;
        private UILabel lalSpeed;
        private UILabel uiLabel13;
        private UILabel lalLocState;
        private UILabel uiLabel11;
        private UILabel lalAltitude;
        private UILabel uiLabel9;
        private UILabel lalLatitude;
        private UILabel uiLabel7;
        private UILabel lalLongitude;
        private UILabel uiLabel5;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel6;
        private UILabel uiLabel25;
        private UILabel uiLabel26;
        private UILabel uiLabel27;
        private UILabel uiLabel28;
        private UILabel uiLabel29;
        private UILabel uiLabel30;
        private UILabel uiLabel31;
        private UILabel uiLabel32;
        private UILabel uiLabel33;
        private UILabel uiLabel34;
        private UILabel uiLabel35;
        private UILabel uiLabel36;
        private UITextBox tbGGA;
        private UITextBox tbGSV;
        private UITextBox tbGLL;
        private UITextBox tbGSA;
        private UITextBox tbRMC;
        private UITextBox tbZDA;
        private UILabel uiLabel3;
        private TableLayoutPanel tableLayoutPanel9;
        private UIButton btnSetFrequency;
        private UILabel uiLabel37;
        private TableLayoutPanel tableLayoutPanel7;
        private UILabel uiLabel4;
        private TableLayoutPanel tableLayoutPanel10;
        private TableLayoutPanel tableLayoutPanel11;
        private UILabel lalTimeTitle;
        private TableLayoutPanel tableLayoutPanel8;
        private UILabel uiLabel2;

        /// <summary>
        /// Holds GSV sentences across notifications; this state is shared by HandleDatas and
        /// RemoveNotify, which clears it.
        /// </summary>
        private GsvList gsvList = new GsvList();

        private StarView starView1;
        private StarListView starListView1;
        private StarStatusView starStatusView1;

        public PageRNSS()
        {
            InitializeComponent();

            // In neutral mode the company and email cells collapse to 1 pixel each, so the version
            // label fills the whole bottom row.
            if (Global.Global.IsNeutral)
            {
                lalCompany.Visible = false;
                lalEmail.Visible = false;
                // Indexes 0 to 2 depend on the three column styles that InitializeComponent adds
                // to tlpBottom, so InitializeComponent must run first.
                tlpBottom.ColumnStyles[0].SizeType = SizeType.Percent;
                tlpBottom.ColumnStyles[0].Width = 100;

                tlpBottom.ColumnStyles[1].SizeType = SizeType.Absolute;
                tlpBottom.ColumnStyles[1].Width = 1;

                tlpBottom.ColumnStyles[2].SizeType = SizeType.Absolute;
                tlpBottom.ColumnStyles[2].Width = 1;
            }

        }

        /// <summary>
        /// Does nothing when no handler exists. Each call adds another subscription, so call
        /// RemoveNotify before subscribing again.
        /// </summary>
        public void AddNotify()
        {
            if (Global.Global.Handler != null)
            {
                Global.Global.Handler.RxNotify += Handler_RxNotify;
            }
        }

        /// <summary>
        /// Must run on the UI thread. Unrecognised types are ignored. Each branch overwrites only
        /// the labels its sentence carries, so altitude keeps the last GGA value while RMC updates
        /// speed.
        /// </summary>
        private void HandleDatas(object obj)
        {
            if (obj is GnGGA gga)
            {
                lalLongitude.Text = ParseUtils.GetLongitudeStr(gga.Longitude);
                lalLatitude.Text = ParseUtils.GetLatitudeStr(gga.Latitude);
                // Height and unit are joined with no separator; for example, a height of 12.5 with
                // unit "M" shows as "12.5M".
                lalAltitude.Text = gga.Height + gga.HeightUnit;
                lalTime.Text = gga.Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
                lalTimeTitle.Text = gga.Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
                lalLocState.Text = gga.StatusStr;
                lalHdop.Text = gga.Hdop + "";


            }
            else if (obj is GnGLL gll)
            {
                lalLongitude.Text = ParseUtils.GetLongitudeStr(gll.Longitude);
                lalLatitude.Text = ParseUtils.GetLatitudeStr(gll.Latitude);
                lalTime.Text = gll.Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
                lalTimeTitle.Text = gll.Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
                lalLocState.Text = gll.StatusStr;
            }
            else if (obj is GnGSV gsv)
            {
                // Satellites are read and pushed to the views only when Add returns true.
                // Otherwise nothing on screen changes for this sentence.
                if (gsvList.Add(gsv))
                {
                    var sats = gsvList.GetSatellites();



                    starStatusView1.AddSatellites(sats);
                    starListView1.AddViewStar(sats);
                    // Both counts are read back from starListView1, so AddViewStar must run
                    // before these two lines.
                    lalViewNumber.Text = starListView1.ViewStar+"";
                    lalTotalNumber.Text = starListView1.TotalStar+"";
                    // The sky view takes satellites one at a time, unlike the list and status
                    // views, which take the whole collection.
                    foreach(var v in sats)
                    {
                        starView1.AddSatellite(v);
                    }
                }


            }
            else if (obj is GnRMC rmc)
            {
                lalLongitude.Text = ParseUtils.GetLongitudeStr(rmc.Longitude);
                lalLatitude.Text = ParseUtils.GetLatitudeStr(rmc.Latitude);
                lalSpeed.Text = rmc.Speed + "";
                lalTime.Text = rmc.Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
                lalTimeTitle.Text = rmc.Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
                lalLocState.Text = rmc.StatusStr;
                lalDirection.Text = rmc.Direction + "°";

            }
            else if (obj is GnZDA zda)
            {
                lalTime.Text = zda.Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
                lalTimeTitle.Text = zda.Time.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
        }

        /// <summary>
        /// 收到数据后，投递给UI 线程处理
        /// </summary>
        /// <param name="obj"></param>
        private void Handler_RxNotify(object obj)
        {
            // Invoke blocks the receiving thread until HandleDatas finishes. An exception thrown
            // inside HandleDatas, or by Invoke itself, is caught here and shown in a message box.
            try
            {
                base.Invoke(new Action(() =>
                {
                    HandleDatas(obj);
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }


        /// <summary>
        /// Unsubscribes before clearing, so a later AddNotify starts with empty views and an empty
        /// gsvList.
        /// </summary>
        public void RemoveNotify()
        {
            if (Global.Global.Handler != null)
            {
                Global.Global.Handler.RxNotify -= Handler_RxNotify;
            }
            starListView1.Clear();
            starStatusView1.Clear();
            starView1.Clear();
            gsvList.Clear();
        }


        /// <summary>
        /// Clicking the sky view forces it to repaint at once.
        /// </summary>
        private void starView1_Click(object sender, EventArgs e)
        {
            starView1.Refresh();
        }

        /// <summary>
        /// Shows a message box and sends nothing when no terminal handler exists.
        /// </summary>
        private void btnSetFrequency_Click(object sender, EventArgs e)
        {
            if (Global.Global.Handler != null)
            {
                // The constructor takes the values in the order GGA, GLL, GSA, GSV, RMC, ZDA,
                // which differs from the order of the boxes on screen.
                BdPacketCAS03 cas03 = new BdPacketCAS03(tbGGA.IntValue, tbGLL.IntValue, tbGSA.IntValue, tbGSV.IntValue, tbRMC.IntValue, tbZDA.IntValue);
                byte[] bytes = cas03.GetBytes();
                Global.Global.Handler.WriteBytes(bytes);
                string str = DataConvert.Bytes2String(bytes);
                // A trailing CRLF is cut so the log entry stays on one line. For example, a
                // 20-character string ending in "\r\n" keeps its first 18 characters, while the
                // hex part still shows every byte.
                if (str.EndsWith("\r\n"))
                    str = str.Substring(0, str.Length - 2);
                LogHelper.Instance.Append(LogType.Send, "[Tx] " + DataConvert.Bytes2Hex(bytes) + "(" + str + ")");
                ShowSuccessTip("设置输出频度完成");
            }
            else
            {
                MessageBox.Show("终端未连接");
            }
        }

        /// <summary>
        /// Disposes the component container, if one exists, before the base page releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a left area with the positioning grid (200 px), the rate settings
        /// (150 px) and the sky view; a 400 px satellite status column on the right; and a 30 px
        /// bottom row. Layout is suspended while the controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            tblBase = new TableLayoutPanel();
            tlpBottom = new TableLayoutPanel();
            lalVersion = new Label();
            lalEmail = new Label();
            lalCompany = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel3 = new TableLayoutPanel();
            uiLabel1 = new UILabel();
            tableLayoutPanel4 = new TableLayoutPanel();
            lalViewNumber = new UILabel();
            uiLabel23 = new UILabel();
            lalTotalNumber = new UILabel();
            uiLabel21 = new UILabel();
            lalTime = new UILabel();
            uiLabel19 = new UILabel();
            lalHdop = new UILabel();
            uiLabel17 = new UILabel();
            lalDirection = new UILabel();
            uiLabel15 = new UILabel();
            lalSpeed = new UILabel();
            uiLabel13 = new UILabel();
            lalLocState = new UILabel();
            uiLabel11 = new UILabel();
            lalAltitude = new UILabel();
            uiLabel9 = new UILabel();
            lalLatitude = new UILabel();
            uiLabel7 = new UILabel();
            lalLongitude = new UILabel();
            uiLabel5 = new UILabel();
            tableLayoutPanel5 = new TableLayoutPanel();
            tableLayoutPanel6 = new TableLayoutPanel();
            uiLabel25 = new UILabel();
            uiLabel26 = new UILabel();
            uiLabel27 = new UILabel();
            uiLabel28 = new UILabel();
            uiLabel29 = new UILabel();
            uiLabel30 = new UILabel();
            uiLabel31 = new UILabel();
            uiLabel32 = new UILabel();
            uiLabel33 = new UILabel();
            uiLabel34 = new UILabel();
            uiLabel35 = new UILabel();
            uiLabel36 = new UILabel();
            tbGGA = new UITextBox();
            tbGSV = new UITextBox();
            tbGLL = new UITextBox();
            tbGSA = new UITextBox();
            tbRMC = new UITextBox();
            tbZDA = new UITextBox();
            uiLabel3 = new UILabel();
            tableLayoutPanel9 = new TableLayoutPanel();
            btnSetFrequency = new UIButton();
            uiLabel37 = new UILabel();
            tableLayoutPanel7 = new TableLayoutPanel();
            uiLabel4 = new UILabel();
            tableLayoutPanel10 = new TableLayoutPanel();
            tableLayoutPanel11 = new TableLayoutPanel();
            lalTimeTitle = new UILabel();
            tableLayoutPanel8 = new TableLayoutPanel();
            uiLabel2 = new UILabel();
            starListView1 = new StarListView();
            starView1 = new StarView();
            starStatusView1 = new StarStatusView();
            tblBase.SuspendLayout();
            tlpBottom.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            tableLayoutPanel9.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            tableLayoutPanel10.SuspendLayout();
            tableLayoutPanel11.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            SuspendLayout();
            // 
            // tblBase
            // 
            tblBase.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tblBase.ColumnCount = 1;
            tblBase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblBase.Controls.Add(tlpBottom, 0, 1);
            tblBase.Controls.Add(tableLayoutPanel1, 0, 0);
            tblBase.Dock = DockStyle.Fill;
            tblBase.Location = new Point(0, 0);
            tblBase.Name = "tblBase";
            tblBase.RowCount = 2;
            tblBase.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblBase.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tblBase.Size = new Size(1044, 747);
            tblBase.TabIndex = 0;
            // 
            // tlpBottom
            // 
            tlpBottom.ColumnCount = 3;
            tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
            tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
            tlpBottom.Controls.Add(lalVersion, 0, 0);
            tlpBottom.Controls.Add(lalEmail, 2, 0);
            tlpBottom.Controls.Add(lalCompany, 1, 0);
            tlpBottom.Dock = DockStyle.Fill;
            tlpBottom.Location = new Point(1, 716);
            tlpBottom.Margin = new Padding(0);
            tlpBottom.Name = "tlpBottom";
            tlpBottom.RowCount = 1;
            tlpBottom.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBottom.Size = new Size(1042, 30);
            tlpBottom.TabIndex = 4;
            // 
            // lalVersion
            // 
            lalVersion.Dock = DockStyle.Fill;
            lalVersion.Font = new Font("Microsoft Sans Serif", 9F);
            lalVersion.Location = new Point(3, 0);
            lalVersion.Name = "lalVersion";
            lalVersion.Size = new Size(234, 30);
            lalVersion.TabIndex = 0;
            lalVersion.Text = "北斗三号短报文RDSS测试软件 V1.0.0";
            lalVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lalEmail
            // 
            lalEmail.Dock = DockStyle.Fill;
            lalEmail.Font = new Font("Microsoft Sans Serif", 9F);
            lalEmail.Location = new Point(805, 0);
            lalEmail.Name = "lalEmail";
            lalEmail.Size = new Size(234, 30);
            lalEmail.TabIndex = 1;
            lalEmail.Text = "意见/反馈 feedback@contoso.example";
            lalEmail.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lalCompany
            // 
            lalCompany.Dock = DockStyle.Fill;
            lalCompany.Font = new Font("Microsoft Sans Serif", 9F);
            lalCompany.Location = new Point(243, 0);
            lalCompany.Name = "lalCompany";
            lalCompany.Size = new Size(556, 30);
            lalCompany.TabIndex = 2;
            lalCompany.Text = "Copyright ©示例科技有限公司  All Rights Reserved.";
            lalCompany.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 400F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel8, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(1, 1);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(1042, 714);
            tableLayoutPanel1.TabIndex = 5;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 0, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel5, 0, 1);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel7, 0, 2);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 150F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new Size(642, 714);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(uiLabel1, 0, 0);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel4, 0, 1);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(0, 0);
            tableLayoutPanel3.Margin = new Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.Size = new Size(642, 200);
            tableLayoutPanel3.TabIndex = 0;
            // 
            // uiLabel1
            // 
            uiLabel1.Dock = DockStyle.Fill;
            uiLabel1.Font = new Font("SimSun", 10F, FontStyle.Bold);
            uiLabel1.Location = new Point(3, 0);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Size = new Size(636, 30);
            uiLabel1.TabIndex = 0;
            uiLabel1.Text = "定位信息";
            uiLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 4;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.Controls.Add(lalViewNumber, 3, 4);
            tableLayoutPanel4.Controls.Add(uiLabel23, 2, 4);
            tableLayoutPanel4.Controls.Add(lalTotalNumber, 1, 4);
            tableLayoutPanel4.Controls.Add(uiLabel21, 0, 4);
            tableLayoutPanel4.Controls.Add(lalTime, 3, 3);
            tableLayoutPanel4.Controls.Add(uiLabel19, 2, 3);
            tableLayoutPanel4.Controls.Add(lalHdop, 1, 3);
            tableLayoutPanel4.Controls.Add(uiLabel17, 0, 3);
            tableLayoutPanel4.Controls.Add(lalDirection, 3, 2);
            tableLayoutPanel4.Controls.Add(uiLabel15, 2, 2);
            tableLayoutPanel4.Controls.Add(lalSpeed, 1, 2);
            tableLayoutPanel4.Controls.Add(uiLabel13, 0, 2);
            tableLayoutPanel4.Controls.Add(lalLocState, 3, 1);
            tableLayoutPanel4.Controls.Add(uiLabel11, 2, 1);
            tableLayoutPanel4.Controls.Add(lalAltitude, 1, 1);
            tableLayoutPanel4.Controls.Add(uiLabel9, 0, 1);
            tableLayoutPanel4.Controls.Add(lalLatitude, 3, 0);
            tableLayoutPanel4.Controls.Add(uiLabel7, 2, 0);
            tableLayoutPanel4.Controls.Add(lalLongitude, 1, 0);
            tableLayoutPanel4.Controls.Add(uiLabel5, 0, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(0, 30);
            tableLayoutPanel4.Margin = new Padding(0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 6;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new Size(642, 170);
            tableLayoutPanel4.TabIndex = 1;
            // 
            // lalViewNumber
            // 
            lalViewNumber.Dock = DockStyle.Fill;
            lalViewNumber.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lalViewNumber.Location = new Point(424, 120);
            lalViewNumber.Name = "lalViewNumber";
            lalViewNumber.Size = new Size(215, 30);
            lalViewNumber.TabIndex = 19;
            lalViewNumber.Text = "0";
            lalViewNumber.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel23
            // 
            uiLabel23.Dock = DockStyle.Fill;
            uiLabel23.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel23.Location = new Point(324, 120);
            uiLabel23.Name = "uiLabel23";
            uiLabel23.Size = new Size(94, 30);
            uiLabel23.TabIndex = 18;
            uiLabel23.Text = "可见卫星数";
            uiLabel23.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lalTotalNumber
            // 
            lalTotalNumber.Dock = DockStyle.Fill;
            lalTotalNumber.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lalTotalNumber.Location = new Point(103, 120);
            lalTotalNumber.Name = "lalTotalNumber";
            lalTotalNumber.Size = new Size(215, 30);
            lalTotalNumber.TabIndex = 17;
            lalTotalNumber.Text = "0";
            lalTotalNumber.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel21
            // 
            uiLabel21.Dock = DockStyle.Fill;
            uiLabel21.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel21.Location = new Point(3, 120);
            uiLabel21.Name = "uiLabel21";
            uiLabel21.Size = new Size(94, 30);
            uiLabel21.TabIndex = 16;
            uiLabel21.Text = "卫星总数";
            uiLabel21.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lalTime
            // 
            lalTime.Dock = DockStyle.Fill;
            lalTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lalTime.Location = new Point(424, 90);
            lalTime.Name = "lalTime";
            lalTime.Size = new Size(215, 30);
            lalTime.TabIndex = 15;
            lalTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel19
            // 
            uiLabel19.Dock = DockStyle.Fill;
            uiLabel19.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel19.Location = new Point(324, 90);
            uiLabel19.Name = "uiLabel19";
            uiLabel19.Size = new Size(94, 30);
            uiLabel19.TabIndex = 14;
            uiLabel19.Text = "时间";
            uiLabel19.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lalHdop
            // 
            lalHdop.Dock = DockStyle.Fill;
            lalHdop.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lalHdop.Location = new Point(103, 90);
            lalHdop.Name = "lalHdop";
            lalHdop.Size = new Size(215, 30);
            lalHdop.TabIndex = 13;
            lalHdop.Text = "0";
            lalHdop.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel17
            // 
            uiLabel17.Dock = DockStyle.Fill;
            uiLabel17.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel17.Location = new Point(3, 90);
            uiLabel17.Name = "uiLabel17";
            uiLabel17.Size = new Size(94, 30);
            uiLabel17.TabIndex = 12;
            uiLabel17.Text = "HDOP";
            uiLabel17.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lalDirection
            // 
            lalDirection.Dock = DockStyle.Fill;
            lalDirection.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lalDirection.Location = new Point(424, 60);
            lalDirection.Name = "lalDirection";
            lalDirection.Size = new Size(215, 30);
            lalDirection.TabIndex = 11;
            lalDirection.Text = "0°";
            lalDirection.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel15
            // 
            uiLabel15.Dock = DockStyle.Fill;
            uiLabel15.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel15.Location = new Point(324, 60);
            uiLabel15.Name = "uiLabel15";
            uiLabel15.Size = new Size(94, 30);
            uiLabel15.TabIndex = 10;
            uiLabel15.Text = "方向";
            uiLabel15.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lalSpeed
            // 
            lalSpeed.Dock = DockStyle.Fill;
            lalSpeed.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lalSpeed.Location = new Point(103, 60);
            lalSpeed.Name = "lalSpeed";
            lalSpeed.Size = new Size(215, 30);
            lalSpeed.TabIndex = 9;
            lalSpeed.Text = "0.0 m/s";
            lalSpeed.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel13
            // 
            uiLabel13.Dock = DockStyle.Fill;
            uiLabel13.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel13.Location = new Point(3, 60);
            uiLabel13.Name = "uiLabel13";
            uiLabel13.Size = new Size(94, 30);
            uiLabel13.TabIndex = 8;
            uiLabel13.Text = "速度";
            uiLabel13.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lalLocState
            // 
            lalLocState.Dock = DockStyle.Fill;
            lalLocState.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lalLocState.Location = new Point(424, 30);
            lalLocState.Name = "lalLocState";
            lalLocState.Size = new Size(215, 30);
            lalLocState.TabIndex = 7;
            lalLocState.Text = "无效";
            lalLocState.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel11
            // 
            uiLabel11.Dock = DockStyle.Fill;
            uiLabel11.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel11.Location = new Point(324, 30);
            uiLabel11.Name = "uiLabel11";
            uiLabel11.Size = new Size(94, 30);
            uiLabel11.TabIndex = 6;
            uiLabel11.Text = "定位状态";
            uiLabel11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lalAltitude
            // 
            lalAltitude.Dock = DockStyle.Fill;
            lalAltitude.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lalAltitude.Location = new Point(103, 30);
            lalAltitude.Name = "lalAltitude";
            lalAltitude.Size = new Size(215, 30);
            lalAltitude.TabIndex = 5;
            lalAltitude.Text = "0 m";
            lalAltitude.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel9
            // 
            uiLabel9.Dock = DockStyle.Fill;
            uiLabel9.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel9.Location = new Point(3, 30);
            uiLabel9.Name = "uiLabel9";
            uiLabel9.Size = new Size(94, 30);
            uiLabel9.TabIndex = 4;
            uiLabel9.Text = "海拔";
            uiLabel9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lalLatitude
            // 
            lalLatitude.Dock = DockStyle.Fill;
            lalLatitude.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lalLatitude.Location = new Point(424, 0);
            lalLatitude.Name = "lalLatitude";
            lalLatitude.Size = new Size(215, 30);
            lalLatitude.TabIndex = 3;
            lalLatitude.Text = "0°0′0.0″ N";
            lalLatitude.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel7
            // 
            uiLabel7.Dock = DockStyle.Fill;
            uiLabel7.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel7.Location = new Point(324, 0);
            uiLabel7.Name = "uiLabel7";
            uiLabel7.Size = new Size(94, 30);
            uiLabel7.TabIndex = 2;
            uiLabel7.Text = "纬度";
            uiLabel7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lalLongitude
            // 
            lalLongitude.Dock = DockStyle.Fill;
            lalLongitude.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lalLongitude.Location = new Point(103, 0);
            lalLongitude.Name = "lalLongitude";
            lalLongitude.Size = new Size(215, 30);
            lalLongitude.TabIndex = 1;
            lalLongitude.Text = "0°0′0.0″ E";
            lalLongitude.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel5
            // 
            uiLabel5.Dock = DockStyle.Fill;
            uiLabel5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel5.Location = new Point(3, 0);
            uiLabel5.Name = "uiLabel5";
            uiLabel5.Size = new Size(94, 30);
            uiLabel5.TabIndex = 0;
            uiLabel5.Text = "经度";
            uiLabel5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 1;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel5.Controls.Add(tableLayoutPanel6, 0, 1);
            tableLayoutPanel5.Controls.Add(uiLabel3, 0, 0);
            tableLayoutPanel5.Controls.Add(tableLayoutPanel9, 0, 2);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.Location = new Point(0, 200);
            tableLayoutPanel5.Margin = new Padding(0);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 3;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel5.Size = new Size(642, 150);
            tableLayoutPanel5.TabIndex = 1;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 6;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            tableLayoutPanel6.Controls.Add(uiLabel25, 0, 0);
            tableLayoutPanel6.Controls.Add(uiLabel26, 0, 1);
            tableLayoutPanel6.Controls.Add(uiLabel27, 0, 2);
            tableLayoutPanel6.Controls.Add(uiLabel28, 3, 0);
            tableLayoutPanel6.Controls.Add(uiLabel29, 3, 1);
            tableLayoutPanel6.Controls.Add(uiLabel30, 3, 2);
            tableLayoutPanel6.Controls.Add(uiLabel31, 2, 0);
            tableLayoutPanel6.Controls.Add(uiLabel32, 2, 1);
            tableLayoutPanel6.Controls.Add(uiLabel33, 2, 2);
            tableLayoutPanel6.Controls.Add(uiLabel34, 5, 0);
            tableLayoutPanel6.Controls.Add(uiLabel35, 5, 1);
            tableLayoutPanel6.Controls.Add(uiLabel36, 5, 2);
            tableLayoutPanel6.Controls.Add(tbGGA, 1, 0);
            tableLayoutPanel6.Controls.Add(tbGSV, 4, 0);
            tableLayoutPanel6.Controls.Add(tbGLL, 1, 1);
            tableLayoutPanel6.Controls.Add(tbGSA, 4, 1);
            tableLayoutPanel6.Controls.Add(tbRMC, 1, 2);
            tableLayoutPanel6.Controls.Add(tbZDA, 4, 2);
            tableLayoutPanel6.Dock = DockStyle.Fill;
            tableLayoutPanel6.Location = new Point(0, 30);
            tableLayoutPanel6.Margin = new Padding(0);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 3;
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel6.Size = new Size(642, 90);
            tableLayoutPanel6.TabIndex = 0;
            // 
            // uiLabel25
            // 
            uiLabel25.Dock = DockStyle.Fill;
            uiLabel25.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel25.Location = new Point(3, 0);
            uiLabel25.Name = "uiLabel25";
            uiLabel25.Size = new Size(44, 30);
            uiLabel25.TabIndex = 0;
            uiLabel25.Text = "GGA:";
            uiLabel25.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel26
            // 
            uiLabel26.Dock = DockStyle.Fill;
            uiLabel26.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel26.Location = new Point(3, 30);
            uiLabel26.Name = "uiLabel26";
            uiLabel26.Size = new Size(44, 30);
            uiLabel26.TabIndex = 1;
            uiLabel26.Text = "GLL:";
            uiLabel26.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel27
            // 
            uiLabel27.Dock = DockStyle.Fill;
            uiLabel27.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel27.Location = new Point(3, 60);
            uiLabel27.Name = "uiLabel27";
            uiLabel27.Size = new Size(44, 30);
            uiLabel27.TabIndex = 2;
            uiLabel27.Text = "RMC:";
            uiLabel27.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel28
            // 
            uiLabel28.Dock = DockStyle.Fill;
            uiLabel28.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel28.Location = new Point(314, 0);
            uiLabel28.Name = "uiLabel28";
            uiLabel28.Size = new Size(44, 30);
            uiLabel28.TabIndex = 3;
            uiLabel28.Text = "GSV:";
            uiLabel28.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel29
            // 
            uiLabel29.Dock = DockStyle.Fill;
            uiLabel29.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel29.Location = new Point(314, 30);
            uiLabel29.Name = "uiLabel29";
            uiLabel29.Size = new Size(44, 30);
            uiLabel29.TabIndex = 4;
            uiLabel29.Text = "GSA:";
            uiLabel29.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel30
            // 
            uiLabel30.Dock = DockStyle.Fill;
            uiLabel30.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel30.Location = new Point(314, 60);
            uiLabel30.Name = "uiLabel30";
            uiLabel30.Size = new Size(44, 30);
            uiLabel30.TabIndex = 5;
            uiLabel30.Text = "ZDA:";
            uiLabel30.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel31
            // 
            uiLabel31.Dock = DockStyle.Fill;
            uiLabel31.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel31.Location = new Point(204, 0);
            uiLabel31.Name = "uiLabel31";
            uiLabel31.Size = new Size(104, 30);
            uiLabel31.TabIndex = 6;
            uiLabel31.Text = "(定位数据)";
            uiLabel31.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel32
            // 
            uiLabel32.Dock = DockStyle.Fill;
            uiLabel32.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel32.Location = new Point(204, 30);
            uiLabel32.Name = "uiLabel32";
            uiLabel32.Size = new Size(104, 30);
            uiLabel32.TabIndex = 7;
            uiLabel32.Text = "(定理位置经纬度)";
            uiLabel32.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel33
            // 
            uiLabel33.Dock = DockStyle.Fill;
            uiLabel33.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel33.Location = new Point(204, 60);
            uiLabel33.Name = "uiLabel33";
            uiLabel33.Size = new Size(104, 30);
            uiLabel33.TabIndex = 8;
            uiLabel33.Text = "(最精简定位数据)";
            uiLabel33.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel34
            // 
            uiLabel34.Dock = DockStyle.Fill;
            uiLabel34.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel34.Location = new Point(515, 0);
            uiLabel34.Name = "uiLabel34";
            uiLabel34.Size = new Size(124, 30);
            uiLabel34.TabIndex = 9;
            uiLabel34.Text = "(可见卫星)";
            uiLabel34.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel35
            // 
            uiLabel35.Dock = DockStyle.Fill;
            uiLabel35.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel35.Location = new Point(515, 30);
            uiLabel35.Name = "uiLabel35";
            uiLabel35.Size = new Size(124, 30);
            uiLabel35.TabIndex = 10;
            uiLabel35.Text = "(精度因子与有效卫星)";
            uiLabel35.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel36
            // 
            uiLabel36.Dock = DockStyle.Fill;
            uiLabel36.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel36.Location = new Point(515, 60);
            uiLabel36.Name = "uiLabel36";
            uiLabel36.Size = new Size(124, 30);
            uiLabel36.TabIndex = 11;
            uiLabel36.Text = "(日期和时间)";
            uiLabel36.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbGGA
            // 
            tbGGA.ButtonFillColor = Color.FromArgb(34, 38, 78);
            tbGGA.ButtonRectColor = Color.FromArgb(34, 38, 78);
            tbGGA.Cursor = Cursors.IBeam;
            tbGGA.Dock = DockStyle.Fill;
            tbGGA.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            tbGGA.Location = new Point(54, 5);
            tbGGA.Margin = new Padding(4, 5, 4, 5);
            tbGGA.MinimumSize = new Size(1, 16);
            tbGGA.Name = "tbGGA";
            tbGGA.RectColor = Color.FromArgb(34, 38, 78);
            tbGGA.ScrollBarColor = Color.FromArgb(34, 38, 78);
            tbGGA.ShowText = false;
            tbGGA.Size = new Size(143, 20);
            tbGGA.Style = UIStyle.Custom;
            tbGGA.TabIndex = 12;
            tbGGA.Text = "0";
            tbGGA.TextAlignment = ContentAlignment.MiddleLeft;
            tbGGA.Type = UITextBox.UIEditType.Integer;
            tbGGA.Watermark = "单位：秒";
            // 
            // tbGSV
            // 
            tbGSV.ButtonFillColor = Color.FromArgb(34, 38, 78);
            tbGSV.ButtonRectColor = Color.FromArgb(34, 38, 78);
            tbGSV.Cursor = Cursors.IBeam;
            tbGSV.Dock = DockStyle.Fill;
            tbGSV.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            tbGSV.Location = new Point(365, 5);
            tbGSV.Margin = new Padding(4, 5, 4, 5);
            tbGSV.MinimumSize = new Size(1, 16);
            tbGSV.Name = "tbGSV";
            tbGSV.RectColor = Color.FromArgb(34, 38, 78);
            tbGSV.ScrollBarColor = Color.FromArgb(34, 38, 78);
            tbGSV.ShowText = false;
            tbGSV.Size = new Size(143, 20);
            tbGSV.Style = UIStyle.Custom;
            tbGSV.TabIndex = 13;
            tbGSV.Text = "0";
            tbGSV.TextAlignment = ContentAlignment.MiddleLeft;
            tbGSV.Type = UITextBox.UIEditType.Integer;
            tbGSV.Watermark = "单位：秒";
            // 
            // tbGLL
            // 
            tbGLL.ButtonFillColor = Color.FromArgb(34, 38, 78);
            tbGLL.ButtonRectColor = Color.FromArgb(34, 38, 78);
            tbGLL.Cursor = Cursors.IBeam;
            tbGLL.Dock = DockStyle.Fill;
            tbGLL.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            tbGLL.Location = new Point(54, 35);
            tbGLL.Margin = new Padding(4, 5, 4, 5);
            tbGLL.MinimumSize = new Size(1, 16);
            tbGLL.Name = "tbGLL";
            tbGLL.RectColor = Color.FromArgb(34, 38, 78);
            tbGLL.ScrollBarColor = Color.FromArgb(34, 38, 78);
            tbGLL.ShowText = false;
            tbGLL.Size = new Size(143, 20);
            tbGLL.Style = UIStyle.Custom;
            tbGLL.TabIndex = 14;
            tbGLL.Text = "0";
            tbGLL.TextAlignment = ContentAlignment.MiddleLeft;
            tbGLL.Type = UITextBox.UIEditType.Integer;
            tbGLL.Watermark = "单位：秒";
            // 
            // tbGSA
            // 
            tbGSA.ButtonFillColor = Color.FromArgb(34, 38, 78);
            tbGSA.ButtonRectColor = Color.FromArgb(34, 38, 78);
            tbGSA.Cursor = Cursors.IBeam;
            tbGSA.Dock = DockStyle.Fill;
            tbGSA.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            tbGSA.Location = new Point(365, 35);
            tbGSA.Margin = new Padding(4, 5, 4, 5);
            tbGSA.MinimumSize = new Size(1, 16);
            tbGSA.Name = "tbGSA";
            tbGSA.RectColor = Color.FromArgb(34, 38, 78);
            tbGSA.ScrollBarColor = Color.FromArgb(34, 38, 78);
            tbGSA.ShowText = false;
            tbGSA.Size = new Size(143, 20);
            tbGSA.Style = UIStyle.Custom;
            tbGSA.TabIndex = 15;
            tbGSA.Text = "0";
            tbGSA.TextAlignment = ContentAlignment.MiddleLeft;
            tbGSA.Type = UITextBox.UIEditType.Integer;
            tbGSA.Watermark = "单位：秒";
            // 
            // tbRMC
            // 
            tbRMC.ButtonFillColor = Color.FromArgb(34, 38, 78);
            tbRMC.ButtonRectColor = Color.FromArgb(34, 38, 78);
            tbRMC.Cursor = Cursors.IBeam;
            tbRMC.Dock = DockStyle.Fill;
            tbRMC.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            tbRMC.Location = new Point(54, 65);
            tbRMC.Margin = new Padding(4, 5, 4, 5);
            tbRMC.MinimumSize = new Size(1, 16);
            tbRMC.Name = "tbRMC";
            tbRMC.RectColor = Color.FromArgb(34, 38, 78);
            tbRMC.ScrollBarColor = Color.FromArgb(34, 38, 78);
            tbRMC.ShowText = false;
            tbRMC.Size = new Size(143, 20);
            tbRMC.Style = UIStyle.Custom;
            tbRMC.TabIndex = 16;
            tbRMC.Text = "0";
            tbRMC.TextAlignment = ContentAlignment.MiddleLeft;
            tbRMC.Type = UITextBox.UIEditType.Integer;
            tbRMC.Watermark = "单位：秒";
            // 
            // tbZDA
            // 
            tbZDA.ButtonFillColor = Color.FromArgb(34, 38, 78);
            tbZDA.ButtonRectColor = Color.FromArgb(34, 38, 78);
            tbZDA.Cursor = Cursors.IBeam;
            tbZDA.Dock = DockStyle.Fill;
            tbZDA.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            tbZDA.Location = new Point(365, 65);
            tbZDA.Margin = new Padding(4, 5, 4, 5);
            tbZDA.MinimumSize = new Size(1, 16);
            tbZDA.Name = "tbZDA";
            tbZDA.RectColor = Color.FromArgb(34, 38, 78);
            tbZDA.ScrollBarColor = Color.FromArgb(34, 38, 78);
            tbZDA.ShowText = false;
            tbZDA.Size = new Size(143, 20);
            tbZDA.Style = UIStyle.Custom;
            tbZDA.TabIndex = 17;
            tbZDA.Text = "0";
            tbZDA.TextAlignment = ContentAlignment.MiddleLeft;
            tbZDA.Type = UITextBox.UIEditType.Integer;
            tbZDA.Watermark = "单位：秒";
            // 
            // uiLabel3
            // 
            uiLabel3.Dock = DockStyle.Fill;
            uiLabel3.Font = new Font("SimSun", 10F, FontStyle.Bold);
            uiLabel3.Location = new Point(3, 0);
            uiLabel3.Name = "uiLabel3";
            uiLabel3.Size = new Size(636, 30);
            uiLabel3.TabIndex = 1;
            uiLabel3.Text = "频度输出设置";
            uiLabel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.ColumnCount = 2;
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel9.Controls.Add(btnSetFrequency, 0, 0);
            tableLayoutPanel9.Controls.Add(uiLabel37, 1, 0);
            tableLayoutPanel9.Dock = DockStyle.Fill;
            tableLayoutPanel9.Location = new Point(0, 120);
            tableLayoutPanel9.Margin = new Padding(0);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 1;
            tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel9.Size = new Size(642, 30);
            tableLayoutPanel9.TabIndex = 2;
            // 
            // btnSetFrequency
            // 
            btnSetFrequency.Cursor = Cursors.Hand;
            btnSetFrequency.Dock = DockStyle.Fill;
            btnSetFrequency.FillColor = Color.FromArgb(34, 38, 78);
            btnSetFrequency.FillColor2 = Color.FromArgb(34, 38, 78);
            btnSetFrequency.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            btnSetFrequency.Location = new Point(10, 3);
            btnSetFrequency.Margin = new Padding(10, 3, 10, 3);
            btnSetFrequency.MinimumSize = new Size(1, 1);
            btnSetFrequency.Name = "btnSetFrequency";
            btnSetFrequency.RectColor = Color.FromArgb(34, 38, 78);
            btnSetFrequency.Size = new Size(100, 24);
            btnSetFrequency.Style = UIStyle.Custom;
            btnSetFrequency.TabIndex = 0;
            btnSetFrequency.Text = "设置";
            btnSetFrequency.TipsFont = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            btnSetFrequency.Click += btnSetFrequency_Click;
            // 
            // uiLabel37
            // 
            uiLabel37.Dock = DockStyle.Fill;
            uiLabel37.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            uiLabel37.ForeColor = Color.DimGray;
            uiLabel37.Location = new Point(123, 0);
            uiLabel37.Name = "uiLabel37";
            uiLabel37.Size = new Size(516, 30);
            uiLabel37.Style = UIStyle.Custom;
            uiLabel37.TabIndex = 1;
            uiLabel37.Text = "以上所有频度配置只允许0~9，其他为非法字符";
            uiLabel37.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.ColumnCount = 1;
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel7.Controls.Add(uiLabel4, 0, 0);
            tableLayoutPanel7.Controls.Add(tableLayoutPanel10, 0, 1);
            tableLayoutPanel7.Dock = DockStyle.Fill;
            tableLayoutPanel7.Location = new Point(0, 350);
            tableLayoutPanel7.Margin = new Padding(0);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 2;
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel7.Size = new Size(642, 364);
            tableLayoutPanel7.TabIndex = 2;
            // 
            // uiLabel4
            // 
            uiLabel4.Dock = DockStyle.Fill;
            uiLabel4.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            uiLabel4.Location = new Point(3, 0);
            uiLabel4.Name = "uiLabel4";
            uiLabel4.Size = new Size(636, 30);
            uiLabel4.TabIndex = 0;
            uiLabel4.Text = "天空图";
            uiLabel4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel10
            // 
            tableLayoutPanel10.ColumnCount = 2;
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            tableLayoutPanel10.Controls.Add(tableLayoutPanel11, 1, 0);
            tableLayoutPanel10.Controls.Add(starView1, 0, 0);
            tableLayoutPanel10.Dock = DockStyle.Fill;
            tableLayoutPanel10.Location = new Point(0, 30);
            tableLayoutPanel10.Margin = new Padding(0);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 1;
            tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel10.Size = new Size(642, 334);
            tableLayoutPanel10.TabIndex = 1;
            // 
            // tableLayoutPanel11
            // 
            tableLayoutPanel11.ColumnCount = 1;
            tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel11.Controls.Add(lalTimeTitle, 0, 0);
            tableLayoutPanel11.Controls.Add(starListView1, 0, 1);
            tableLayoutPanel11.Dock = DockStyle.Fill;
            tableLayoutPanel11.Location = new Point(342, 0);
            tableLayoutPanel11.Margin = new Padding(0);
            tableLayoutPanel11.Name = "tableLayoutPanel11";
            tableLayoutPanel11.RowCount = 2;
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel11.Size = new Size(300, 334);
            tableLayoutPanel11.TabIndex = 0;
            // 
            // lalTimeTitle
            // 
            lalTimeTitle.Dock = DockStyle.Fill;
            lalTimeTitle.Font = new Font("Microsoft Sans Serif", 12F);
            lalTimeTitle.Location = new Point(3, 0);
            lalTimeTitle.Name = "lalTimeTitle";
            lalTimeTitle.Size = new Size(294, 30);
            lalTimeTitle.TabIndex = 1;
            lalTimeTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 1;
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel8.Controls.Add(uiLabel2, 0, 0);
            tableLayoutPanel8.Controls.Add(starStatusView1, 0, 1);
            tableLayoutPanel8.Dock = DockStyle.Fill;
            tableLayoutPanel8.Location = new Point(642, 0);
            tableLayoutPanel8.Margin = new Padding(0);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 2;
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel8.Size = new Size(400, 714);
            tableLayoutPanel8.TabIndex = 1;
            // 
            // uiLabel2
            // 
            uiLabel2.Dock = DockStyle.Fill;
            uiLabel2.Font = new Font("SimSun", 10F, FontStyle.Bold);
            uiLabel2.Location = new Point(3, 0);
            uiLabel2.Name = "uiLabel2";
            uiLabel2.Size = new Size(394, 30);
            uiLabel2.TabIndex = 0;
            uiLabel2.Text = "卫星列表";
            uiLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // starListView1
            // 
            starListView1.Dock = DockStyle.Fill;
            starListView1.Font = new Font("Microsoft Sans Serif", 9F);
            starListView1.Location = new Point(2, 32);
            starListView1.Margin = new Padding(2);
            starListView1.Name = "starListView1";
            starListView1.Size = new Size(296, 300);
            starListView1.TabIndex = 2;
            // 
            // starView1
            // 
            starView1.BackColor = Color.FromArgb(243, 249, 255);
            starView1.Dock = DockStyle.Fill;
            starView1.Font = new Font("SimSun", 7.5F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            starView1.ForeColor = SystemColors.ControlDarkDark;
            starView1.Location = new Point(2, 2);
            starView1.Margin = new Padding(2);
            starView1.Name = "starView1";
            starView1.Size = new Size(338, 330);
            starView1.TabIndex = 1;
            starView1.Click += starView1_Click;
            // 
            // starStatusView1
            // 
            starStatusView1.Dock = DockStyle.Fill;
            starStatusView1.Font = new Font("Microsoft Sans Serif", 9F);
            starStatusView1.Location = new Point(3, 33);
            starStatusView1.Name = "starStatusView1";
            starStatusView1.Size = new Size(394, 678);
            starStatusView1.TabIndex = 1;
            // 
            // PageRNSS
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1044, 747);
            Controls.Add(tblBase);
            Name = "PageRNSS";
            RectColor = Color.FromArgb(34, 38, 78);
            Style = UIStyle.Custom;
            Text = "RNSS信息";
            tblBase.ResumeLayout(false);
            tlpBottom.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel9.ResumeLayout(false);
            tableLayoutPanel7.ResumeLayout(false);
            tableLayoutPanel10.ResumeLayout(false);
            tableLayoutPanel11.ResumeLayout(false);
            tableLayoutPanel8.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
