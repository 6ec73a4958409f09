/*
 * When both the TEAMCITY_VERSION and XSBIN environment variables are set, this listener replaces
 * every Debug listener, so failed assertions are written to a log file in the XSBIN directory
 * instead of showing a dialog. The constructor empties the log and registers itself, and each Fail
 * walks the stack to name the method that asserted.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace GarlaDor
{
    public sealed class AssertTraceListener : DefaultTraceListener
    {
        public AssertTraceListener() : this("AssertTraceListener") 
        {
        }
        public AssertTraceListener(string name)
        {
            string tsTestBuild = System.Environment.GetEnvironmentVariable("TEAMCITY_VERSION");
            string XsBin = System.Environment.GetEnvironmentVariable("XSBIN");
            // If either variable is missing, the constructor returns before registering, so Debug
            // keeps its existing listeners.
            if (string.IsNullOrEmpty(tsTestBuild) || string.IsNullOrEmpty(XsBin)) 
                return;
            
            this.AssertUiEnabled = false;
            Name = name;
            LogFileName = Path.Combine(XsBin, "TeamcityAssertLog.log");
            try
            {
                // Opening without append empties any earlier log; errors creating the file are
                // swallowed.
                using (StreamWriter sw = new StreamWriter(LogFileName))
                {
                    sw.WriteLine("Init AssertTrace Listener");
                }
            }
            catch (Exception) { }
            // Clearing first removes the default listener, so asserts no longer reach its output
            // or dialog.
            Debug.Listeners.Clear();
            Debug.Listeners.Add(this);
        }
        public override void Fail(string message, string detailMessage)
        {
            Assertion assert = new Assertion(message, detailMessage, GetAssertionMethodName());
            using (StreamWriter w = File.AppendText(LogFileName))
            {
                w.WriteLine(DateTime.Now + " : Teamcity TS Asserted : " + assert.MethodName + " : " + assert.Message + " : " + assert.DetailedMessage);
            }
        }
        public override void Fail(string message)
        {
            Fail(message, null);
        }
        string GetAssertionMethodName()
        {
            StackTrace myTrace = new StackTrace();
            System.Diagnostics.StackFrame sf;

            int i = 0;
            // Frames are searched outward for Debug.Assert or Debug.Fail, and i is then moved one
            // past it, onto the caller; with no match, i ends at FrameCount.
            for (i = 0; i < myTrace.FrameCount; i++)
            {
                System.Reflection.MethodBase mb = myTrace.GetFrame(i).GetMethod();
                if (null != mb)
                {
                    if (!mb.ReflectedType.ToString().Equals("System.Diagnostics.Debug"))
                    {
                        continue;
                    }
                    else
                    {
                        if (mb.Name.Equals("Assert") || mb.Name.Equals("Fail"))
                        {
                            i++;
                            break;
                        }
                    }
                }
            }

            // Skipping i frames from this same method makes frame 0 that caller; if nothing is
            // left, GetFrame(0) returns null and an empty name results.
            myTrace = new StackTrace(i, true);
            sf = myTrace.GetFrame(0);
            if (null == sf)
            {
                return string.Empty;
            }

            StringBuilder AssertMethodName = new StringBuilder();
            AssertMethodName.AppendFormat("{0}.{1}", sf.GetMethod().ReflectedType.FullName, sf.GetMethod().Name);

            return AssertMethodName.ToString();
        }

    }

}
