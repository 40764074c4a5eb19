/*
 * Gzip-compresses or decompresses the whole content of one ByteBuffer into another, streaming
 * through a 256-byte scratch array. Also supplies a small seeded random generator built from two
 * 16-bit multiply-with-carry steps.
 */
using ICSharpCode.SharpZipLib.GZip;


namespace MonoScript.xGame.Battle
{
    public static class BytesHelpers
    {
        public static void uncompress(Sylania.IO.ByteBuffer buffer_out, Sylania.IO.ByteBuffer data)
        {
            // Rewinding the reader index makes the whole buffer the input, whatever was read from
            // it before.
            data.readerIndex = 0;
            using (Sylania.IO.ByteBufferReader reader = new Sylania.IO.ByteBufferReader(data))
            {
                using (GZipInputStream zipreader = new GZipInputStream(reader))
                {
                    using (Sylania.IO.ByteBufferWriter writer = new Sylania.IO.ByteBufferWriter(buffer_out))
                    {
                        byte[] tmpBuf = new byte[256];
                        while (true)
                        {
                            int rd_ = zipreader.Read(tmpBuf, 0, tmpBuf.Length);
                            if (rd_ > 0)
                            {
                                writer.Write(tmpBuf, 0, rd_);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        public static void compress( Sylania.IO.ByteBuffer buffer_out, Sylania.IO.ByteBuffer data )
        {
            using (Sylania.IO.ByteBufferWriter writer = new Sylania.IO.ByteBufferWriter(buffer_out))
            {
                // The gzip trailer is written when this stream is disposed, which the nesting
                // places after the reader is done and before the output writer is disposed.
                using (GZipOutputStream zipwriter = new GZipOutputStream(writer))
                {
                    data.readerIndex = 0;
                    using (Sylania.IO.ByteBufferReader reader = new Sylania.IO.ByteBufferReader(data))
                    {
                        byte[] tmpBuf = new byte[256];
                        while (true)
                        {
                            int rd_ = reader.Read(tmpBuf, 0, tmpBuf.Length);
                            if (rd_ > 0)
                            {
                                zipwriter.Write(tmpBuf, 0, rd_);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
    public class SimpleRNG
    {
        uint m_z = 1;
        uint m_w = 2;
        public SimpleRNG() { }
        /// <summary>
        /// Called with no arguments this sets z to 2 and w to 1, the reverse of the field defaults.
        /// A half seeded with 0 stays 0 forever.
        /// </summary>
        public void initialize(uint w = 1, uint z = 2)
        {
            m_w = w;
            m_z = z;
        }
        public uint nextU32()
        {
            m_z = 36969 * (m_z & 65535) + (m_z >> 16);
            m_w = 18000 * (m_w & 65535) + (m_w >> 16);
            return (m_z << 16) + m_w;
        }
        public uint rangeU32(uint min, uint max)
        {
            // The result lies in [min, max); max equal to min divides by zero.
            return min + this.nextU32() % (max - min);
        }
        public double rangeF64(double min, double max)
        {
            return this.nextDouble() * (max - min) + min;
        }
        public double rangeF64()
        {
            return this.nextDouble();
        }
        public int range(int min_, int max_)
        {
            uint min = (uint)min_;
            uint max = (uint)max_;
            // Unsigned arithmetic keeps negative bounds working: min -5 and max 5 give a modulus
            // of 10, and results -5 to 4 after the wrap back to int.
            return (int)(min + this.nextU32() % (max - min));
        }
        public double nextDouble()
        {
            uint i = this.nextU32();
            // Adding 1 before scaling keeps the result above 0 and, for every uint, below 1.
            return (i + 1.0) * 2.328306435454494e-10;
        }
    }
}
