using System;
using System.Collections.ObjectModel;

namespace PribeDex.Interop
{
    /// <summary>One line of the log shown in the export window.</summary>
    public class LogEntry
    {
        public DateTime Time { get; set; }
        public Log.MessageType MessageType { get; set; }
        public string Text { get; set; }
        /// <summary>The guid of the object a ProcessingObject line is about, as text.</summary>
        public string ObjectGuidString { get; set; }
    }

    /// <summary>The export log: entries in order, bound to the window's grid.</summary>
    public class Log : ObservableCollection<LogEntry>
    {
        public enum MessageType { Message, Completed, Warning, Error, ProcessingObject }

        public void Message(string format, params object[] args) { Add(MessageType.Message, format, args); }

        public void CompletedMessage(string format, params object[] args) { Add(MessageType.Completed, format, args); }

        public void WarningMessage(string format, params object[] args) { Add(MessageType.Warning, format, args); }

        public void ErrorMessage(string format, params object[] args) { Add(MessageType.Error, format, args); }

        /// <summary>A line about one object; its key (the object's guid) can be copied from the log.</summary>
        public void ProcessingObjectMessage(string message, object key)
        {
            Add(new LogEntry { Time = DateTime.Now, MessageType = MessageType.ProcessingObject, Text = message, ObjectGuidString = key?.ToString() });
        }

        private void Add(MessageType type, string format, object[] args)
        {
            string text = args == null || args.Length == 0 ? format : string.Format(format, args);
            Add(new LogEntry { Time = DateTime.Now, MessageType = type, Text = text });
        }
    }
}
