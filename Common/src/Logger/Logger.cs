using System;
using System.IO;

namespace Common.Logger
{
    /// <summary>
    /// 日志接口
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// 记录异常
        /// </summary>
        /// <param name="ex">异常</param>
        /// <param name="message">说明</param>
        void Error(Exception ex, string message);
    }

    /// <summary>
    /// Writes to one log file beside the executable; T names the class that logged.
    /// </summary>
    public class Logger<T> : ILogger
    {
        private static readonly object _lock = new object();

        private static string LogFilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt");

        public void Error(Exception ex, string message)
        {
            string line = string.Format("{0:yyyy/MM/dd HH:mm:ss} [{1}] {2} {3}{4}",
                DateTime.Now, typeof(T).Name, message, ex, Environment.NewLine);
            lock (_lock)
            {
                File.AppendAllText(LogFilePath, line);
            }
        }
    }
}
