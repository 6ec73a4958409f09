/*
 * Buffers bytes in memory as a singly linked list of fixed-size arrays taken from an
 * IByteBufferPool, so growing the stream appends chunks rather than copying into a larger array.
 * Write appends at the write cursor and Read consumes from the read cursor in the same order,
 * stopping when the two cursors meet, so the stream works as a one-pass queue; length, position
 * and seeking all throw. GetObjectData saves the chunks from the read cursor onward plus both
 * offsets. The deserializing constructor rebuilds that list without a pool, which leaves the copy
 * read-only.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Tekla.Technology.Serialization.IO
{
    [Serializable]
    public sealed class ChunkedMemoryStream : Stream, ISerializable
    {
        /// <summary>
        /// Source of new chunk arrays; it is null only in an instance built by the deserializing
        /// constructor, and that is what makes CanWrite false.
        /// </summary>
        private readonly IByteBufferPool _bufferPool;
        /// <summary>
        /// Chunk currently being filled. EnsureBufferCapacity may already have linked further empty
        /// chunks after it.
        /// </summary>
        private MemoryChunk _writeChunk;
        private MemoryChunk _readChunk;
        /// <summary>
        /// Index of the next free byte in _writeChunk. It can equal the chunk length, in which case
        /// the next Write moves on to the following chunk.
        /// </summary>
        private int _writeOffset;
        /// <summary>
        /// Index of the next unread byte in _readChunk. Everything has been read when _readChunk is
        /// _writeChunk and this equals _writeOffset.
        /// </summary>
        private int _readOffset;

        public ChunkedMemoryStream(IByteBufferPool bufferPool)
        {
            _bufferPool = bufferPool;
            _writeChunk = AllocateMemoryChunk();
            // Read and write start on the same chunk at offset 0, which Read treats as empty.
            _readChunk = _writeChunk;
        }

        /// <summary>
        /// Rebuilds the chunk list saved by GetObjectData. No pool is set, so the instance accepts
        /// reads only.
        /// </summary>
        public ChunkedMemoryStream(SerializationInfo info, StreamingContext context)
        {
            _readOffset = info.GetInt32("ro");
            _writeOffset = info.GetInt32("wo");

            var buffers = (byte[][])info.GetValue("ba", typeof(byte[][]));
            MemoryChunk currentChunk = null;
            // Walks the saved arrays backwards so each new chunk points at the one built before
            // it, leaving buffers[0] at the head; an empty array leaves both cursors null.
            for (var i = buffers.Length - 1; i >= 0; i--)
            {
                currentChunk = new MemoryChunk { Bytes = buffers[i], Next = currentChunk };
            }
            _readChunk = currentChunk;
            _writeChunk = currentChunk;
            if (_writeChunk != null)
            {
                // The write cursor is placed on the last saved chunk, and _writeOffset is then
                // read against that chunk.
                while (_writeChunk.Next != null)
                {
                    _writeChunk = _writeChunk.Next;
                }
            }
        }

        public enum BufferSize
        {
            Small,
            Medium,
            Large,
        }

        [Serializable]
        public sealed class MemoryChunk
        {
            internal MemoryChunk Next { get; set; }
            internal byte[] Bytes { get; set; }
        }

        public override bool CanRead => true;

        public override bool CanWrite => _bufferPool != null;

        public override bool CanSeek => false;

        public override long Length => throw new NotSupportedException();

        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        /// <summary>
        /// Uses a fresh allocator that creates a new array of size bytes for every chunk; sizes
        /// above 65536 are refused unless force is true.
        /// </summary>
        public static ChunkedMemoryStream Create(int size, bool force = false)
        {
            if (!force && size > 65536)
            {
                const string message = "Be aware of large object heap. Use force flag to skip size check.";
                throw new ArgumentOutOfRangeException(nameof(size), message);
            }
            return new ChunkedMemoryStream(new ByteBufferAllocator(size));
        }

        /// <summary>
        /// Maps the preset to the chunk length in bytes: Small 1024, Medium 8196, Large 65536. Any
        /// other enum value throws.
        /// </summary>
        public static ChunkedMemoryStream Create(BufferSize bufferSize)
        {
            int initialSize;
            switch (bufferSize)
            {
                case BufferSize.Small:
                    initialSize = 1024;
                    break;
                case BufferSize.Medium:
                    initialSize = 8196;
                    break;
                case BufferSize.Large:
                    initialSize = 65536;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(bufferSize));
            }
            return new ChunkedMemoryStream(new ByteBufferAllocator(initialSize));
        }

        public override void Flush()
        {
            // no-op
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Copies up to count bytes and returns how many were copied, which is 0 once everything
        /// written has been read. Example with 1024-byte chunks, 1500 bytes written and none read:
        /// Read(buf, 0, 2000) copies 1024 bytes from the first chunk, moves to the second, copies
        /// 476 and returns 1500.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            var bytesRead = 0;
            while (count > 0 && ((_readChunk != _writeChunk) || (_readOffset != _writeOffset)))
            {
                // Readable bytes left in this chunk: up to the write offset on the write chunk,
                // otherwise to the end of the array.
                var roomInChunk = _readChunk == _writeChunk ? _writeOffset - _readOffset : _readChunk.Bytes.Length - _readOffset;
                if (roomInChunk >= count)
                {
                    Buffer.BlockCopy(_readChunk.Bytes, _readOffset, buffer, offset, count);
                    _readOffset += count;
                    bytesRead += count;
                    offset += count;
                    count = 0;
                }
                else
                {
                    Buffer.BlockCopy(_readChunk.Bytes, _readOffset, buffer, offset, roomInChunk);
                    _readOffset += roomInChunk;
                    // Steps to the next chunk only when one exists; otherwise the cursors now meet
                    // and the loop condition ends the read.
                    if (_readChunk.Next != null)
                    {
                        _readOffset = 0;
                        _readChunk = _readChunk.Next;
                    }
                    bytesRead += roomInChunk;
                    offset += roomInChunk;
                    count -= roomInChunk;
                }
            }
            return bytesRead;
        }

        /// <summary>
        /// Reserves every chunk the data will need before copying, so the loop below can step to
        /// _writeChunk.Next without a null check. Example with 1024-byte chunks and _writeOffset
        /// 1000: writing 100 bytes reserves one new chunk, copies 24 bytes here and 76 into the new
        /// chunk, leaving _writeOffset at 76.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (!CanWrite)
            {
                throw new NotSupportedException("Current memory stream instance is read-only.");
            }
            EnsureBufferCapacity(count);
            while (count > 0)
            {
                var roomInChunk = _writeChunk.Bytes.Length - _writeOffset;
                if (roomInChunk >= count)
                {
                    Buffer.BlockCopy(buffer, offset, _writeChunk.Bytes, _writeOffset, count);
                    _writeOffset += count;
                    count = 0;
                }
                else
                {
                    Buffer.BlockCopy(buffer, offset, _writeChunk.Bytes, _writeOffset, roomInChunk);
                    _writeOffset = 0;
                    _writeChunk = _writeChunk.Next;
                    offset += roomInChunk;
                    count -= roomInChunk;
                }
            }
        }

        /// <summary>
        /// Chunks before the read chunk are not saved, so bytes already consumed there are dropped,
        /// and the saved read offset refers to the first saved array.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Normalize memory chunks because reader chunks are moved on each read.
            var blocksCount = 0;
            for (var chunk = _readChunk; chunk != null; chunk = chunk.Next)
            {
                blocksCount++;
            }
            var buffers = new byte[blocksCount][];
            var i = 0;
            for (var chunk = _readChunk; chunk != null; chunk = chunk.Next)
            {
                buffers[i] = chunk.Bytes;
                i++;
            }
            info.AddValue("ro", _readOffset);
            info.AddValue("wo", _writeOffset);
            info.AddValue("ba", buffers);
        }

        /// <summary>
        /// Subtracts the room left in the write chunk and then in each following chunk, existing or
        /// newly acquired from the pool, until the request fits. A count that already fits adds
        /// nothing.
        /// </summary>
        private void EnsureBufferCapacity(int count)
        {
            count -= (_writeChunk.Bytes.Length - _writeOffset);
            MemoryChunk chunk = _writeChunk;
            while (count > 0)
            {
                if (chunk.Next == null)
                {
                    chunk.Next = new MemoryChunk { Bytes = _bufferPool.AcquireBuffer() };
                    chunk = chunk.Next;
                }
                count -= chunk.Bytes.Length;
            }
        }

        private MemoryChunk AllocateMemoryChunk()
        {
            return new MemoryChunk { Bytes = _bufferPool.AcquireBuffer() };
        }

        /// <summary>
        /// Pool that allocates a new array of the fixed size on every request and does nothing on
        /// release.
        /// </summary>
        private sealed class ByteBufferAllocator : IByteBufferPool
        {
            private readonly int _size;

            public ByteBufferAllocator(int size)
            {
                _size = size;
            }

            public byte[] AcquireBuffer()
            {
                return new byte[_size];
            }

            public void ReleaseBuffer(byte[] buffer)
            {
                // no-op
            }
        }
    }
}
