namespace Common.ByteArrs
{
    /// <summary>
    /// Fixed-length buffer with a write cursor and a separate read cursor.
    /// </summary>
    public class ByteArray
    {
        private int _writePosition;

        public ByteArray(int length)
        {
            Buffer = new byte[length];
        }

        public byte[] Buffer { get; }

        public int ReadPosition { get; set; }

        public void Write(byte value)
        {
            Buffer[_writePosition++] = value;
        }

        public byte ReadU8()
        {
            return Buffer[ReadPosition++];
        }
    }
}
