/*
 * Sends partial cloning requests to a native handler reached through
 * DelegateProxy.Delegate.ExportCloningHandler. Each public method builds a command string and a
 * parameter string and passes them through DbOperation, which returns a success flag and any
 * output text. The command string tells the handler which request this is, because all three
 * methods pass the same query type. Only GetViewMatchingScore reads the handler's output.
 */
using System;

namespace GarlaDor.DrawingInternal
{
    public static class CloningManager
    {
        /// <summary>
        /// These values go into Command.Value and select the handler action, so renaming them
        /// changes what the handler receives.
        /// </summary>
        static private string PartialCloningSettingsChange = "PartialCloningSettingsChange";
        static private string PartialCloningCloneView = "PartialCloningCloneView";
        static private string ViewMatchScore = "ViewMatchScore";

        /// <summary>
        /// Packs command, parameter and the current output into one struct and passes it by ref. A
        /// status of 0 means failure: returnValue becomes false and outputParam is left exactly as
        /// the caller passed it.
        /// </summary>
        static private void DbOperation(
                QueryTypeEnum            operationType,
                dotGrString_t            command,
                dotGrString_t            parameter,
                ref dotGrString_t        outputParam,
                out bool                 returnValue)
        {
            dotGrCloningHandler_t data = new dotGrCloningHandler_t();
            data.Command = command;
            data.Parameter = parameter;
            data.OutputParameter = outputParam;

            int _status = DelegateProxy.Delegate.ExportCloningHandler(ref data);

            if(_status == 0)
            {
                returnValue = false;
                return;
            }

            returnValue = true;

            // Output is copied back only on success, after the handler may have filled
            // data.OutputParameter.
            outputParam = data.OutputParameter;
        }

        public static void SetPartialCloningSettings(String settings)
        {
            bool returnValue = false;
            dotGrString_t Command = new dotGrString_t();
            Command.Value = PartialCloningSettingsChange;
            dotGrString_t Param = new dotGrString_t();
            Param.Value = settings;
            dotGrString_t tmpResult = new dotGrString_t();
            // The success flag and output are discarded, so a rejected settings string goes
            // unreported.
            DbOperation(QueryTypeEnum.HANDLER_SET_PARTIAL_CLONING_OPERATION, Command, Param, ref tmpResult, out returnValue);
        }

        public static void CloneView(int targetViewId, int sourceViewId, int sourceDrawingId)
        {
            bool returnValue = false;
            dotGrString_t Command = new dotGrString_t();
            Command.Value = PartialCloningCloneView;
            dotGrString_t Param = new dotGrString_t();
            // Example: targetViewId 5, sourceViewId 7, sourceDrawingId 2 give "TV:5;SV:7;SD:2;".
            Param.Value = "TV:" + targetViewId.ToString() + ";" +
                    "SV:" + sourceViewId.ToString() + ";" +
                    "SD:" + sourceDrawingId.ToString() + ";";
            dotGrString_t tmpResult = new dotGrString_t();
            DbOperation(QueryTypeEnum.HANDLER_SET_PARTIAL_CLONING_OPERATION, Command, Param, ref tmpResult, out returnValue);
        }

        public static double GetViewMatchingScore(int targetViewId, int sourceViewId, int sourceDrawingId)
        {
            double matchScore = 0.0;
            bool returnValue = false;
            dotGrString_t Command = new dotGrString_t();
            Command.Value = ViewMatchScore;
            dotGrString_t Param = new dotGrString_t();
            Param.Value = "TV:" + targetViewId.ToString() + ";" +
                    "SV:" + sourceViewId.ToString() + ";" +
                    "SD:" + sourceDrawingId.ToString() + ";";
            dotGrString_t tmpResult = new dotGrString_t();
            DbOperation(QueryTypeEnum.HANDLER_SET_PARTIAL_CLONING_OPERATION, Command, Param, ref tmpResult, out returnValue);
            // If the handler reports failure, the method returns the initial 0.0.
            if (returnValue)
            {
                // Invariant culture makes "0.75" parse the same in any locale; non-numeric output
                // makes double.Parse throw FormatException.
                matchScore = double.Parse(tmpResult.Value, System.Globalization.CultureInfo.InvariantCulture);
            }
            return matchScore;
        }
    }
}
