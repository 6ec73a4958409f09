namespace GarlaDor.Model
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This class provides methods to interface with the GarlaDor Logaritm plug-in.
    /// </summary>
    [Guid("E50729E0-5E1A-48DD-8FED-EA1910575170"), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class Log : MarshalByRefObject
    {
        /// <summary>
        /// Shared by every Log instance; stays null until LogLine opens the file, so UserLog writes
        /// to the console until then.
        /// </summary>
        private static StreamWriter s_Log;
        private static bool s_Initialized;

        /// <summary>
        /// Constructs a new object of the type GarlaDor.Model.Log.
        /// </summary>
        public Log() {}

        /// <summary>
        /// Writes user defined text into a log file.
        /// </summary>
        /// <param name="Text">Text to be delivered to logaritm</param>
        /// <returns>
        /// True if successful, else false.
        /// </returns>
		public bool UserLog(string Text)
		{
            // UserLog never opens the file itself, and it returns true whichever target it writes
            // to.
            if (null != s_Log)
            {
                s_Log.WriteLine(Text);
            }
            else
            {
                Console.WriteLine(Text);
            }
			return true;
		}

        internal static bool LogLine(string Text)
        {
            // log to own file in case of problems
            if (false == s_Initialized) 
            {
                try
                {
                    // FileMode.Create truncates any earlier dotlog.txt, and FileShare.Read lets
                    // other processes read it while it is open.
                    var Fs = new FileStream("dotlog.txt", FileMode.Create, FileAccess.Write, FileShare.Read);
                    s_Log = new StreamWriter(Fs);
                    // Set only after the writer exists, so a failed open is tried again on the
                    // next LogLine call.
                    s_Initialized = true;
                }
                catch (Exception )
                {
                    // On failure the text still goes to the console below, and LogLine still
                    // returns true.
                    Console.WriteLine("Could not open file dotlog.txt!");
                }
            }
            if (null != s_Log)
            {
                s_Log.WriteLine(Text);
            }
            else
            {
                Console.WriteLine(Text);
            }

            return true;
        }

        internal static bool LogOff()
        {
            // s_Initialized is true only once s_Log is assigned, so the flush cannot hit a null
            // writer.
            if (s_Initialized)
            {
                // Flushes without closing, so LogLine and UserLog can keep writing to the same
                // file afterwards.
                s_Log.Flush();
            }
            return true;
        }

    }
}
