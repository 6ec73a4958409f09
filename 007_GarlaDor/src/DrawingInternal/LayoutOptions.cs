/*
 * Reads and writes layout editor options by sending SetOption, GetOption or GetOptionType
 * commands. Their single parameter string packs the option number, a one-letter type tag and, for
 * setters, the value, separated by semicolons. Each public method goes through a DbOperation
 * overload chosen by the out type it needs. All of these share DbOperationCommon, which builds the
 * handler with an empty table and the client id and passes it by reference to
 * DelegateProxy.Delegate.ExportLayoutHandler. Each overload reads its typed result field only when
 * that call returns non-zero, and otherwise yields false, 0, 0d or a new dotGrString_t.
 */
using System;

namespace GarlaDor.DrawingInternal
{
    public static class LayoutOptions
    {
        #region Commands
        /// <summary>
        /// Whether a call reads or writes is decided by the command here, not by QueryType, since
        /// every method in this class sends HANDLER_LAYOUT_EDITOR_OPERATION.
        /// </summary>
        private const string SetOptionCmd = "SetOption";
        private const string GetOptionCmd = "GetOption";
        private const string GetOptionTypeCmd = "GetOptionType";
        #endregion

        /// <summary>
        /// Sets the drawing type allowed.
        /// </summary>
        /// <param name="drawingType">Type of the drawing.</param>
        /// <param name="Allowed">if set to <c>true</c> [allowed].</param>
        public static void SetDrawingTypeAllowed(int drawingType, bool Allowed)
        {
            bool returnValue = false;

            dotGrString_t str = new dotGrString_t();
            str.ToStruct(SetOptionCmd);
            dotGrString_t param = new dotGrString_t();
            // Packs a fixed leading 1, the drawing type and the flag as 1/0; drawingType 4 with
            // Allowed true gives "1;4;1". The bool answer is discarded.
            param.ToStruct(String.Format("{0};{1};{2}", 1, drawingType, Allowed ? 1 : 0));
                        
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, param, out returnValue);
        }
        /// <summary>
        /// Determines whether the specified drawing type is allowed.
        /// </summary>
        /// <param name="drawingType">Type of the drawing.</param>
        /// <returns>true if the drawing type is allowed</returns>
        public static bool GetDrawingTypeAllowed(int drawingType)
        {
            bool returnValue = false;

            dotGrString_t str = new dotGrString_t();
            str.ToStruct(GetOptionCmd);
            dotGrString_t param = new dotGrString_t();
            // Same packing without the flag, for example "1;4". The method returns false when the
            // handler call fails.
            param.ToStruct(String.Format("{0};{1}", 1, drawingType));
            
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, param, out returnValue);

