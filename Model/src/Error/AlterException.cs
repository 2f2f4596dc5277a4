using System;

namespace Model.Error
{
    /// <summary>
    /// 业务逻辑错误模型
    /// </summary>
    public class AlterException : Exception
    {
        /// <summary>
        /// 业务逻辑错误模型构造函数
        /// </summary>
        /// <param name="message">日志信息</param>
        public AlterException(string message) : base(message)
        {
        }
    }
}
