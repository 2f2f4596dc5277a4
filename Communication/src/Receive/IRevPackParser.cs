using System;
using System.Collections.Generic;

namespace Communication.Receive
{
    /// <summary>
    /// 数据解析
    /// </summary>
    public interface IRevPackParser
    {
        /// <summary>
        /// 解析获取信息
        /// </summary>
        /// <param name="data">包的数据</param>
        /// <returns></returns>
        object Parse(RevData data);

        /// <summary>
        /// 字节解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        byte[] ParseByte(RevData data);
        /// <summary>
        /// 布尔转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        bool ParseBoolean(RevData data);

        /// <summary>
        /// 字节转成二元组电机归零异常检测
        /// </summary>
        /// <param name="data"></param>
        /// <returns> Tuple<出错, 出错信息></returns>
        Tuple<bool, string> ParseMotor(RevData data);

        /// <summary>
        /// int转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        int ParseInt(RevData data);

        /// <summary>
        /// 字节转浮点型集合
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        IList<float> ParseFloatList(RevData data);
        /// <summary>
        /// 将data按numcount的个数字节
        /// </summary>
        /// <param name="data"></param>
        /// <param name="snum"></param>
        /// <param name="numcount"></param>
        /// <returns></returns>
        IList<int> ParseToList(RevData data, int snum = 0,int numcount = 2);
        /// <summary>
        /// 浮点型转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        float ParseFloat(RevData data);

        /// <summary>
        /// 字节转十六进制字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        string ByteToChar(RevData data);

        /// <summary>
        /// 16进制数据转GB2312字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        string Get16XToStr(RevData data);
    }
}
