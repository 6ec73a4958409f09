/*
 * Writes primitive values to a stream. Booleans, bytes, floats and doubles go straight to a
 * BinaryWriter in fixed size, while chars, integers and decimals go through the variable-length
 * encodings of VarIntExtensions, with signed integers in zigzag form. Strings become a varint
 * length followed by each char as a varint. The nested MethodMapping table ties each supported CLR
 * type to its write method, so reflection-based code can look one up by type. Disposing the writer
 * disposes the inner BinaryWriter and with it the wrapped stream.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using Tekla.Technology.Serialization.IO.VarIntExtensions;

namespace Tekla.Technology.Serialization.IO
{
    [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "We wrap a client-provided stream.")]
    public sealed class VarIntBinaryWriter : IBinaryWriter
    {
        private readonly BinaryWriter _writer;

        public VarIntBinaryWriter(Stream stream)
        {
            _writer = new BinaryWriter(stream);
        }

        /// <summary>
        /// The finalizer calls Dispose(false), which releases nothing; only an explicit Dispose
        /// closes the BinaryWriter.
        /// </summary>
        ~VarIntBinaryWriter()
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

        public long Seek(long offset, SeekOrigin origin)
        {
            return _writer.BaseStream.Seek(offset, origin);
        }
        public void WriteBoolean(bool value)
        {
            _writer.Write(value);
        }

        public void WriteByte(byte value)
        {
            _writer.Write(value);
        }

        public void WriteSByte(sbyte value)
        {
            _writer.Write(value);
        }

        public void WriteChar(char value)
        {
            // A char is written as the varint of its UTF-16 code: 'A' (65) takes one byte, while
            // codes from 128 upward take two or three bytes.
            this.WriteVarUInt32(value);
        }

        /// <summary>
        /// Writes no count of its own, only the chars in sequence, unlike WriteString.
        /// </summary>
        public void WriteChars(IEnumerable<char> value)
        {
            foreach (char x in value)
            {
                this.WriteChar(x);
            }
        }

        public void WriteInt16(short value)
        {
            // Widened to int and zigzag encoded, so -1 costs one byte rather than five.
            this.WriteVarInt32(value);
        }

        public void WriteInt32(int value)
        {
            this.WriteVarInt32(value);
        }

        public void WriteInt64(long value)
        {
            this.WriteVarInt64(value);
        }

        public void WriteUInt16(ushort value)
        {
            this.WriteVarUInt32(value);
        }

        public void WriteUInt32(uint value)
        {
            this.WriteVarUInt32(value);
        }

        public void WriteUInt64(ulong value)
        {
            this.WriteVarUInt64(value);
        }

        /// <summary>
        /// decimal.GetBits yields the low, mid and high 32-bit words plus a flags word. The first
        /// varint packs low and mid; the second packs flags in its low half and high in its upper
        /// half.
        /// </summary>
        public void WriteDecimal(decimal value)
        {
            int[] data = decimal.GetBits(value);
            this.WriteVarUInt64((uint) data[0] | ((ulong) (uint) data[1] << 32));
            this.WriteVarUInt64((uint) data[3] | ((ulong) (uint) data[2] << 32));
        }

        public void WriteSingle(float value)
        {
            _writer.Write(value);
        }

        public void WriteDouble(double value)
        {
            _writer.Write(value);
        }

        /// <summary>
        /// Unlike arrays there is no -1 null marker, so null is refused. "hi" becomes length 2
        /// (zigzag 4), then 104 and 105, three bytes in all.
        /// </summary>
        public void WriteString(string value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            WriteInt32(value.Length);
            foreach (char ch in value)
            {
                WriteChar(ch);
            }
        }

        /// <summary>
        /// Only the explicit path disposes the BinaryWriter, because the finalizer path must not
        /// touch other managed objects.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                _writer.Dispose();
            }
        }

        /// <summary>
        /// Lookup table from exact CLR type to the MethodInfo of the matching write method, built
        /// once in the static constructor.
        /// </summary>
        private static class MethodMapping
        {
            private static readonly Tuple<Type, MethodInfo>[] MethodTypePairs;

            static MethodMapping()
            {
                MethodTypePairs = new[]
                {
                    Tuple.Create(typeof(bool), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteBoolean(false))),
                    Tuple.Create(typeof(char), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteChar(' '))),
                    Tuple.Create(typeof(byte), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteByte(0))),
                    Tuple.Create(typeof(short), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteInt16(0))),
                    Tuple.Create(typeof(int), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteInt32(0))),
                    Tuple.Create(typeof(float), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteSingle(0f))),
                    Tuple.Create(typeof(double), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteDouble(0d))),
                    Tuple.Create(typeof(long), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteInt64(0))),
                    Tuple.Create(typeof(sbyte), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteSByte(0))),
                    Tuple.Create(typeof(ushort), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteUInt16(0))),
                    Tuple.Create(typeof(uint), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteUInt32(0))),
                    Tuple.Create(typeof(ulong), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteUInt64(0))),
                    Tuple.Create(typeof(decimal), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteDecimal(0))),
                    Tuple.Create(typeof(string), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteString(null))),
                    Tuple.Create(typeof(char[]), Reflect.GetMethod<VarIntBinaryWriter>(_ => _.WriteChars(null)))
                };
            }

            /// <summary>
            /// Linear search by exact type equality, so an enum or a derived type finds no entry
            /// and the result is null.
            /// </summary>
            public static MethodInfo ForType(Type type)
            {
                for (int i = 0; i < MethodTypePairs.Length; i++)
                {
                    if (type == MethodTypePairs[i].Item1)
                        return MethodTypePairs[i].Item2;
                }
                return null;
            }
        }
    }
}
