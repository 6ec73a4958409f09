using System;
using System.Collections.Generic;
using GarlaDor.Drawing;

namespace GarlaDor.DrawingInternal
{
    public class MarkListing
    {
        /// <summary>
        /// Returns whether the handler call succeeded; returnValue is the handler's own flag and is
        /// false on failure.
        /// </summary>
        private static bool DbOperation(dotMarkListingCommand_e command, out bool returnValue, out dotGrString_t returnString)
        {
            bool answer = false;
            dotGrString_t stringValue = new dotGrString_t();

            dotGrMarkListingHandler_t holder = new dotGrMarkListingHandler_t();
            holder.Command = command;
            holder.ClientId = dotClientId_t.GetClientId();

            if (DelegateProxy.Delegate.ExportMarkListingHandler(ref holder) != (int)TypeOfReturnValues.RETURN_FALSE)
            {
                answer = true;
                returnValue = holder.ReturnValue;
                stringValue = holder.ReturnString;
            }
            else
            {
                returnValue = false;
            }
            returnString = stringValue;
            return answer;
        }

        /// <summary>
        /// Gets the name of the menu system is waiting input for (MarkStyle1...10).
        /// </summary>
        /// <param name="currentMenuName">Name of the menu system is waiting input.</param>
        /// <returns>true if name of the menu retrieved successfully, false in case of error.</returns>
        public static bool GetMenuName(out string currentMenuName)
        {
            bool returnValue = false;
            int opType = (int)dotMarkListingCommand_e.GetPopupMenuName;
            dotGrString_t menuName;

            // The method result overwrites the out value, so the returned flag means the call
            // succeeded, not the handler's ReturnValue.
            returnValue = DbOperation((dotMarkListingCommand_e)opType, out returnValue, out menuName);
            string temp = string.Empty;
            // On failure menuName is an empty struct, so the output name is the empty string.
            menuName.FromStruct(ref temp);
            currentMenuName = temp;
            return returnValue;
        }

        /// <summary>
        /// Returns all marks falling under any of the views (viewId) for the model object (input)
        /// The model object can be a model object or a mark in drawing.
        /// </summary>
        public static bool TryGetMarks(int modelObjectId, IList<int> viewIds, out IList<int> marksIds)
        {
            bool returnValue = false;
            IntList g_list = new IntList();
            IntList s_list = new IntList();
            // The list layout is the model object id first, then each view id; a null viewIds
            // sends only the object id.
            s_list.Add(modelObjectId);
            if (viewIds != null)
            {
                foreach (int viewId in viewIds)
                {
                    s_list.Add(viewId);
                }
            }

            // The ids must be exported before the handler call reads the shared list.
            ListExporter.ExportIntList(s_list);

            dotGrString_t menuName;

            returnValue = DbOperation(dotMarkListingCommand_e.GetAllMarksByModelObject, out returnValue, out menuName);
            if (returnValue)
            {
                ListExporter.ImportIntList(g_list);
            }

            // When the call fails the list stays empty, so marksIds is never null.
            marksIds = new List<int>(g_list.ToArray());
            return returnValue;
        }
    }
}
