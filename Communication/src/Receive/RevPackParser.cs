/*
 * Turns the payload of an unpacked frame into values for command callbacks. Parse picks the
 * conversion by command byte: the three set commands map to a success flag from ParseBoolean, and
 * the three get commands map to GB2312 text from Get16XToStr, which chains ByteToChar and
 * GetChsFromHex. Any other command yields null. The remaining methods are standalone converters
 * for ints, floats, int lists, raw bytes and motor status codes, all reading from lDatas.
 */
using Communication.Constant;
using Communication.Potocols;
using Model.Devices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static ATRX3000Internal.Common.CommonFunc;

namespace Communication.Receive
{
    public class RevPackParser : IRevPackParser
    {
        /// <summary>
        /// 解析接受参数
        /// </summary>
        /// <param name="data">接收的指令信息</param>
        /// <returns>解析后的数据对象</returns>
        public object Parse(RevData data)
        {
            if (data == null)
                return null;
            // Only the six commands listed here produce a value; every other command byte falls
            // through to null.
            switch (data.bCommand)
            {
                case ProtocolCmds.Byte_SetSN:
                case ProtocolCmds.Byte_SetDevInfo:
                case ProtocolCmds.Byte_SetDateMF:
                    {
                        return ParseBoolean(data);
                    }
                case ProtocolCmds.Byte_GetSN:
                case ProtocolCmds.Byte_GetDevInfo:
                case ProtocolCmds.Byte_GetDateMF:
                    {
                        return Get16XToStr(data);
                    }
                default:
                    break;
            }
            return null;

        }

        /// <summary>
        /// 解析数据包，返回数据包类型
        /// </summary>
        /// <param name="data">return tcp指令</param>
        /// <returns></returns>
        public byte[] ParseByte(RevData data)
        {
            return data.lDatas;
        }

