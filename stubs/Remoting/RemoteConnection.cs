// Stands in for the remoting library's connection: buffers one request or response and moves it over the channel.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Ipc;
using Brimeto.Remoting.Formatters;

namespace Brimeto.Remoting
{
    internal sealed class RemoteConnection : IRemoteConnection
    {
        /// <summary>Byte that opens every marker, so a marker read where a value stands (or the reverse) is caught.</summary>
        private const byte MarkerTag = 0xF5;

        private static readonly Dictionary<string, Stack<TcpClient>> Idle = new Dictionary<string, Stack<TcpClient>>();
        private readonly MemoryStream output = new MemoryStream();
        private readonly string channelName;
        private Stream stream;
        private TcpClient client;
        private bool answered;

        private RemoteConnection(string channelName, Stream stream, byte[] request)
        {
            this.channelName = channelName;
            this.stream = stream;
            Writer = new BinaryWriter(output);
            if (request != null)
            {
                Reader = new BinaryReader(new MemoryStream(request));
            }
        }

        public BinaryWriter Writer { get; }

        public BinaryReader Reader { get; private set; }

        /// <summary>True once a serving connection has sent its response.</summary>
        public bool Responded { get; private set; }

        /// <summary>A call to the channel: the request is sent on Flush.</summary>
        public static RemoteConnection ForCall(string channelName, CommandType commandType)
        {
            var c = new RemoteConnection(channelName, null, null);
            c.Writer.Write((int)commandType);
            return c;
        }

        /// <summary>The serving side of a received request: the response goes back on the stream.</summary>
        public static RemoteConnection ForRequest(Stream stream, byte[] request)
        {
            return new RemoteConnection(null, stream, request);
        }

        public static RemoteConnection Of(IRemoteConnection c)
        {
            return c as RemoteConnection ?? throw new ArgumentException("Not a connection of this library.", nameof(c));
        }

        public void SerializeControlData<T>(in T controlData) where T : struct
        {
            Writer.Write(MarkerTag);
            Writer.Write(Convert.ToInt32(controlData));
        }

        public void SerializeSpecial<T>(in T controlData) where T : struct
        {
            SerializeControlData(controlData);
        }

        public void SerializeUnmanaged<T>(in T value)
        {
            ValueFormatter.Write(Writer, typeof(T), value);
        }

        /// <summary>An array named by its element type: the same as the whole array through the generic overload.</summary>
        public void SerializeUnmanaged<T>(T[] value)
        {
            ValueFormatter.Write(Writer, typeof(T[]), value);
        }

        public void SerializeString(string value)
        {
            ValueFormatter.Write(Writer, typeof(string), value);
        }

        public void SerializeObject<T>(in T value)
        {
            ValueFormatter.Write(Writer, typeof(T), value);
        }

        public void SerializeException(Exception exception)
        {
            WriteException(exception);
        }

        /// <summary>
        /// Checks that a marker stands here. Its name is not compared: the generated pieces name the
        /// same marker differently on the two sides (a string written after Null and expected after
        /// String), so only its place in the stream is checked.
        /// </summary>
        public void DeserializeSpecialExpected<T>(T expected) where T : struct
        {
            ReadMarker(expected.ToString());
        }

        public void DeserializeAny<T>(out T value, object state = null)
        {
            ReadMarker("before a " + typeof(T).Name);
            value = (T)ValueFormatter.Read(Reader, typeof(T));
        }

        /// <summary>An array named by its element type: the same as the whole array through the generic overload.</summary>
        public void DeserializeAny<T>(out T[] value, object state = null)
        {
            ReadMarker("before a " + typeof(T).Name + "[]");
            value = (T[])ValueFormatter.Read(Reader, typeof(T[]));
        }

        private void ReadMarker(string expected)
        {
            var position = Reader.BaseStream.Position;
            if (position >= Reader.BaseStream.Length || Reader.ReadByte() != MarkerTag)
            {
                throw new RemotingException("Format marker " + expected + " expected at byte " + position + ", but the other side wrote a value or nothing there.");
            }
            Reader.ReadInt32();
        }

        public void DeserializeString(out string value)
        {
            value = (string)ValueFormatter.Read(Reader, typeof(string));
        }

        public void DeserializeException(out Exception exception)
        {
            exception = ReadException();
        }

        public void Flush()
        {
            var message = output.ToArray();
            output.SetLength(0);
            if (channelName == null)
            {
                Channel.WriteFrame(stream, message);
                Responded = true;
                return;
            }
            try
            {
                if (client == null)
                {
                    client = TakeIdle(channelName);
                    if (client != null)
                    {
                        try
                        {
                            Exchange(message);
                            return;
                        }
                        catch (IOException)
                        {
                            // The idle connection was closed by the other side meanwhile: call again on a new one.
                            client.Close();
                        }
                    }
                    client = Channel.Connect(channelName);
                }
                Exchange(message);
            }
            catch (IOException e)
            {
                throw new RemotingIOException("Call on channel " + channelName + " failed.", e);
            }
            catch (SocketException e)
            {
                throw new RemotingIOException("Call on channel " + channelName + " failed.", e);
            }
            catch (ObjectDisposedException e)
            {
                throw new RemotingIOException("Call on channel " + channelName + " failed.", e);
            }
        }

        private void Exchange(byte[] message)
        {
            answered = false;
            // A connection closed on this side meanwhile (e.g. at process exit) is a broken one.
            stream = client.Connected ? client.GetStream() : throw new IOException("The connection to channel " + channelName + " is closed.");
            Channel.WriteFrame(stream, message);
            var response = Channel.ReadFrame(stream) ?? throw new IOException("Channel " + channelName + " closed the connection.");
            Reader = new BinaryReader(new MemoryStream(response));
            answered = true;
        }

        /// <summary>A connection whose call was answered is kept for the next call on the channel; others are closed.</summary>
        public void Dispose()
        {
            if (client != null && answered)
            {
                lock (Idle)
                {
                    if (!Idle.TryGetValue(channelName, out var idle))
                    {
                        Idle[channelName] = idle = new Stack<TcpClient>();
                    }
                    idle.Push(client);
                }
            }
            else
            {
                client?.Close();
            }
            client = null;
        }

        private static TcpClient TakeIdle(string channelName)
        {
            lock (Idle)
            {
                return Idle.TryGetValue(channelName, out var idle) && idle.Count > 0 ? idle.Pop() : null;
            }
        }

        /// <summary>An exception travels as its binary-formatted self, or as its type and message when it cannot be formatted.</summary>
        public void WriteException(Exception exception)
        {
            Writer.Write(exception != null);
            if (exception == null)
            {
                return;
            }
            byte[] formatted;
            try
            {
                var buffer = new MemoryStream();
                new BinaryFormatter().Serialize(buffer, exception);
                formatted = buffer.ToArray();
            }
            catch (Exception)
            {
                formatted = new byte[0];
            }
            Writer.Write(exception.GetType().FullName + ": " + exception.Message);
            Writer.Write(formatted.Length);
            Writer.Write(formatted);
        }

        public Exception ReadException()
        {
            if (!Reader.ReadBoolean())
            {
                return null;
            }
            var text = Reader.ReadString();
            var formatted = Reader.ReadBytes(Reader.ReadInt32());
            try
            {
                return (Exception)new BinaryFormatter().Deserialize(new MemoryStream(formatted));
            }
            catch (Exception)
            {
                return new RemotingException(text);
            }
        }
    }
}
