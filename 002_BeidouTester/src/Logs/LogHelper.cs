using System;
using System.IO;
using System.Text;

namespace BeidouTester.Logs
{
    /// <summary>
    /// 日志：写到程序目录下 Logs 文件夹，文件名为 类型_日期.log，例如 Send_20240501.log
    /// </summary>
    public class LogHelper
    {
        public static LogHelper Instance { get; } = new LogHelper();

        /// <summary>
        /// Append is called from thread-pool threads, so writes and reads share this lock.
        /// </summary>
        private readonly object locker = new object();

        private readonly string logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");

        private LogHelper()
        {
        }

        /// <summary>
        /// 追加一条日志。调用方已格式化好；没有以 CRLF 结尾的补上 CRLF，一条一行
        /// </summary>
        public void Append(LogType type, string msg)
        {
            if (!msg.EndsWith("\r\n"))
            {
                msg += "\r\n";
            }

            lock (locker)
            {
                Directory.CreateDirectory(logDir);
                File.AppendAllText(GetFilePath(type), msg, Encoding.UTF8);
            }
        }

        /// <summary>
        /// 读取该类型当天的日志，没有时为空字符串
        /// </summary>
        public string Read(LogType type)
        {
            lock (locker)
            {
                string path = GetFilePath(type);
                return File.Exists(path) ? File.ReadAllText(path, Encoding.UTF8) : "";
            }
        }

        private string GetFilePath(LogType type)
        {
            return Path.Combine(logDir, string.Format("{0}_{1:yyyyMMdd}.log", type, DateTime.Now));
        }
    }
}
