/*
 * Reads values in a compact binary form: integers, chars and string lengths come from the
 * variable-length readers in VarIntExtensions, while bool, byte, sbyte, float and double are read
 * by the wrapped BinaryReader in its usual fixed-size form. A string is a length followed by that
 * many chars, each stored as a separate variable-length value. MethodMapping gives the MethodInfo
 * of the reader method for a supported type, for callers that build calls by reflection. Disposing
 * this reader disposes the BinaryReader, which also closes the stream passed in.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using Tekla.Technology.Serialization.IO.VarIntExtensions;

namespace Tekla.Technology.Serialization.IO
{
    public sealed class VarIntBinaryReader : IBinaryReader
    {
        private const int InitialCharBufferSize = 256;

        private readonly BinaryReader _reader;

        public VarIntBinaryReader(Stream stream)
        {
            _reader = new BinaryReader(stream);
        }

        /// <summary>
        /// The finalizer passes false, so it never touches _reader.
        /// </summary>
        ~VarIntBinaryReader()
        {
            Dispose(false);
        }

        public static MethodInfo GetMethodForType(Type type)
        {
            return MethodMapping.ForType(type);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Delegates straight to the underlying stream, which throws if it cannot seek, as
        /// ChunkedMemoryStream does.
        /// </summary>
        public long Seek(long offset, SeekOrigin origin)
        {
            return _reader.BaseStream.Seek(offset, origin);
        }

        /// <summary>
        /// Uses BinaryReader's own character decoding rather than the variable-length form that
        /// ReadChar reads, and returns -1 when the stream cannot seek.
        /// </summary>
        public int PeekChar()
        {
            return _reader.PeekChar();
        }

        public bool ReadBoolean()
        {
            return _reader.ReadBoolean();
        }

        public byte ReadByte()
        {
            return _reader.ReadByte();
        }

        public sbyte ReadSByte()
        {
            return _reader.ReadSByte();
        }

        public char ReadChar()
        {
            return (char) this.ReadVarUInt32();
        }

        /// <summary>
        /// The buffer starts at no more than 256 chars and doubles as chars arrive, capped at
        /// length, so a large length read from corrupt data is not allocated all at once. Example:
        /// a length of 1000 grows the buffer to 256, then 512, then 1000.
        /// </summary>
        public char[] ReadChars(int length)
        {
            if (length < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(length));
            }
            var data = new char[Math.Min(length, InitialCharBufferSize)];
            for (var i = 0; i < length; i++)
            {
                if (i == data.Length)
                {
                    Array.Resize(ref data, (int) Math.Min((long) length, (long) data.Length * 2));
                }
                data[i] = ReadChar();
            }
            return data;
        }

        /// <summary>
        /// Reads the full 32-bit variable-length value and keeps only its low 16 bits.
        /// </summary>
        public short ReadInt16()
        {
            return (short) this.ReadVarInt32();
        }

        public int ReadInt32()
        {
            return this.ReadVarInt32();
        }

        public long ReadInt64()
        {
            return this.ReadVarInt64();
        }

        public ushort ReadUInt16()
        {
            return (ushort) this.ReadVarUInt32();
        }

        public uint ReadUInt32()
        {
            return this.ReadVarUInt32();
        }

        public ulong ReadUInt64()
        {
            return this.ReadVarUInt64();
        }

        /// <summary>
        /// The decimal's four 32-bit parts come from two 64-bit values. The first holds lo in its
        /// low half and mid in its high half, and the second holds hi in its high half and the
        /// flags word in its low half. The decimal constructor throws if the flags are not valid.
        /// </summary>
        public decimal ReadDecimal()
        {
            var data = new int[4];
            var l = this.ReadVarUInt64();
            var h = this.ReadVarUInt64();
            data[0] = (int) l;
            data[1] = (int) (l >> 32);
            data[2] = (int) (h >> 32);
            data[3] = (int) h;
            return new decimal(data);
        }

        public float ReadSingle()
        {
            return _reader.ReadSingle();
        }

        public double ReadDouble()
        {
            return _reader.ReadDouble();
        }

        /// <summary>
        /// A negative length is rejected here as InvalidDataException; ReadChars would otherwise
        /// throw ArgumentOutOfRangeException for it.
        /// </summary>
        public string ReadString()
        {
            var stringLength = ReadInt32();
            if (stringLength < 0)
            {
                throw new InvalidDataException("Invalid string length in stream.");
            }
            return new string(ReadChars(stringLength));
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                _reader.Dispose();
            }
        }

        /// <summary>
        /// Fixed table from a type to the reader method that reads it, searched in order; an
        /// unlisted type gives null.
        /// </summary>
        private static class MethodMapping
        {
            /// <summary>
            /// The char[] entry points at ReadChars, whose length the caller supplies; the 0 in its
            /// lambda only identifies the method.
            /// </summary>
            private static readonly Tuple<Type, MethodInfo>[] MethodTypePairs =
            {
                Tuple.Create(typeof(bool), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadBoolean())),
                Tuple.Create(typeof(char), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadChar())),
                Tuple.Create(typeof(byte), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadByte())),
                Tuple.Create(typeof(short), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadInt16())),
                Tuple.Create(typeof(int), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadInt32())),
                Tuple.Create(typeof(float), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadSingle())),
                Tuple.Create(typeof(double), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadDouble())),
                Tuple.Create(typeof(long), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadInt64())),
                Tuple.Create(typeof(sbyte), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadSByte())),
                Tuple.Create(typeof(ushort), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadUInt16())),
                Tuple.Create(typeof(uint), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadUInt32())),
                Tuple.Create(typeof(ulong), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadUInt64())),
                Tuple.Create(typeof(decimal), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadDecimal())),
                Tuple.Create(typeof(string), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadString())),
                Tuple.Create(typeof(char[]), Reflect.GetMethod((VarIntBinaryReader _) => _.ReadChars(0))),
            };

            /// <summary>
            /// Matches the exact Type only, so a nullable or derived type finds no entry.
            /// </summary>
            public static MethodInfo ForType(Type type)
            {
                for (var i = 0; i < MethodTypePairs.Length; i++)
                {
                    if (type == MethodTypePairs[i].Item1)
                    {
                        return MethodTypePairs[i].Item2;
                    }
                }
                return null;
            }
        }
    }
}
