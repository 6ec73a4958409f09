/*
 * Keeps the three strings of one failed assertion as given, null included, set once by the
 * constructor and read-only afterwards.
 */
namespace GarlaDor
{
    /// <summary>
    /// One failed assertion as AssertTraceListener logs it.
    /// </summary>
    internal sealed class Assertion
    {
        public Assertion(string message, string detailedMessage, string methodName)
        {
            Message = message;
            DetailedMessage = detailedMessage;
            MethodName = methodName;
        }

        public string Message { get; }

        public string DetailedMessage { get; }

        public string MethodName { get; }
    }
}
