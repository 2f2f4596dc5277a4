/*
 * Checks the serial frame format and the receive side of the protocol. GetFullData builds a frame,
 * Unpack takes whole frames out of a byte queue and leaves any partial tail, RevPackParser turns
 * each frame's payload into a value, and RevHandler passes that value to the callback registered
 * for the frame's command.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common.Logger;
using Communication.Potocols;
using Communication.Receive;
using Xunit;

namespace GarneVik.Tests.Communication
{
    public class ProtocolTests
    {
        private readonly Protocol _protocol = new Protocol(new Logger<Protocol>());

        /// <summary>
        /// Joins byte arrays into one queue, in the order they arrive on the line.
        /// </summary>
        private static Queue<byte> QueueOf(params byte[][] parts)
        {
            return new Queue<byte>(parts.SelectMany(p => p));
        }

        [Fact]
        public void BuiltFrameUnpacksToItsCommandAndPayload()
        {
            byte[] frame = _protocol.GetFullData(ProtocolCmds.Byte_SetSN, new byte[] { 0x31, 0x32 });

            // The frame is header AA 55, then a two-byte length of 6 that counts the length bytes,
            // the command 0xFA, two payload bytes and the checksum. The checksum 0x63 is the low
            // byte of 0x00 + 0x06 + 0xFA + 0x31 + 0x32 = 0x163.
            Assert.Equal(new byte[] { 0xAA, 0x55, 0x00, 0x06, 0xFA, 0x31, 0x32, 0x63 }, frame);
            var frames = _protocol.Unpack(QueueOf(frame));
            var data = Assert.Single(frames);
            Assert.Equal(ProtocolCmds.Byte_SetSN, data.bCommand);
            Assert.Equal(new byte[] { 0x31, 0x32 }, data.lDatas);
        }

        [Fact]
        public void UnpackKeepsAPartialFrameAndDropsABadChecksum()
        {
            byte[] frame = _protocol.GetFullData(ProtocolCmds.Byte_GetSN, Encoding.ASCII.GetBytes("SN1"));
            var queue = QueueOf(frame.Take(5).ToArray());

            Assert.Empty(_protocol.Unpack(queue));
            // A partial frame stays in the queue untouched, so that its remaining bytes can
            // complete it.
            Assert.Equal(5, queue.Count);

            byte[] bad = _protocol.GetFullData(ProtocolCmds.Byte_GetDateMF, new byte[] { 0x01 });
            // Incrementing the last byte breaks only the checksum of this frame.
            bad[bad.Length - 1]++;
            foreach (var b in frame.Skip(5).Concat(bad))
                queue.Enqueue(b);
            var frames = _protocol.Unpack(queue);

            Assert.Equal(ProtocolCmds.Byte_GetSN, Assert.Single(frames).bCommand);
            // The bad frame is consumed along with the good one, so the queue empties without
            // delivering it.
            Assert.Empty(queue);

            // A length field below four, as line noise gives, is consumed and not delivered.
            queue = QueueOf(new byte[] { 0xAA, 0x55, 0x00, 0x01, 0x00, 0x00 });
            Assert.Empty(_protocol.Unpack(queue));
            Assert.Empty(queue);
        }

        [Fact]
        public void ParseGivesABoolForSetCommandsAndTextForGetCommands()
        {
            var parser = new RevPackParser();

            // A status byte of 0x00 means success and gives true; 0x01 gives false.
            Assert.Equal(true, parser.Parse(new RevData { bCommand = ProtocolCmds.Byte_SetDevInfo, lDatas = new byte[] { 0x00 } }));
            Assert.Equal(false, parser.Parse(new RevData { bCommand = ProtocolCmds.Byte_SetDateMF, lDatas = new byte[] { 0x01 } }));
            Assert.Equal("ATP", parser.Parse(new RevData { bCommand = ProtocolCmds.Byte_GetDevInfo, lDatas = Encoding.ASCII.GetBytes("ATP") }));
            // Text payloads are decoded as GB2312, so Chinese text survives the round trip.
            Assert.Equal("光谱仪", parser.Parse(new RevData { bCommand = ProtocolCmds.Byte_GetSN, lDatas = Encoding.GetEncoding("gb2312").GetBytes("光谱仪") }));
            // A command with no parsing rule gives null.
            Assert.Null(parser.Parse(new RevData { bCommand = 0x10, lDatas = new byte[] { 0x00 } }));
        }

        [Fact]
        public void HandlerCallsOnlyTheCallbackOfTheFramesCommand()
        {
            var handler = new RevHandler(new RevPackParser());
            var calls = new List<string>();
            handler.ChangeHandler(ProtocolCmds.Byte_GetSN, v => calls.Add("sn:" + v));
            handler.ChangeHandler(ProtocolCmds.Byte_SetSN, v => calls.Add("set:" + v));

            handler.Handle(_protocol.Unpack(QueueOf(
                _protocol.GetFullData(ProtocolCmds.Byte_SetSN, new byte[] { 0x00 }),
                _protocol.GetFullData(ProtocolCmds.Byte_GetDateMF, Encoding.ASCII.GetBytes("2026")))));

            // The SetSN frame's payload 0x00 parses to true and reaches its callback as "True".
            // GetDateMF has no callback, and the GetSN callback gets no frame.
            Assert.Equal(new[] { "set:True" }, calls);
        }

        [Fact]
        public void ParseMotorReportsTheStatusDescription()
        {
            var parser = new RevPackParser();

            var ok = parser.ParseMotor(new RevData { lDatas = new byte[] { 0x00 } });
            var fault = parser.ParseMotor(new RevData { lDatas = new byte[] { 0x03 } });

            Assert.True(ok.Item1);
            Assert.False(fault.Item1);
            Assert.Equal("QZ电机归零异常！", fault.Item2);
        }
    }
}
