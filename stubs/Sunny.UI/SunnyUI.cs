// Stands in for the Sunny.UI control library: each control derives from the matching WinForms
// control and has only the members the tester calls. Colours are applied to the closest WinForms
// property or just kept.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// Only Custom is defined here, while the Sunny.UI enum also names its built-in colour themes.
    /// Every Style property in this stub is only stored and changes nothing drawn.
    /// </summary>
    public enum UIStyle
    {
        Custom
    }

    /// <summary>
    /// 圆角的边；这里只画直角，值只保存
    /// </summary>
    [Flags]
    public enum UICornerRadiusSides
    {
        /// <summary>
        /// Only None is defined here, while Sunny.UI also names each corner and All. RadiusSides is
        /// never read in this stub.
        /// </summary>
        None = 0
    }

    /// <summary>
    /// 页面：ShowSuccessTip / ShowWarningTip 在页面上显示一条提示，定时后自动移除，不阻塞
    /// </summary>
    public class UIPage : UserControl
    {
        public Color RectColor { get; set; }

        public UIStyle Style { get; set; }

        public void ShowSuccessTip(string text)
        {
            ShowTip(text, Color.FromArgb(110, 190, 40), 1000, true);
        }

        /// <param name="delay">显示时长，毫秒</param>
        /// <param name="center">true 显示在页面中间，false 显示在页面顶部</param>
        public void ShowWarningTip(string text, int delay, bool center)
        {
            ShowTip(text, Color.FromArgb(220, 155, 40), delay, center);
        }

        private void ShowTip(string text, Color backColor, int delay, bool center)
        {
            Label tip = new Label
            {
                AutoSize = true,
                Text = text,
                BackColor = backColor,
                ForeColor = Color.White,
                Padding = new Padding(10),
                Font = Font,
            };
            Controls.Add(tip);
            tip.Location = new Point((Width - tip.Width) / 2, center ? (Height - tip.Height) / 2 : 10);
            tip.BringToFront();

            Timer timer = new Timer { Interval = delay > 0 ? delay : 1000 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                timer.Dispose();
                Controls.Remove(tip);
                tip.Dispose();
            };
            timer.Start();
        }
    }

    public class UILabel : Label
    {
        public UIStyle Style { get; set; }

        /// <summary>
        /// 调用方自己的标记字符串
        /// </summary>
        public string TagString { get; set; }
    }

    public class UITextBox : TextBox
    {
        public enum UIEditType
        {
            String,
            Integer
        }

        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;

        /// <summary>
        /// 输入类型：Integer 时只接受数字和负号
        /// </summary>
        public UIEditType Type { get; set; }

        /// <summary>
        /// Text 中的整数，不是整数时为 0
        /// </summary>
        public int IntValue
        {
            get
            {
                int.TryParse(Text, out int value);
                return value;
            }
        }

        /// <summary>
        /// 水印提示文字，只保存
        /// </summary>
        public string Watermark { get; set; }

        public bool ShowText { get; set; }

        /// <summary>
        /// 文字对齐，取其水平部分
        /// </summary>
        public ContentAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                switch (value)
                {
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        TextAlign = HorizontalAlignment.Center;
                        break;
                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        TextAlign = HorizontalAlignment.Right;
                        break;
                    default:
                        TextAlign = HorizontalAlignment.Left;
                        break;
                }
            }
        }

        public Color ButtonFillColor { get; set; }

        public Color ButtonRectColor { get; set; }

        public Color RectColor { get; set; }

        public Color ScrollBarColor { get; set; }

        public UIStyle Style { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Type == UIEditType.Integer && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }

    public class UIButton : Button
    {
        /// <summary>
        /// 填充色：作为背景色，文字取黑或白以便看清
        /// </summary>
        public Color FillColor
        {
            get { return BackColor; }
            set
            {
                BackColor = value;
                ForeColor = value.GetBrightness() < 0.5f ? Color.White : Color.Black;
            }
        }

        public Color FillColor2 { get; set; }

        /// <summary>
        /// 边框色
        /// </summary>
        public Color RectColor { get; set; }

        public UIStyle Style { get; set; }

        public Font TipsFont { get; set; }

        /// <summary>
        /// 自绘：FillColor 填充，RectColor 画边框，Text 在整个客户区居中
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            using (Pen pen = new Pen(RectColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.SingleLine | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class UIComboBox : ComboBox
    {
        /// <summary>
        /// 清空选项和文字
        /// </summary>
        public void Clear()
        {
            Items.Clear();
            Text = "";
        }
    }

    public class UICheckBox : CheckBox
    {
    }

    /// <summary>
    /// 面板：按 TextAlignment 画出 Text，在 RectSides 指定的边画边框
    /// </summary>
    public class UIPanel : Panel
    {
        private ToolStripStatusLabelBorderSides rectSides = ToolStripStatusLabelBorderSides.All;
        private ContentAlignment textAlignment = ContentAlignment.MiddleCenter;

        public UIPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public UICornerRadiusSides RadiusSides { get; set; }

        public ToolStripStatusLabelBorderSides RectSides
        {
            get { return rectSides; }
            set { rectSides = value; Invalidate(); }
        }

        public ContentAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle rect = new Rectangle(Padding.Left, Padding.Top,
                Width - Padding.Horizontal, Height - Padding.Vertical);
            TextRenderer.DrawText(e.Graphics, Text, Font, rect, ForeColor, GetTextFlags(textAlignment));

            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                int r = Width - 1;
                int b = Height - 1;
                if ((rectSides & ToolStripStatusLabelBorderSides.Left) != 0) e.Graphics.DrawLine(pen, 0, 0, 0, b);
                if ((rectSides & ToolStripStatusLabelBorderSides.Top) != 0) e.Graphics.DrawLine(pen, 0, 0, r, 0);
                if ((rectSides & ToolStripStatusLabelBorderSides.Right) != 0) e.Graphics.DrawLine(pen, r, 0, r, b);
                if ((rectSides & ToolStripStatusLabelBorderSides.Bottom) != 0) e.Graphics.DrawLine(pen, 0, b, r, b);
            }
        }

        private static TextFormatFlags GetTextFlags(ContentAlignment alignment)
        {
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;

            if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                flags |= TextFormatFlags.HorizontalCenter;
            else if ((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                flags |= TextFormatFlags.Right;

            if ((alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                flags |= TextFormatFlags.VerticalCenter;
            else if ((alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                flags |= TextFormatFlags.Bottom;

            return flags;
        }
    }
}
