namespace Communication.Potocols
{
    /// <summary>
    /// Command bytes occupy 0xFA to 0xFF; each set command is one below its matching get command.
    /// </summary>
    public static class ProtocolCmds
    {
        ////////////////////////  常用 ////////////////////////////

        /// <summary>
        /// 查询设备信息
        /// </summary>
        public const byte Byte_GetDevInfo = 0xFF;

        /// <summary>
        /// 设置设备信息
        /// </summary>
        public const byte Byte_SetDevInfo = 0xFE;


        /// <summary>
        /// 查询序列号
        /// </summary>
        public const byte Byte_GetSN = 0xFB;

        /// <summary>
        /// 设置序列号
        /// </summary>
        public const byte Byte_SetSN = 0xFA;

        /// <summary>
        /// 查询生产日期
        /// </summary>
        public const byte Byte_GetDateMF = 0xFD;

        /// <summary>
        /// 设置生产日期
        /// </summary>
        public const byte Byte_SetDateMF = 0xFC;
    }
}
