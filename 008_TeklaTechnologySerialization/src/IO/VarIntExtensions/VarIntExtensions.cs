/*
 * Encodes integers as little-endian base-128 varints, seven value bits per byte, with the high bit
 * set on every byte except the last. Signed values are mapped through zigzag so that small
 * magnitudes of either sign stay short. The readers undo both steps and reject a sequence that is
 * still continuing after five bytes for 32-bit values or ten bytes for 64-bit ones.
 */
using System;

namespace Tekla.Technology.Serialization.IO.VarIntExtensions
{
    internal static class VarIntExtensions
    {
        public static int ReadVarInt32(this IBinaryReader reader)
        {
            uint val = reader.ReadVarUInt32();
            // The low bit holds the sign; for example, 1 shifts to 0 and is flipped to 0xFFFFFFFF,
            // which is -1.
            var sign = (val & 1) != 0; 
            val = val >> 1;
            if (sign)
                val = val ^ 0xFFFFFFFF;
            return (int)val;
        }

        public static void WriteVarInt32(this IBinaryWriter writer, int value)
        {
            // Zigzag: the arithmetic shift fills with the sign bit, so -1 gives -2 ^ -1 = 1, 1
            // gives 2 and -2 gives 3.
            value = ((value << 1) ^ (value >> 31)); 
            writer.WriteVarUInt32((uint)value);
        }

        public static uint ReadVarUInt32(this IBinaryReader reader)
        {
            uint result = 0;
            int shift = 0;
            unchecked
            {
                while (true)
                {
                    byte b = reader.ReadByte();
                    result |= (uint)(b & 0x7Fu) << shift;
                    shift += 7;
                    if (b < 0x80) break;
                    // Checked only after a continuation byte, so the fifth byte may end the value
                    // but may not continue it.
                    if (shift >= 35)
                        throw new FormatException("Invalid VarInt in input stream.");
                }
            }
            return result;
        }

        public static void WriteVarUInt32(this IBinaryWriter writer, uint value)
        {
            unchecked
            {
                // 300 is written as 0xAC (low seven bits 0x2C plus the continuation bit) and then
                // 0x02; reading rebuilds 0x2C | 2 << 7 = 300.
                while (value >= 0x80u)
                {
                    writer.WriteByte((byte)(value | 0x80u));
                    value >>= 7;
                }
                writer.WriteByte((byte)value);
            }
        }

        public static long ReadVarInt64(this IBinaryReader reader)
        {
            ulong val = reader.ReadVarUInt64();
            bool sign = (val & 1) != 0; 
            val = val >> 1;
            if (sign)
                val = val ^ 0xFFFFFFFFFFFFFFFF;
            return (long)val;
        }

        public static void WriteVarInt64(this IBinaryWriter writer, long value)
        {
            value = ((value << 1) ^ (value >> 63));  
            writer.WriteVarUInt64((ulong)value);
        }

        public static ulong ReadVarUInt64(this IBinaryReader reader)
        {
            unchecked
            {
                ulong result = 0;
                int shift = 0;
                while (true)
                {
                    byte b = reader.ReadByte();    
                    result |= (ulong)((uint)b & 0x7F) << shift;
                    shift += 7;
                    if (b < 0x80)                  
                        break;
                    // Ten bytes cover 64 bits; a tenth byte with its continuation bit set is
                    // rejected.
                    if (shift >= 70)
                       throw new FormatException("Invalid VarInt in input stream.");
                }
                return result;
            }
        }

        public static void WriteVarUInt64(this IBinaryWriter writer, ulong value)
        {
            unchecked
            {
                while (value >= 0x80)
                {
                    writer.WriteByte((byte)(value | 0x80));
                    value >>= 7;
                }
                writer.WriteByte((byte)value); 
            }
        }
    }
}
