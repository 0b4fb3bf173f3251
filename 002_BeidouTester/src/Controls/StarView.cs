using BeidouSDK.Protocol.Protocol0183.Parse.Bean;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BeidouTester.Controls
{
    /// <summary>
    /// 天空图：圆心为天顶，外圈为地平线（仰角 0°），上方为北，方位角顺时针。
    /// 卫星按 PRN 记录，同一 PRN 再次加入时更新位置。
    /// </summary>
    public class StarView : Control
    {
        private readonly Dictionary<int, Satellite> satellites = new Dictionary<int, Satellite>();

        public StarView()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// 加入或更新一颗卫星
        /// </summary>
        public void AddSatellite(Satellite s)
        {
            satellites[s.PRN] = s;
            Invalidate();
        }

        /// <summary>
        /// 清空卫星
        /// </summary>
        public void Clear()
        {
            satellites.Clear();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // 四周留出 N/E/S/W 的位置
            int margin = Font.Height + 2;
            float radius = Math.Min(ClientSize.Width, ClientSize.Height) / 2f - margin;
            if (radius <= 0)
            {
                return;
            }
            PointF c = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);

            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            using (Pen pen = new Pen(ForeColor))
            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                // 仰角 0°、30°、60° 的圆
                for (int i = 3; i > 0; i--)
                {
                    float r = radius * i / 3;
                    g.DrawEllipse(pen, c.X - r, c.Y - r, 2 * r, 2 * r);
                }
                g.DrawLine(pen, c.X - radius, c.Y, c.X + radius, c.Y);
                g.DrawLine(pen, c.X, c.Y - radius, c.X, c.Y + radius);

                float d = radius + margin / 2f;
                g.DrawString("N", Font, textBrush, c.X, c.Y - d, center);
                g.DrawString("S", Font, textBrush, c.X, c.Y + d, center);
                g.DrawString("E", Font, textBrush, c.X + d, c.Y, center);
                g.DrawString("W", Font, textBrush, c.X - d, c.Y, center);
            }

            // 卫星：圆点加 PRN，北斗红色、GPS 蓝色，无信号（SNR 为 0）灰色
            float size = Font.Height + 6;
            foreach (Satellite s in satellites.Values)
            {
                float r = radius * (float)(90 - s.Elevation) / 90;
                double a = s.Azimuth * Math.PI / 180;
                float x = c.X + r * (float)Math.Sin(a);
                float y = c.Y - r * (float)Math.Cos(a);

                bool isBeidou = s.PRN >= 161 && s.PRN <= 197;
                Color color = s.SNR <= 0 ? Color.Gray : (isBeidou ? Color.FromArgb(220, 40, 40) : Color.FromArgb(40, 90, 220));
                // 北斗 PRN 减去 160 显示，与卫星列表一致
                string prn = (isBeidou ? s.PRN - 160 : s.PRN).ToString();

                using (Brush brush = new SolidBrush(color))
                {
                    g.FillEllipse(brush, x - size / 2, y - size / 2, size, size);
                }
                g.DrawString(prn, Font, Brushes.White, x, y, center);
            }
        }
    }
}
