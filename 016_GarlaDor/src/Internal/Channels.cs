/*
 * Builds remoting channel names from a caller-given prefix, the product name, the session and the
 * file version, and lists the machine's named pipes. Product, version, process and session values
 * are read once, when the class initializes. GenerateUniqueRemotingChannel switches to a
 * per-process session name only when the main application finds its usual channel already taken.
 * It then writes that session name back to SESSIONNAME, so later reads in this process see it.
 */
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Ipc;
using System;
using System.Linq;
using System.IO;
using System.Security.AccessControl;
using System.Collections.Generic;
using System.Diagnostics;

namespace GarlaDor.Internal
{
    public static class Channels
    {
        private static readonly FileVersionInfo MainVersionInfo = FileVersionInfo.GetVersionInfo(typeof(Channels).Assembly.Location);
        private static readonly string MainProductName = MainVersionInfo.ProductName.Replace(" ", "");
        private static readonly string FileVersion = MainVersionInfo.FileVersion;
        private static readonly Process CurrentProcess = Process.GetCurrentProcess();
        private static readonly bool IsMainApplication = CurrentProcess.ProcessName.Equals("garlador", StringComparison.InvariantCultureIgnoreCase);
        private static readonly string CurrentProcessID = CurrentProcess.Id.ToString();
        /// <summary>
        /// Read once at type initialization: SESSIONNAME, or "Console" when unset, with no process
        /// ID appended; later changes to the variable do not alter it.
        /// </summary>
        private static readonly string SessionId = GetSessionInfo("");

        /// <summary>
        /// The native counterpart is called next to Environment.SetEnvironmentVariable, so the new
        /// SESSIONNAME is set in both places.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("garlador_application.dll", EntryPoint = "SetEnvironmentVariable")]
        private static extern void SetEnvironmentVariable(string name, string value);

        public static string GenerateUniqueRemotingChannel( string channelMainName)
            {
	
	            //  nombre del PIPE ANSI... Importante nombre único, usando la ProductName.sessionInstanceID.process
	            string remotingPortName = channelMainName + "-" + MainProductName;	            		
	            // Example: channel "Svc", product "GarlaDor", session "Console", version
	            // "1.2" gives "Svc-GarlaDor-Console:1.2".
	            string channelName = remotingPortName + "-" + SessionId + ":" + FileVersion;

                // The name changes only for a process named garlador, in the default AppDomain,
                // when a service with the first name already exists. Example: with SESSIONNAME
                // unset and process 4242, the session is "Console-4242" and the channel is
                // "Svc-GarlaDor-Console-4242:1.2".
                if (IsMainApplication &&
                    Brimeto.Remoting.RemotingService.Exists(channelName) &&
                    AppDomain.CurrentDomain.IsDefaultAppDomain())
                {
                    string sessionInfo = GetSessionInfo(CurrentProcessID);
                    Environment.SetEnvironmentVariable("SESSIONNAME", sessionInfo);
                    SetEnvironmentVariable("SESSIONNAME", sessionInfo);
                    channelName = remotingPortName + "-" + sessionInfo + ":" + FileVersion;
                }

	            return channelName;
	
            }

        /// <summary>
        /// Returns SESSIONNAME, or "Console" when it is null or empty, and appends "-" plus pid
        /// unless pid is empty or already contained; after the rename above, a second call returns
        /// "Console-4242" again.
        /// </summary>
        private static string GetSessionInfo(string pid = "")
            {
            var result = Environment.GetEnvironmentVariable("SESSIONNAME");
            if (string.IsNullOrEmpty(result))
            {
                result = "Console";
            }

            if (!string.IsNullOrEmpty(pid) && !result.Contains(pid))
            {
                result += "-" + pid;
            }

            return result;
            }

        private static IEnumerable<string> EnumeratePipes()
        {
            using (IEnumerator<string> enumerator = Directory.EnumerateFiles(@"\\.\pipe\").GetEnumerator())
            {
                while (MoveNextWithRetry(enumerator))
                {
                    yield return enumerator.Current;
                }
            }
        }

        /// <summary>
        /// Retries MoveNext up to 10 times while it throws ArgumentException and returns false once
        /// every attempt fails, which ends EnumeratePipes quietly; other exceptions propagate.
        /// </summary>
        internal static bool MoveNextWithRetry(System.Collections.IEnumerator enumerator)
        {
            for (int attempt = 0; attempt < 10; attempt++)
            {
                try
                {
                    return enumerator.MoveNext();
                }
                catch (ArgumentException)
                {
                }
            }

            return false;
        }
    }
}
