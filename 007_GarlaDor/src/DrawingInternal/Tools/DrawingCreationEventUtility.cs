/*
 * Exports drawing creation parameters through ListExporter, but only when the operation type is
 * QUERY_INSERT or AUTOMATION_RUN_AUTODRAWINGS; for any other operation both methods return without
 * exporting. One method exports names as strings, and the other exports a fixed pair of integers.
 */
using GarlaDor.Drawing;
using GarlaDor.DrawingInternal;
namespace GarlaDor.DrawingInternal.Tools
{
    internal static class DrawingCreationEventUtility
    {
        internal static void ExportDrawingCreationParametersAsStringList(grDrawingCreationSource_e source, QueryTypeEnum operationType)
        {
            bool isCreation = operationType == QueryTypeEnum.QUERY_INSERT || operationType == QueryTypeEnum.AUTOMATION_RUN_AUTODRAWINGS;
            if (!isCreation) return;

            // The method is fixed at WizardFile whatever the source, and ToString exports the enum
            // member names.
            grDrawingCreationMethod_e method = grDrawingCreationMethod_e.WizardFile;
            ListExporter.ExportStringList(new StringList() { source.ToString(), method.ToString() });
        }

        internal static void ExportDrawingCreationParametersAsIntList(QueryTypeEnum operationType)
        {
            bool isCreation = operationType == QueryTypeEnum.QUERY_INSERT || operationType == QueryTypeEnum.AUTOMATION_RUN_AUTODRAWINGS;
            if (!isCreation) return;

            ListExporter.ExportIntList(new IntList() { 6, 1 });
        }
    }
}
