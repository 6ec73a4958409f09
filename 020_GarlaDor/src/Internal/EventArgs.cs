/*
 * Carries one value of any type as event data. The value is set once in the constructor and read
 * through EventData; Run uses it to pass an exception to ErrorHandler.
 */
using System;

namespace GarlaDor.Internal
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes", 
        Justification = "Generic EventArgs with one type for the data is enough, no need for a separate class with the one type.")]
    internal class EventArgs<T> : EventArgs
    {
        private T _data;
        public EventArgs(T eventData)
        {
            _data = eventData;
        }

        public T EventData
        {
            get { return _data; }
        }
    }
}
