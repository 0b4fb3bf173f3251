/*
 * Shows satellites in a scrollable table, one row per PRN, under the header row built in the
 * designer part. Each row holds a system icon, the PRN, a signal bar with its number, the azimuth
 * and the elevation. AddSatellites passes each parsed Satellite to AddSatellite, which updates the
 * row already tagged with that PRN or fills the next free row, adding rows past the 36 that Clear
 * prebuilds. Row widgets are kept in parallel lists indexed by row number, which AddLine extends
 * and SetSatellite writes into.
 */
using BeidouSDK.Protocol.Protocol0183.Parse.Bean;
using BeidouTester.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BeidouTester.Controls
{
    public partial class StarStatusView : UserControl
    {

        /// <summary>
        /// Number of distinct PRNs seen per system since construction; see AddSatellite for the
        /// ranges.
        /// </summary>
        public int BeidouTotalCount;
        public int GPSTotalCount;

        #region 字段

        public int Lines = 20;

        /// <summary>
        /// Parallel per-row lists: AddLine appends one entry to each, so every list's Count equals
        /// tlpTable.RowCount and index i always refers to the same table row. The 20 is only an
        /// initial capacity.
        /// </summary>
        private List<PictureBox> picList = new List<PictureBox>(20);
        private List<Sunny.UI.UILabel> prnLabelList = new List<Sunny.UI.UILabel>(20);
        private List<Sunny.UI.UILabel> signalLabelList = new List<Sunny.UI.UILabel>(20);
        private List<ProgressBar> signalBarList = new List<ProgressBar>(20);
        private List<Sunny.UI.UIPanel> azimuthLabelList = new List<Sunny.UI.UIPanel>(20);
        private List<Sunny.UI.UIPanel> elevationLabelList = new List<Sunny.UI.UIPanel>(20);

        /// <summary>
        /// Index of the next unused row. Rows are filled in the order PRNs first appear, and only
        /// Clear resets this index.
        /// </summary>
        private int CurIndex = 0;

        #endregion

        #region 初始化

        public StarStatusView()
        {
            // Must run before Clear, because Clear and AddLine work on tlpTable, which
            // InitializeComponent creates.
            InitializeComponent();
            Clear();
        }

        /// <summary>
        /// Builds a border set from the four flags. For example, (true, false, false, true) gives
        /// Left|Bottom, so neighbouring cells do not draw a doubled border. The caller adds the
        /// panel to a grid cell after it has been parented to tlpTable.
        /// </summary>
        private Sunny.UI.UIPanel CreatePanel(bool left, bool top, bool right, bool bottom, string text)
        {
            ToolStripStatusLabelBorderSides sides = ToolStripStatusLabelBorderSides.None;

            if (left)
            {
                sides |= ToolStripStatusLabelBorderSides.Left;
            }
            if (top)
            {
                sides |= ToolStripStatusLabelBorderSides.Top;
            }
            if (right)
            {
                sides |= ToolStripStatusLabelBorderSides.Right;
            }
            if (bottom)
            {
                sides |= ToolStripStatusLabelBorderSides.Bottom;
            }

            Sunny.UI.UIPanel p = new Sunny.UI.UIPanel()
            {
                Dock = DockStyle.Fill,
                Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Point, 134),
                RadiusSides = Sunny.UI.UICornerRadiusSides.None,
                RectSides = sides,
                Text = text,
                Margin = new Padding(0),
                Padding = new Padding(1),
                Parent = tlpTable,
                TextAlignment= ContentAlignment.MiddleCenter,
            };
            return p;
        }

        private void AddLine()
        {
            // The new row's index is the row count before the increment, e.g. 36 when the table
            // already has rows 0–35.
            int rowIndex = tlpTable.RowCount;

            tlpTable.RowCount++;

            // The table is docked to the top inside an autoscrolling parent, so its height must
            // grow with each 30-pixel row. For example, 36 rows give 1080 pixels, which makes the
            // view scroll.
            tlpTable.Height = 30 * tlpTable.RowCount;
            tlpTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));

            //创建table的第i行的widget
            Sunny.UI.UIPanel panel = CreatePanel(true, false, false, true, "");
            // Column 0 holds a nested two-column layout: the system icon takes the remaining width
            // and the PRN label gets a fixed 30 pixels.
            tlpTable.Controls.Add(panel, 0, rowIndex);

            TableLayoutPanel tlp1 = new TableLayoutPanel();
            tlp1.Dock = DockStyle.Fill;
            tlp1.Margin = new Padding(0);

            tlp1.RowCount = 1;
            tlp1.RowStyles.Clear();
            tlp1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));

            tlp1.ColumnCount = 2;
            tlp1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tlp1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30f));
            tlp1.Parent = panel;

            panel.Controls.Add(tlp1);

            PictureBox pic = new PictureBox();
            pic.Dock = DockStyle.Fill;
            pic.Margin = new Padding(2);
            pic.Name = string.Format("pictureBox{0}", rowIndex);
            pic.SizeMode = PictureBoxSizeMode.Zoom;
            pic.Parent = tlp1;
            tlp1.Controls.Add(pic, 0, 0);

            picList.Add(pic);

            var prnLabel = new Sunny.UI.UILabel();
            prnLabel.Dock = DockStyle.Fill;
            prnLabel.TextAlign = ContentAlignment.MiddleCenter;
            prnLabel.Text = "";
            prnLabel.Name = string.Format("viewLabel{0}", rowIndex);
            prnLabel.Margin= new Padding(0);
            prnLabel.Parent = tlp1;
            tlp1.Controls.Add(prnLabel, 1, 0);

            prnLabelList.Add(prnLabel);


            panel = CreatePanel(true, false, false, true, "");
            // Column 1 holds the signal bar next to a 40-pixel label for its numeric value.
            tlpTable.Controls.Add(panel, 1, rowIndex);

            TableLayoutPanel tlp2 = new TableLayoutPanel();
            tlp2.Dock = DockStyle.Fill;
            tlp2.Margin = new Padding(0);

            tlp2.RowCount = 1;
            tlp2.RowStyles.Clear();
            tlp2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));

            tlp2.ColumnCount = 2;
            tlp2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlp2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40));
            tlp2.Parent = panel;

            panel.Controls.Add(tlp2);

            ProgressBar pb = new ProgressBar();
            pb.Dock = DockStyle.Fill;
            pb.Maximum = 100;
            pb.Value = 0;
            // The bar stays hidden until SetSatellite first assigns a satellite to this row, so
            // empty rows show no bar.
            pb.Visible = false;
            pb.Parent = tlp2;
            tlp2.Controls.Add(pb, 0, 0);

            signalBarList.Add(pb);

            var signalLabel = new Sunny.UI.UILabel();
            signalLabel.Dock = DockStyle.Fill;
            signalLabel.TextAlign = ContentAlignment.MiddleCenter;
            signalLabel.Text = "";
            signalLabel.Name = string.Format("viewLabel{0}", rowIndex);
            signalLabel.Margin = new Padding(0);
            signalLabel.Parent = tlp2;
            tlp2.Controls.Add(signalLabel, 1, 0);

            signalLabelList.Add(signalLabel);


            panel = CreatePanel(true, false, false, true, "");
            tlpTable.Controls.Add(panel, 2, rowIndex);
            azimuthLabelList.Add(panel);

            // The last column also gets a Right border, which closes the row's outline.
            panel = CreatePanel(true, false, true, true, "");
            tlpTable.Controls.Add(panel, 3, rowIndex);
            elevationLabelList.Add(panel);


        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void Clear()
        {
            picList.Clear();
            prnLabelList.Clear();
            signalLabelList.Clear();
            signalBarList.Clear();
            azimuthLabelList.Clear();
            elevationLabelList.Clear();

            // The old row controls, with the font each cell was given, are disposed and their
            // styles dropped before rebuilding, and CurIndex goes back to 0, so rows fill from the
            // top again.
            Control[] cells = new Control[tlpTable.Controls.Count];
            tlpTable.Controls.CopyTo(cells, 0);
            tlpTable.Controls.Clear();
            foreach (Control cell in cells)
            {
                Font font = cell.Font;
                cell.Dispose();
                font.Dispose();
            }
            tlpTable.RowStyles.Clear();
            tlpTable.RowCount = 0;
            tlpTable.Height = 0;

            CurIndex = 0;

            // 36 empty rows are prebuilt; AddSatellite appends more beyond that.
            for (int i = 0; i < 36; i++)
            {
                AddLine();
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// DoEvents after each satellite lets pending window messages, including repaints, run
        /// while a long list is being processed.
        /// </summary>
        public void AddSatellites(List<Satellite> list)
        {
            foreach (Satellite s in list)
            {
                AddSatellite(s);
                Application.DoEvents();
            }
        }
        #endregion

        #region 私有方法

        private void AddSatellite(Satellite s)
        {
            string prn = s.PRN.ToString();

            //获取原中是否有该prn的记录
            bool find = false;
            // Searches every row for a label whose TagString holds this PRN. Only one row can ever
            // carry a given PRN, because a new row is taken only when no match is found.
            for (int i = 0; i < tlpTable.RowCount; i++)
            {
                if (prn == prnLabelList[i].TagString)
                {
                    find = true;
                    SetSatellite(i, s);
                }
            }

            if (!find)
            {
                // PRNs 161 to 197 count as Beidou; every other value counts as GPS.
                if (s.PRN >= 161 && s.PRN <= 197)
                {
                    BeidouTotalCount++;
                }
                else
                {
                    GPSTotalCount++;
                }
                // This triggers once all 36 prebuilt rows are in use; from then on each new PRN
                // appends exactly one row.
                if (CurIndex >= tlpTable.RowCount)
                {
                    //线太小，加一行
                    AddLine();
                }
                SetSatellite(CurIndex++, s);
            }
        }

        private void SetSatellite(int i, Satellite s)
        {
            // An out-of-range index is ignored silently.
            if (i < 0 || i >= tlpTable.RowCount)
            {
                return;
            }

            int prn = s.PRN;

            // Identity fields (icon, PRN text, bar visibility) are rewritten only when the row
            // changes satellite. TagString keeps the raw PRN, which AddSatellite uses for
            // matching.
            if (prn.ToString() != prnLabelList[i].TagString)
            {
                prnLabelList[i].TagString = prn.ToString();

                // A Beidou PRN is shown offset by 160, so 163 appears as "3" with the bd icon. A
                // GPS PRN is shown unchanged.
                if (prn >= 161 && prn <= 197)
                {
                    //北斗
                    prn -= 160;
                    picList[i].Image = Resources.bd;
                }
                else
                {
                    //GPS
                    picList[i].Image = Resources.gps;
                }

                prnLabelList[i].Text = prn.ToString();

                if (!signalBarList[i].Visible)
                {
                    signalBarList[i].Visible = true;
                }
            }

            // Math.Round uses banker's rounding by default, so 24.5 becomes 24 and 25.5 becomes
            // 26. The bar's Maximum is 100, and ProgressBar throws if Value falls outside 0 to
            // Maximum, so the rounded SNR must stay within 0..100.
            int value = (int)Math.Round(s.SNR);
            // Each display property below is assigned only when its value differs, so an unchanged
            // cell is not rewritten on every update.
            if (signalBarList[i].Value != value)
            {
                signalBarList[i].Value = value;
            }

            if (signalLabelList[i].Text != value.ToString())
            {
                signalLabelList[i].Text = value.ToString();
            }

            if (azimuthLabelList[i].Text != s.Azimuth.ToString())
            {
                azimuthLabelList[i].Text = s.Azimuth.ToString();
            }

            if (elevationLabelList[i].Text != s.Elevation.ToString())
            {
                elevationLabelList[i].Text = s.Elevation.ToString();
            }
        }
        #endregion
    }
}
