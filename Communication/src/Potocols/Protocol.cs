/*
 * Builds outgoing command frames and splits received bytes back into frames. Unpack copies the
 * receive queue and walks it frame by frame with GetPack. It returns only frames whose checksum
 * matches, then dequeues every byte it walked past, so a partly received trailing frame stays
 * queued for the next call. The checksum is the low byte of the sum over the length field, command
 * and data. __CheckRevData verifies it on receipt, and the ByteArray overload of __GeCheckSum
 * computes it when GetFullData builds a frame through __CreateByteData.
 */
using Communication.Receive;
using Common.ByteArrs;
using Common.Logger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common.Utils;
using Communication.Constant;

namespace Communication.Potocols
{
    /// <summary>
    ///  协议格式：
    ///  （1）数据包：
    ///  包头  包长度  命令  数据        校验
    ///   2      2      1    1、2、3....   1
    /// </summary>
    public class Protocol : IProtocol
    {
        /// <summary>
        /// 日志实现
        /// </summary>
        protected ILogger _logger;
        /// <summary>
        /// 通讯协议构造实例
        /// </summary>
        /// <param name="logger"></param>
        public Protocol(ILogger logger)
        {
            _logger = logger;
        }
        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="queue"></param>
        /// <returns></returns>
        public IList<RevData> Unpack(Queue<byte> queue)
        {
            // Works on a snapshot so the queue is untouched until the loop knows how many leading
            // bytes were consumed; offset and needRemoveIndex advance together by each frame's
            // size.
            byte[] buffer = queue.ToArray();//取出缓存中的所有数据
            int needRemoveIndex = 0;
            int offset = 0;
            var ret = new List<RevData>();
            while (true)
            {
                var packResult = GetPack(buffer, offset);
                var removeCount = packResult.Item1;
                var packData = packResult.Item2;
                needRemoveIndex += removeCount;// 判应该去掉的缓存中的数据
                // Zero means GetPack is waiting for more bytes or none remain, so the walk stops
                // and those bytes stay queued.
                if (removeCount < 1)
                    {//没有经过包头的有效数据判断，或者已经读到将缓存数据读完
                        break;
                    }
                // Frames with a bad checksum or too small a length still advance offset but are
                // not returned, because GetPack leaves their lDatas null.
                if (packData != null && packData.lDatas != null)
                    ret.Add(packData);

                offset += removeCount;

            }

            // Dequeues from the front exactly the bytes walked past, which matches the snapshot's
            // order.
            for (int i = 0; i < needRemoveIndex; i++)
            {//移除缓存中已经被转换成包的数据
                queue.Dequeue();
            }
            return ret;
        }

