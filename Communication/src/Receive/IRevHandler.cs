using System;
using System.Collections.Generic;

namespace Communication.Receive
{
    /// <summary>
    /// Dispatches received frames to callbacks keyed by command byte.
    /// </summary>
    public interface IRevHandler
    {
        /// <summary>
        /// 处理接受数据
        /// </summary>
        /// <param name="datas">解析后的数据对象集合</param>
        void Handle(IList<RevData> datas);
        /// <summary>
        /// 处理接受数据的方法
        /// </summary>
        /// <param name="cmdType"></param>
        /// <param name="handler"></param>
        void ChangeHandler(byte cmdType, Action<object> handler);
    }
}
