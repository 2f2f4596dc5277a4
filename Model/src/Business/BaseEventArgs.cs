using System;

namespace Model.Business
{
    /// <summary>
    /// 传输自定义对象参数
    /// </summary>
    public class BaseEventArgs : EventArgs
    {
        /// <summary>
        /// 传输对象
        /// </summary>
        public object  Data { get; set; }
        /// <summary>
        /// 数据响应对象
        /// </summary>
        public object OutData { get; set; }
    }
}