            return returnValue;
        }
        /// <summary>
        /// Sets the an option in the layout editor.
        /// </summary>
        /// <param name="option">The option.</param>
        /// <param name="newValue">The new value.</param>
        public static void SetOption(LayoutOptionEnum option, int newValue)
        {
            bool returnValue = false;

            dotGrString_t str = new dotGrString_t();
            str.ToStruct(SetOptionCmd);
            dotGrString_t param = new dotGrString_t();
            // Tag i marks an int value: an option whose number is 7, set to 42, sends "7;i;42".
            param.ToStruct(String.Format("{0};i;{1}", (int)option, newValue));
            
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, param, out returnValue);
        }
        /// <summary>
        /// Sets an option in the layout editor.
        /// </summary>
        /// <param name="option">The option.</param>
        /// <param name="newValue">The new value.</param>
        public static void SetOption(LayoutOptionEnum option, String newValue)
        {
            bool returnValue = false;

            dotGrString_t str = new dotGrString_t();
            str.ToStruct(SetOptionCmd);
            dotGrString_t param = new dotGrString_t();
            // Tag s; the string is inserted unchanged after the second semicolon.
            param.ToStruct(String.Format("{0};s;{1}", (int)option, newValue ));

            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, param, out returnValue);
        }
        /// <summary>
        /// Sets an option in the layout editor.
        /// </summary>
        /// <param name="option">The option.</param>
        /// <param name="newValue">The new value.</param>
        public static void SetOption(LayoutOptionEnum option, double newValue)
        {
            bool returnValue = false;

            dotGrString_t str = new dotGrString_t();
            str.ToStruct(SetOptionCmd);
            dotGrString_t param = new dotGrString_t();
            // The double is formatted with the invariant culture, so 2.5
            // is sent as "2.5".
            param.ToStruct(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0};d;{1}", (int)option, newValue));

            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, param, out returnValue);
        }
        /// <summary>
        /// Gets the an option in the layout editor as an integer
        /// </summary>
        /// <param name="option">The option.</param>
        public static int GetOptionInt(LayoutOptionEnum option)
        {
            int retVal = 0;

            dotGrString_t str = new dotGrString_t();
            str.ToStruct(GetOptionCmd);
            dotGrString_t param = new dotGrString_t();
            // Getter parameters stop after the tag, as in "7;i"; the answer arrives in
            // IntReturnValue and is 0 when the call fails.
            param.ToStruct(String.Format("{0};i", (int)option));

            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, param, out retVal);

            return retVal;
        }

        /// <summary>
        /// Gets the option in the layout editor as a string.
        /// </summary>
        /// <param name="option">The option.</param>
        public static String GetOptionStr(LayoutOptionEnum option)
        {
            dotGrString_t str = new dotGrString_t();
            str.ToStruct(GetOptionCmd);
            dotGrString_t param = new dotGrString_t();
            param.ToStruct(String.Format("{0};s", (int)option));

            // The answer comes back as a dotGrString_t and is converted with FromStruct into ret,
            // which starts as String.Empty.
            dotGrString_t retVal = new dotGrString_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, param, out retVal);
            String ret = String.Empty;
            retVal.FromStruct(ref ret);
            return ret;
        }

        /// <summary>
        /// Gets the option in the layout editor as a double.
        /// </summary>
        /// <param name="option">The option.</param>
        public static double GetOptionDouble(LayoutOptionEnum option)
        {
            // The answer is read from DoubleReturnValue rather than parsed from text, so no
            // culture is involved on the way back.
            double retVal = 0;
            dotGrString_t str = new dotGrString_t();
            str.ToStruct(GetOptionCmd);
            dotGrString_t param = new dotGrString_t();
            param.ToStruct(String.Format("{0};d", (int)option));

            
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, param, out retVal);

            return retVal;
        }

        /// <summary>
        /// Gets the option type in the layout editor.
        /// </summary>
        /// <param name="option">The option.</param>
        public static LayoutOptionTypeEnum GetOptionType(LayoutOptionEnum option)
        {
            int retVal = 0;
            dotGrString_t str = new dotGrString_t();
            str.ToStruct(GetOptionTypeCmd);
            dotGrString_t param = new dotGrString_t();
            // Only the option number is sent, with no tag. The int answer is cast straight to
            // LayoutOptionTypeEnum, so a failed call yields that enum's 0 value.
            param.ToStruct(String.Format("{0}", (int)option));

            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, param, out retVal);

            return (LayoutOptionTypeEnum)retVal;
        }

        #region Database Operations

        private static int DbOperationCommon(QueryTypeEnum operationType, dotGrString_t command, dotGrString_t parameter, out dotGrLayoutHandler_t handler)
        {            
            // handler is an out parameter so each typed overload can read the result field it
            // needs after the call. The returned int is the delegate's own result, and the
            // overloads treat non-zero as usable.
            handler = new dotGrLayoutHandler_t()
            {
                Command = command,
                Parameter = parameter,
                TableToOperate = new dotGrLayTable_t(),
                QueryType = (int)operationType, ClientId = dotClientId_t.GetClientId()
            };
            

            return DelegateProxy.Delegate.ExportLayoutHandler(ref handler);
        }

        private static void DbOperation(QueryTypeEnum operationType, dotGrString_t command, dotGrString_t parameter, out bool returnValue)
        {
            dotGrLayoutHandler_t handler;
            if (DbOperationCommon(operationType, command, parameter, out handler) != 0)
            {
                returnValue = handler.BoolReturnValue;
                return;
            }
            returnValue = false;
        }

        private static void DbOperation(QueryTypeEnum operationType, dotGrString_t command, dotGrString_t parameter, out int returnValue)
        {
            dotGrLayoutHandler_t handler;
            if (DbOperationCommon(operationType, command, parameter, out handler) != 0)
            {
                returnValue = handler.IntReturnValue;
                return;
            }
            returnValue = 0;
        }

        private static void DbOperation(QueryTypeEnum operationType, dotGrString_t command, dotGrString_t parameter, out dotGrString_t returnValue)
        {

            dotGrLayoutHandler_t handler;
            if (DbOperationCommon(operationType, command, parameter, out handler) != 0)
            {
                returnValue = handler.StringReturnValue;
                return;
            }
            // On a zero return the caller gets a new dotGrString_t rather than the handler's
            // StringReturnValue.
            returnValue = new dotGrString_t();

        }

        private static void DbOperation(QueryTypeEnum operationType, dotGrString_t command, dotGrString_t parameter, out double returnValue)
        {

            dotGrLayoutHandler_t handler;
            if (DbOperationCommon(operationType, command, parameter, out handler) != 0)
            {
                returnValue = handler.DoubleReturnValue;
                return;
            }
            returnValue = 0d;
        }
        #endregion



    }
}
