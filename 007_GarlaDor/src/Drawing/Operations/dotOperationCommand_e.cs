/*
 * Numbered commands for merging marks, splitting marks and getting object layers.
 */
namespace GarlaDor.Drawing.Operations
{
    internal enum dotOperationCommand_e
    {
        MergeMarks = 0,
        SplitMarks = 1,
        GetObjectLayers = 2,
    }
}
