namespace GarlaDor.DrawingInternal
{
    // The success code under the names the callers use. It is the constant 0, so it compares both
    // with the ReturnValuesEnum results (0 is DOT_GR_OPERATION_OK) and with the int results of the
    // attribute handlers (which answer nonzero for success, so those callers test != 0).

    internal static class ReturnCodes
    {
        internal const int RETURN_SUCCESSFUL = 0;
    }

    internal static class GarlaDorReturnValue
    {
        internal const int OK = 0;
    }

    internal static class StatusEnum
    {
        internal const int SUCCEEDED = 0;
    }
}
