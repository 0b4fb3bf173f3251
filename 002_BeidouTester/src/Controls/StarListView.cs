using BeidouSDK.Protocol.Protocol0183.Parse.Bean;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BeidouTester.Controls
{
    /// <summary>
    /// 卫星信号柱状图：每颗卫星一根柱，上方是信噪比，下方是 PRN
    /// </summary>
    public class StarListView : Control
    {
        /// <summary>
        /// 柱高满格时的信噪比（dB）
        /// </summary>
        private const double MaxSnr = 60;

        private List<Satellite> satellites = new List<Satellite>();

        /// <summary>
        /// 卫星总数
        /// </summary>
        public int TotalStar { get; private set; }

        /// <summary>
        /// 可见卫星数：有信号（SNR 大于 0）的卫星
        /// </summary>
        public int ViewStar { get; private set; }

        public StarListView()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// 用这批卫星替换显示的列表
        /// </summary>
        public void AddViewStar(List<Satellite> list)
        {
            satellites = new List<Satellite>(list);
            TotalStar = satellites.Count;
            ViewStar = satellites.Count(s => s.SNR > 0);
            Invalidate();
        }

        public void Clear()
        {
            satellites.Clear();
            TotalStar = 0;
            ViewStar = 0;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (satellites.Count == 0)
            {
                return;
            }

            Graphics g = e.Graphics;
            float width = (float)ClientSize.Width / satellites.Count;
            // 卫星多时缩小字体，让两位数放得下一根柱的宽度
            float fontSize = Math.Min(Font.SizeInPoints * g.DpiY / 72, width / 1.3f);
            if (fontSize <= 1)
            {
                return;
            }

            using (Font font = new Font(Font.FontFamily, fontSize, GraphicsUnit.Pixel))
            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                float textHeight = font.GetHeight(g);
                float barBottom = ClientSize.Height - textHeight;
                float barMax = barBottom - textHeight;
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center };

                for (int i = 0; i < satellites.Count; i++)
                {
                    Satellite s = satellites[i];
                    float x = i * width;
                    float h = (float)(Math.Min(s.SNR, MaxSnr) / MaxSnr) * barMax;

                    // 北斗红色、GPS 蓝色；北斗 PRN 减去 160 显示，与右侧卫星列表一致
                    bool isBeidou = s.PRN >= 161 && s.PRN <= 197;
                    using (Brush brush = new SolidBrush(isBeidou ? Color.FromArgb(220, 40, 40) : Color.FromArgb(40, 90, 220)))
                    {
                        g.FillRectangle(brush, x + 1, barBottom - h, Math.Max(width - 2, 1), h);
                    }

                    float mid = x + width / 2;
                    g.DrawString(((int)Math.Round(s.SNR)).ToString(), font, textBrush, mid, barBottom - h - textHeight, center);
                    g.DrawString((isBeidou ? s.PRN - 160 : s.PRN).ToString(), font, textBrush, mid, barBottom, center);
                }
            }
        }
    }
}