        /// <summary>
        /// 不同包返回方式
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        private Tuple<int, RevData> GetPack(byte[] data,int offset)
        {
            // At least the two header bytes must remain; a lone trailing byte returns zero and is
            // kept.
            if (offset >= data.Length - 1)
                return Tuple.Create<int, RevData>(0, null);
            if (data[offset] != ProtocolConstant.HEAD_FIRST
                || data[offset + 1] != ProtocolConstant.HEAD_SECOND)
            {
                // On a header mismatch the whole rest of the snapshot counts as consumed, so
                // Unpack ends its walk and drops those bytes instead of searching for a later
                // header.
                return Tuple.Create<int, RevData>(data.Length - offset, null);
            }
            // Six bytes must be present before the length field and command byte are read; with
            // fewer the call waits.
            if (data.Length < (offset + ProtocolConstant.COMMAND_OFFSET + 2))
                return Tuple.Create<int, RevData>(0, null);
            int indexLength = offset + ProtocolConstant.LENGTH_OFFSET;
            int indexCmd = offset + ProtocolConstant.COMMAND_OFFSET;
            int indexData = offset + ProtocolConstant.DATA_OFFSET;
            ushort packLength = data.ReadU16(indexLength);
            // The length field counts everything after the header, e.g. AA 55 00 05 01 10 CS gives
            // packLength 5 and totalLength 7.
            int totalLength = packLength + ProtocolConstant.HEAD_LENGTH;//总长度
            // A frame not yet fully received returns zero so it is retried once more bytes arrive.
            if (data.Length < (offset + totalLength))
                return Tuple.Create<int, RevData>(0, null);
            // A length under four cannot hold its own two bytes, the command and the checksum, so
            // the frame is dropped like one with a wrong checksum.
            bool isValid = packLength >= ProtocolConstant.MIN_PACK_LENGTH - ProtocolConstant.HEAD_LENGTH
                && __CheckRevData(data, indexLength);
            // A RevData is returned even for a rejected frame so Unpack still skips totalLength
            // bytes; its null lDatas marks the rejection.
            RevData packData = new RevData();//不同的包数据
            if (isValid)
            {

                packData.bCommand = data[indexCmd];
                // Data length is packLength less length field, command and checksum; packLength 5
                // in the example above gives one data byte at offset + 5.
                packData.lDatas = data.SubArray(indexData, packLength - 4);// 去掉长度2、命令1、校验值1
 
            }
            else
            {
                packData.bCommand = data[indexCmd];
                packData.lDatas = null;// 校验出错的数据返回null
            }
            return Tuple.Create(totalLength, packData);
        }
        #region IProtocol
        #region help functions
        /// <summary>
        /// 校验数据包合法性
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        private bool __CheckRevData(byte[] data,int offset)
        {

            // Sums packLength - 1 bytes starting at the length field; for 00 05 01 10 the sum is
            // 0x16, which must equal the byte at offset + packLength - 1.
            ushort packLength = ReadU16(data, offset);
            byte checkSum = __GeCheckSum(data, offset, packLength);
            //(取命令字开始到数据总长减1（ 去掉校验值储存的一个字节）)
            byte checkByte = data[offset + packLength - 1];
            if (checkSum != checkByte)
                return false;
            return true;
        }
        /// <summary>
        /// u16字节读取
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        private ushort ReadU16(byte[] data, int offset)
        {
            // High byte first: 0x01 0x02 reads as 0x0102.
            int val = (data[offset] << 8) + data[offset + 1];
            return (ushort)val;
        }
        /// <summary>
        /// 获取校验位
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private byte __GeCheckSum(byte[] data, int offset, ushort length)
        {
            int checkSum = 0x00;
            // Stops one byte short so the checksum byte itself is not summed; masking each step
            // keeps the total in 0..255.
            for (int i = 0; i < length - 1; i++)
            {
                checkSum += data[i + offset];
                checkSum &= 0xff;
            }
            return (byte)checkSum;
        }
        /// <summary>
        /// 获取校验位
        /// </summary>
        /// <param name="byteArr"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        private byte __GeCheckSum(ByteArray byteArr, int position)
        {
            int checkSum = 0x00;
            // The read position is saved and restored so computing the checksum leaves the
            // ByteArray's reader where it was.
            int lastPos = byteArr.ReadPosition;
            byteArr.ReadPosition = position;
            // The last slot of Buffer is excluded because the checksum is written there.
            int buffLength = byteArr.Buffer.Length - 1;
            for (int i = position; i < buffLength; i++)
            {
                checkSum += byteArr.ReadU8();
                checkSum &= 0xff;
            }
            byteArr.ReadPosition = lastPos;
            return (byte)checkSum;
        }

        /// <summary>
        /// 组装数据包
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public byte[] __CreateByteData(byte cmd, byte[] data)
        {
            // Null data becomes an empty data section, giving a frame of header, length, command
            // and checksum only.
            if (data == null)
            {
                data = new byte[0];
            }

            // MIN_PACK_LENGTH is 6 (header, length, command, checksum), so an empty data array
            // gives a six-byte frame.
            int lengthAll = data.Length + ProtocolConstant.MIN_PACK_LENGTH;//整个buff的长度
            ByteArray byteArr = new ByteArray(lengthAll);
            byteArr.Write(ProtocolConstant.HEAD_FIRST);
            byteArr.Write(ProtocolConstant.HEAD_SECOND);
            // The length field excludes the header. On a little-endian machine BitConverter puts
            // the low byte at index 0, so writing [1] then [0] stores high byte first, as ReadU16
            // reads it; only the low 16 bits are written.
            byte[] packLength = BitConverter.GetBytes(lengthAll - ProtocolConstant.HEAD_LENGTH);
            byteArr.Write(packLength[1]);
            byteArr.Write(packLength[0]);
            byteArr.Write(cmd);
            foreach (var item in data)
            {
                byteArr.Write(item);
            }

            // Summing starts at the length field, as __CheckRevData expects; cmd 0xFF with no data
            // gives AA 55 00 04 FF and 0x00 + 0x04 + 0xFF = 0x103, stored as 0x03.
            byte checkSum = __GeCheckSum(byteArr, ProtocolConstant.LENGTH_OFFSET);
            byteArr.Write(checkSum);
            return byteArr.Buffer;
        }
        #endregion
        /// <summary>
        /// 组装包
        /// </summary>
        /// <param name="cmd">命令</param>
        /// <param name="data">数据</param>
        /// <returns></returns>
        public byte[] GetFullData(byte cmd, byte[] data = null)
        {
           return __CreateByteData(cmd, data);
        }

              

        #endregion

    }
}
