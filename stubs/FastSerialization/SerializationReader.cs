// Stands in for the fast binary SerializationReader that the HM3 player-hand blobs (Handsplayers.Runit)
// are read with; written from the calls in src/SelvoLio/HM3/HM3PlayerHand.cs only.
// Layout read here: little-endian fixed-width numbers; DateTime as Int64 ticks; BitVector32 as Int32;
// strings as BinaryReader strings (7-bit length prefix, UTF-8);
// arrays as an Int32 count (-1 = null) followed by the items.
using System;
using System.Collections.Specialized;
using System.IO;

namespace SelvoLio.HM3
{
    public class SerializationReader : BinaryReader
    {
        public SerializationReader(byte[] data) : base(new MemoryStream(data))
        {
        }

        public BitVector32 ReadBitVector32()
        {
            return new BitVector32(ReadInt32());
        }

        public DateTime ReadDateTime()
        {
            return new DateTime(ReadInt64());
        }

        public byte[] ReadByteArray()
        {
            var count = ReadInt32();
            return count < 0 ? null : ReadBytes(count);
        }

        public short[] ReadInt16Array()
        {
            var count = ReadInt32();
            if (count < 0)
                return null;
            var result = new short[count];
            for (int i = 0; i < count; i++)
                result[i] = ReadInt16();
            return result;
        }

        public long[] ReadInt64Array()
        {
            var count = ReadInt32();
            if (count < 0)
                return null;
            var result = new long[count];
            for (int i = 0; i < count; i++)
                result[i] = ReadInt64();
            return result;
        }
    }
}
