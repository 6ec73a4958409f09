// Stands in for the remoting library's local channel: a loopback socket found through a file named after the channel.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Brimeto.Remoting.Channels.Ipc
{
    /// <summary>
    /// A channel is served by a listening loopback socket whose port is kept in a file named after
    /// the channel, in a folder of this user. Messages are frames: a length, then the bytes.
    /// </summary>
    internal static class Channel
    {
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "brimeto-remoting-" + Environment.UserName);

        public static TcpListener Listen(string channelName)
        {
            if (Exists(channelName))
            {
                throw new RemotingException("Channel " + channelName + " is already served.");
            }
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            System.IO.Directory.CreateDirectory(Folder);
            File.WriteAllText(PathOf(channelName), ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            return listener;
        }

        public static void Close(string channelName, TcpListener listener)
        {
            listener.Stop();
            try
            {
                File.Delete(PathOf(channelName));
            }
            catch (IOException)
            {
            }
        }

        public static bool Exists(string channelName)
        {
            try
            {
                Connect(channelName).Close();
                return true;
            }
            catch (RemotingIOException)
            {
                return false;
            }
        }

        public static TcpClient Connect(string channelName)
        {
            var path = PathOf(channelName);
            try
            {
                var port = int.Parse(File.ReadAllText(path));
                var client = new TcpClient();
                client.Connect(IPAddress.Loopback, port);
                client.NoDelay = true;
                return client;
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is FormatException || e is UnauthorizedAccessException)
            {
                throw new RemotingIOException("No one serves channel " + channelName + ".", e);
            }
        }

        public static void WriteFrame(Stream stream, byte[] message)
        {
            var frame = new byte[4 + message.Length];
            BitConverter.GetBytes(message.Length).CopyTo(frame, 0);
            message.CopyTo(frame, 4);
            stream.Write(frame, 0, frame.Length);
        }

        /// <summary>Reads one frame; null when the other side closed the connection.</summary>
        public static byte[] ReadFrame(Stream stream)
        {
            var length = ReadExactly(stream, 4);
            return length == null ? null : ReadExactly(stream, BitConverter.ToInt32(length, 0)) ?? throw new IOException("Frame cut short.");
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    return null;
                }
                read += n;
            }
            return buffer;
        }

        /// <summary>The file of a channel: characters that are not safe in file names become their code.</summary>
        private static string PathOf(string channelName)
        {
            var name = new StringBuilder();
            foreach (char ch in channelName)
            {
                if (char.IsLetterOrDigit(ch) || ch == '-' || ch == '.')
                {
                    name.Append(ch);
                }
                else
                {
                    name.Append('_').Append(((int)ch).ToString("x"));
                }
            }
            return Path.Combine(Folder, name.ToString());
        }
    }
}
