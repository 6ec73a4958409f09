using Brimeto.Remoting;

using GarlaDor.Drawing.UI;

namespace GarlaDor.Drawing.Automation
{
    /// <summary>
    /// Status of the operation of making drawings
    /// </summary>
    public enum AutoDrawingsStatusEnum
    {
        /// <summary>
        /// Zero means success; any other value is a failure reason.
        /// </summary>
        OPERATION_OK = 0,
        OPERATION_FAILED = 1,
        ERROR_NUMBERING_NOT_UPTODATE = 2,
        ERROR_DRAWING_EDITOR_MUST_BE_CLOSED = 3,
    }
}
