// Stand-in for the environment web service: starts the server from the command line.
using System;
using System.IO;
using System.Threading;

namespace EnvironmentServer;

public static class Program
{
    /// <summary>
    /// EnvironmentServer.exe PORT [DATA_DIR] [TOKEN=USER@ORGANIZATION ...]; each token is accepted for 24 hours.
    /// </summary>
    public static int Main(string[] args)
    {
        if (args.Length == 0 || !int.TryParse(args[0], out int port))
        {
            Console.Error.WriteLine("usage: EnvironmentServer.exe PORT [DATA_DIR] [TOKEN=USER@ORGANIZATION ...]");
            return 2;
        }

        string dataDir = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "EnvironmentServer");
        var server = new StandInServer(port, dataDir);
        for (int i = 2; i < args.Length; i++)
        {
            string[] token = args[i].Split('=', '@');
            server.AddToken(token[0], token[1], token.Length > 2 ? token[2] : "", DateTime.UtcNow.AddHours(24));
        }

        server.Start();
        Console.WriteLine("Listening on " + server.BaseUrl + " (data in " + dataDir + ")");
        new ManualResetEvent(false).WaitOne();
        return 0;
    }
}