        /// <summary>
        /// 字节转成布尔类型
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool ParseBoolean(RevData data)
        {
            // A reply whose first byte is zero counts as success; an empty payload or any non-zero
            // first byte counts as failure.
            if (data.lDatas.Length == 0)
                return false;
            else if (data.lDatas[0] == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
                
        }

        /// <summary>
        /// 字节转成int类型
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int ParseInt(RevData data)
        {
            int ret = 0x00;
            int shiftNum = 0x08;
            for (int i = 0; i < data.lDatas.Length; i++)
            {
                // Bytes are placed from the top of a 32-bit value downward, so four bytes read
                // high-first, while fewer bytes land in the high end: 01 02 gives 0x01020000.
                ret += ((data.lDatas[i] << (shiftNum * (3 - i))));
            }
            return ret;
        }

        /// <summary>
        /// 电机归零异常检测
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public Tuple<bool, string> ParseMotor(RevData data)
        {
            // Only the first payload byte is examined. The first item is true for
            // aligningSuccessed and false for each WARING_ value, and the second is the text from
            // GetEnumDiscriptionExtension.
            switch (data.lDatas[0])
            {
                case (byte)RetByDj.aligningSuccessed:
                    return Tuple.Create(true, RetByDj.aligningSuccessed.GetEnumDiscriptionExtension());
                case (byte)RetByDj.WARING_AWG_EXCEPTION:
                    return Tuple.Create(false, RetByDj.WARING_AWG_EXCEPTION.GetEnumDiscriptionExtension());
                case (byte)RetByDj.WARING_BT_EXCEPTION:
                    return Tuple.Create(false, RetByDj.WARING_BT_EXCEPTION.GetEnumDiscriptionExtension());
                case (byte)RetByDj.WARING_QZ_EXCEPTION:
                    return Tuple.Create(false, RetByDj.WARING_QZ_EXCEPTION.GetEnumDiscriptionExtension());
                case (byte)RetByDj.WARING_MTZ_EXCEPTION:
                    return Tuple.Create(false, RetByDj.WARING_MTZ_EXCEPTION.GetEnumDiscriptionExtension());
                case (byte)RetByDj.WARING_GZ_EXCEPTION:
                    return Tuple.Create(false, RetByDj.WARING_GZ_EXCEPTION.GetEnumDiscriptionExtension());
                default:
                    // Any byte not listed above is reported as success with a fixed message.
                    return Tuple.Create(true, "成功！");
            }
        }

        /// <summary>
        /// 字节转成浮点型集合
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IList<float> ParseFloatList(RevData data)
        {
            var index = 0;
            var ret = new List<float>();
            while(true)
            {
                var startIndex = index * 4;
                // The first group is read before any length check, so the payload needs at least
                // four bytes. BitConverter uses the machine's byte order.
                byte[] newArr = { data.lDatas[startIndex], data.lDatas[startIndex + 1], data.lDatas[startIndex + 2], data.lDatas[startIndex + 3] };
                var value = BitConverter.ToSingle(newArr, 0);
                if (float.IsNaN(value))
                    value = 0;
                ret.Add(value);
                index++;
                // Stops when the next four-byte group would not fit, so trailing 1 to 3 bytes are
                // ignored; nine bytes give two floats.
                if (4 * index + 3 > data.lDatas.Length - 1)
                {
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 将data数据按numcount个字节转换挨着合成int值
        /// </summary>
        /// <param name="data"></param>
        /// <param name="snum"></param>
        /// <param name="numcount"></param>
        /// <returns></returns>
        public IList<int> ParseToList(RevData data,int snum = 0,int numcount = 4)
        {
            // Callers through IRevPackParser get that interface's default numcount of 2, while
            // calls on this class directly get 4, because C# takes defaults from the static type.
            var index = 0;
            var ret = new List<int>();
            // An empty payload or a first byte of 0xFF yields an empty list; the 0xFF check looks
            // at index 0 whatever snum is.
            if (data.lDatas.Length == 0 || data.lDatas[0] == 0xFF)
            {
                return ret;
            }
            while (true)
            {
                var startIndex = index * numcount;
                int k = 0;
                int shiftNum = 8;
                for (int i = 0; i < numcount; i++)
                {
                    // Each value is numcount bytes starting at snum, high byte first; with
                    // numcount 2, bytes 01 02 give 0x0102.
                    k += ((data.lDatas[startIndex + i + snum] << (shiftNum * (numcount -1 -i))));
                }
                ret.Add(k);
                index++;
                // Stops once the values read cover all bytes after snum; eight bytes with snum 0
                // and numcount 4 give two values.
                if (ret.Count * numcount >= data.lDatas.Length - snum )
                {
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 字节转成浮点类型
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public float ParseFloat(RevData data)
        {
            var index = 0;
            // Only the first four bytes are used, in machine byte order, and a NaN result becomes
            // 0.
            byte[] newArr = { data.lDatas[index], data.lDatas[index + 1], data.lDatas[index + 2], data.lDatas[index + 3] };
            var value = BitConverter.ToSingle(newArr, 0);
            if (float.IsNaN(value))
                value = 0;
            return value;
        }

        /// <summary>
        /// 字节转十六进制字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string ByteToChar(RevData data)
        {
            byte[] bytes = data.lDatas;
            StringBuilder tempstr = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
				// Uppercase two-digit hex for each byte, space separated, so 0x61 0x0A becomes "61
				// 0A".
				tempstr.Append(bytes[i].ToString("X2"));
                tempstr.Append(" ");
            }

            // TrimEnd drops the space after the last byte; an empty payload gives an empty string.
            return tempstr.ToString().TrimEnd();
        }

        /// <summary>
        /// 16进制字符串转GB2312的汉字
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string Get16XToStr(RevData data)
        {
            // Round-trips through hex text; the bytes are joined and decoded together, so a
            // two-byte GB2312 character stays whole.
            var strtemp = ByteToChar(data);
            // Removing the spaces leaves an even-length hex string, so the odd-length padding in
            // GetChsFromHex is never hit from here; an empty payload decodes to an empty string.
            var strtempAry = strtemp.Split(' ');
            var chs = string.Empty;
            foreach (string item in strtempAry)
            {
                chs += item;
            }

            return GetChsFromHex(chs);
            
        }

        /// <summary>
        /// 16进制字符串转GB2312的汉字
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public string GetChsFromHex(string hex)
        {
            if (hex == null)
                throw new ArgumentNullException("hex");
            if (hex.Length % 2 != 0)
            {
                hex += "20";
                //空格
                //此时 16进制个数为奇数
                //补一个空格
            }
            //以"abc"为例
            //hex="616263"
            byte[] arr = new byte[hex.Length / 2];
            //arr:
            //{ 0x61, 0x62, 0x63 }
            for (int i = 0; i < arr.Length; i++)
            {
                try
                {
                    // Any pair that is not valid hex aborts the whole conversion with an
                    // ArgumentException.
                    arr[i] = byte.Parse(hex.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    throw new ArgumentException("hex is not a valid hex number!", "hex");
                }
            }
            //GB2312 是 国标里面的 简体中文。
            Encoding gb = System.Text.Encoding.GetEncoding("gb2312");
            //gb.GetString(arr) 输出: "abc"
            return gb.GetString(arr);
        }
    }
}
