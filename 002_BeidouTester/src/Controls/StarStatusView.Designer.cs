using System.Windows.Forms;

namespace BeidouTester.Controls
{
    partial class StarStatusView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tlpBase;

        private TableLayoutPanel tlpTable;
        private TableLayoutPanel tlpTitle;
        private Sunny.UI.UIPanel uiPanel4;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UIPanel uiPanel1;
        private PictureBox pictureBox1;
        private Sunny.UI.UIPanel uiPanel2;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            tlpBase = new TableLayoutPanel();
            tlpTable = new TableLayoutPanel();
            tlpTitle = new TableLayoutPanel();
            uiPanel4 = new Sunny.UI.UIPanel();
            uiPanel3 = new Sunny.UI.UIPanel();
            uiPanel1 = new Sunny.UI.UIPanel();
            pictureBox1 = new PictureBox();
            uiPanel2 = new Sunny.UI.UIPanel();
            tlpBase.SuspendLayout();
            tlpTitle.SuspendLayout();
            uiPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // tlpBase
            // 
            tlpBase.ColumnCount = 1;
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpBase.Controls.Add(tlpTable, 0, 1);
            tlpBase.Controls.Add(tlpTitle, 0, 0);
            tlpBase.Dock = DockStyle.Fill;
            tlpBase.Location = new System.Drawing.Point(0, 0);
            tlpBase.Name = "tlpBase";
            tlpBase.RowCount = 2;
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpBase.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBase.Size = new System.Drawing.Size(383, 421);
            tlpBase.TabIndex = 1;
            // 
            // tlpTable
            // 
            tlpTable.AutoScroll = true;
            tlpTable.ColumnCount = 4;
            tlpTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tlpTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 101F));
            tlpTable.Dock = DockStyle.Top;
            tlpTable.Location = new System.Drawing.Point(0, 30);
            tlpTable.Margin = new Padding(0);
            tlpTable.Name = "tlpTable";
            tlpTable.RowCount = 1;
            tlpTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpTable.Size = new System.Drawing.Size(383, 391);
            tlpTable.TabIndex = 1;
            // 
            // tlpTitle
            // 
            tlpTitle.ColumnCount = 4;
            tlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpTitle.Controls.Add(uiPanel4, 3, 0);
            tlpTitle.Controls.Add(uiPanel3, 2, 0);
            tlpTitle.Controls.Add(uiPanel1, 0, 0);
            tlpTitle.Controls.Add(uiPanel2, 1, 0);
            tlpTitle.Dock = DockStyle.Fill;
            tlpTitle.Location = new System.Drawing.Point(0, 0);
            tlpTitle.Margin = new Padding(0, 0, 18, 0);
            tlpTitle.Name = "tlpTitle";
            tlpTitle.RowCount = 1;
            tlpTitle.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpTitle.Size = new System.Drawing.Size(365, 30);
            tlpTitle.TabIndex = 2;
            // 
            // uiPanel4
            // 
            uiPanel4.Dock = DockStyle.Fill;
            uiPanel4.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiPanel4.Location = new System.Drawing.Point(265, 0);
            uiPanel4.Margin = new Padding(0);
            uiPanel4.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel4.Name = "uiPanel4";
            uiPanel4.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            uiPanel4.Size = new System.Drawing.Size(100, 30);
            uiPanel4.TabIndex = 8;
            uiPanel4.Text = "仰角";
            uiPanel4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiPanel3
            // 
            uiPanel3.Dock = DockStyle.Fill;
            uiPanel3.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiPanel3.Location = new System.Drawing.Point(165, 0);
            uiPanel3.Margin = new Padding(0);
            uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel3.Name = "uiPanel3";
            uiPanel3.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            uiPanel3.RectSides = ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top;
            uiPanel3.Size = new System.Drawing.Size(100, 30);
            uiPanel3.TabIndex = 7;
            uiPanel3.Text = "方向";
            uiPanel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiPanel1
            // 
            uiPanel1.Controls.Add(pictureBox1);
            uiPanel1.Dock = DockStyle.Fill;
            uiPanel1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiPanel1.Location = new System.Drawing.Point(0, 0);
            uiPanel1.Margin = new Padding(0);
            uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel1.Name = "uiPanel1";
            uiPanel1.Padding = new Padding(3);
            uiPanel1.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            uiPanel1.RectSides = ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top;
            uiPanel1.Size = new System.Drawing.Size(60, 30);
            uiPanel1.TabIndex = 5;
            uiPanel1.Text = null;
            uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = System.Drawing.Color.Transparent;
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Image = Properties.Resources.star;
            pictureBox1.Location = new System.Drawing.Point(3, 3);
            pictureBox1.Margin = new Padding(0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(54, 24);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 6;
            pictureBox1.TabStop = false;
            // 
            // uiPanel2
            // 
            uiPanel2.Dock = DockStyle.Fill;
            uiPanel2.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiPanel2.Location = new System.Drawing.Point(60, 0);
            uiPanel2.Margin = new Padding(0);
            uiPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel2.Name = "uiPanel2";
            uiPanel2.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            uiPanel2.RectSides = ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top;
            uiPanel2.Size = new System.Drawing.Size(105, 30);
            uiPanel2.TabIndex = 6;
            uiPanel2.Text = "信号强度";
            uiPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StarStatusView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(tlpBase);
            Name = "StarStatusView";
            Size = new System.Drawing.Size(383, 421);
            tlpBase.ResumeLayout(false);
            tlpTitle.ResumeLayout(false);
            uiPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
