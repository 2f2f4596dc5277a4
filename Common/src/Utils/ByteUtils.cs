/*
 * Big-endian 16-bit reads and slice copies over byte arrays.
 */
using System;

namespace Common.Utils
{
    /// <summary>
    /// 字节数组读取
    /// </summary>
    public static class ByteUtils
    {
        public static ushort ReadU16(this byte[] data, int offset)
        {
            // The high byte comes first, so the bytes 0x12 and 0x34 at offset give 0x1234, which
            // is 4660.
            return (ushort)((data[offset] << 8) + data[offset + 1]);
        }

        public static byte[] SubArray(this byte[] data, int start, int length)
        {
            byte[] ret = new byte[length];
            Array.Copy(data, start, ret, 0, length);
            return ret;
        }
    }
}
