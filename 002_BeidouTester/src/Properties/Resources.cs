using System.Drawing;
using System.IO;
using System.Reflection;

namespace BeidouTester.Properties
{
    /// <summary>
    /// 嵌入的图片（Resources/*.png），首次使用时从程序集读取
    /// </summary>
    internal static class Resources
    {
        private static Image _bd;
        private static Image _gps;
        private static Image _star;

        /// <summary>
        /// 北斗卫星图标
        /// </summary>
        public static Image bd => _bd ?? (_bd = Load("bd.png"));

        /// <summary>
        /// GPS 卫星图标
        /// </summary>
        public static Image gps => _gps ?? (_gps = Load("gps.png"));

        /// <summary>
        /// 卫星列表表头图标
        /// </summary>
        public static Image star => _star ?? (_star = Load("star.png"));

        private static Image Load(string name)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("BeidouTester.Resources." + name))
            using (Image image = Image.FromStream(stream))
            {
                // A copy, because an image read from a stream needs the stream for as long as it lives.
                return new Bitmap(image);
            }
        }
    }
}
