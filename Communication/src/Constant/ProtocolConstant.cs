/*
 * Fixes the frame layout shared by packing and unpacking: two header bytes, a two-byte length, one
 * command byte, data, then one checksum byte.
 */
namespace Communication.Constant
{
    public static class ProtocolConstant
    {
        public const byte HEAD_FIRST = 0xAA;
        public const byte HEAD_SECOND = 0x55;
        public const int HEAD_LENGTH = 2;
        public const int LENGTH_LENGTH = 2;
        public const int COMMAND_OFFSET = HEAD_LENGTH + LENGTH_LENGTH;
        public const int LENGTH_OFFSET = HEAD_LENGTH;
        public const int DATA_OFFSET = COMMAND_OFFSET + 1;
        public const int MIN_PACK_LENGTH = HEAD_LENGTH + LENGTH_LENGTH + 1 + 1;
    }
}
