using BeidouProtocol.Protocol;
using System.Configuration;

namespace BeidouTester.Global
{
    /// <summary>
    /// 全局状态
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// 当前使用的终端连接，未连接时为 null
        /// </summary>
        public static BaseHandler Handler { get; set; }

        /// <summary>
        /// 中性版本（不显示公司和邮箱），取自 App.config 的 appSettings "IsNeutral"，没有时为 false
        /// </summary>
        public static bool IsNeutral { get; } = ReadIsNeutral();

        private static bool ReadIsNeutral()
        {
            bool.TryParse(ConfigurationManager.AppSettings["IsNeutral"], out bool value);
            return value;
        }
    }
}
