/*
 * Prefixes a message with the current local time in square brackets.
 */
using System;

namespace Tekla.Environment.Api.Client.Helpers
{
    public static class TraceMsgFormatter
    {
        public static string FormatTraceMessage(string message)
        {
            return $"[{DateTime.Now}] : {message}";
        }
    }
}
