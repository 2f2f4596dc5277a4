using Communication.Receive;
using System.Collections.Generic;

namespace Communication.Potocols
{
    /// <summary>
    /// Splits a byte stream into frames and builds outgoing frames.
    /// </summary>
    public interface IProtocol
    {
        /// <summary>
        /// 解析获取信息
        /// </summary>
        /// <param name="queue">缓存队列</param>
        /// <returns></returns>
        IList<RevData> Unpack(Queue<byte> queue);

        /// <summary>
        /// 组合字节数据
        /// </summary>
        /// <param name="cmd">命令</param>
        /// <param name="data">数据</param> 
        /// <returns></returns>
        byte[] GetFullData(byte cmd, byte[] data = null);
    }
}
