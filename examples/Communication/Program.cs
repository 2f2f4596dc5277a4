using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common.Logger;
using Communication.Potocols;
using Communication.Receive;

namespace CommunicationExample
{
    /// <summary>
    /// Builds the frames of a get and a set command, then feeds device replies, read in pieces as
    /// from a serial port, through Unpack and RevHandler.
    /// </summary>
    internal static class Program
    {
        private static readonly Queue<byte> _received = new Queue<byte>();
        private static IProtocol _protocol;
        private static IRevHandler _handler;

        private static void Main()
        {
            _protocol = new Protocol(new Logger<Protocol>());
            Console.WriteLine("查询序列号: " + Hex(_protocol.GetFullData(ProtocolCmds.Byte_GetSN)));
            Console.WriteLine("设置序列号: " + Hex(_protocol.GetFullData(ProtocolCmds.Byte_SetSN, Encoding.ASCII.GetBytes("GV-0042"))));

            _handler = new RevHandler(new RevPackParser());
            _handler.ChangeHandler(ProtocolCmds.Byte_GetSN, value => Console.WriteLine("  序列号回复: " + value));
            _handler.ChangeHandler(ProtocolCmds.Byte_SetSN, value => Console.WriteLine("  设置序列号回复: " + value));
            _handler.ChangeHandler(ProtocolCmds.Byte_GetDateMF, value => Console.WriteLine("  生产日期回复: " + value));

            // The serial number reply arrives in two reads.
            byte[] snReply = _protocol.GetFullData(ProtocolCmds.Byte_GetSN, Encoding.ASCII.GetBytes("GV-0042"));
            Read(snReply.Take(4).ToArray());
            Read(snReply.Skip(4).ToArray());

            // A set reply (status 0: success) and a date reply whose checksum is wrong, in one read.
            byte[] setReply = _protocol.GetFullData(ProtocolCmds.Byte_SetSN, new byte[] { 0x00 });
            byte[] dateReply = _protocol.GetFullData(ProtocolCmds.Byte_GetDateMF, Encoding.ASCII.GetBytes("2026-12-13"));
            dateReply[dateReply.Length - 1] ^= 0xFF;
            Read(setReply.Concat(dateReply).ToArray());
        }

        private static void Read(byte[] bytes)
        {
            Console.WriteLine("读取: " + Hex(bytes));
            foreach (var b in bytes)
                _received.Enqueue(b);
            _handler.Handle(_protocol.Unpack(_received));
            Console.WriteLine("  缓存剩余字节: " + _received.Count);
        }

        private static string Hex(byte[] bytes)
        {
            return string.Join(" ", bytes.Select(b => b.ToString("X2")));
        }
    }
}
