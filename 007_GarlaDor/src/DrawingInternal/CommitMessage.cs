/*
 * Holds one string constant, the prefix named TsCommand.
 */
using System;

namespace GarlaDor.DrawingInternal
{
    public static class CommitMessage
    {
        public const String TsCommand = "TsCommand:";
    }
}
