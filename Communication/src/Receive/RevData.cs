namespace Communication.Receive
{
    /// <summary>
    /// 接收到的数据的数据结构
    /// </summary>
    public class RevData
    {
        /// <summary>
        /// 命令类型
        /// </summary>
        public byte bCommand { get; set; }
        /// <summary>
        /// 数据集合
        /// </summary>
        public byte[] lDatas { get; set; }
    }
}
