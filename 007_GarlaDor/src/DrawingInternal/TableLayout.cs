/*
 * Static front end for actions on the layout as a whole rather than on one table, sent to the same
 * layout handler that LayoutTable uses. Each method puts a command name into a request, passes an
 * empty dotGrLayTable_t unless a specific table is involved, and calls DbOperation. Lists travel
 * outside the request through ListExporter: input lists are exported before the call and result
 * lists are imported after it, so that order must be kept. DbOperation does not pass the table
 * back, and several methods take their result from the imported list instead of the boolean.
 */
using System.Collections.Generic;
using GarlaDor.Drawing;

namespace GarlaDor.DrawingInternal
{
    public static class TableLayout
    {
        /// <summary>
        /// Command names sent in the Command field; AreTableLayoutsEqualCmd and
        /// GetTranslatedSpecialStringsCmd hold texts that differ from their field names, and the
        /// handler sees only the texts.
        /// </summary>
        private static string SaveLayoutCmd = "Save";
        private static string GetTablesCmd = "GetCurrentTables";
        private static string GetSelectedCmd = "GetSelectedTables";
        private static string GetMarginsAndSpacesCmd = "GetMarginsAndSpaces";
        private static string UpdateMarginsAndSpacesCmd = "UpdateMarginsAndSpaces";
        private static string GetAllTablesCmd = "GetAllTables";
        private static string UnselectTablesCmd = "UnselectTables";
        private static string SelectTableCmd = "SelectTable";
        private static string IsValidCmd = "IsValid";
        private static string AreTableLayoutsEqualCmd = "AreTableLayoutsSameInSizes";
        private static string GetTranslatedSpecialStringsCmd = "GetTranslatedSpecialStringNames";


        /// <summary>
        /// Unlike the LayoutTable version, the table is passed by value and never written back; the
        /// result is the handler's boolean, or false when ExportLayoutHandler returns RETURN_FALSE.
        /// </summary>
        private static void DbOperation(QueryTypeEnum operationType, dotGrString_t command, dotGrLayTable_t Table, dotGrString_t parameter, out bool returnValue)
        {
            dotGrLayoutHandler_t holder = new dotGrLayoutHandler_t();
            holder.Command = command;
            holder.Parameter = parameter;
            holder.TableToOperate = Table;
            holder.QueryType = (int)operationType;
            holder.ClientId = dotClientId_t.GetClientId();

            if (DelegateProxy.Delegate.ExportLayoutHandler(ref holder) != (int)TypeOfReturnValues.RETURN_FALSE)
            {
                returnValue = holder.BoolReturnValue;
            }
            else
            {
                returnValue = false;
            }
        }

        /// <summary>
        /// Checks if the layout holds two tables (rows) of given sizes
        /// </summary>
        public static bool AreEqualInSizes( int firstSize, int secondSize )
        {
            // The two sizes reach the handler through ListExporter, not through the request, so
            // the export has to happen before DbOperation; for sizes 3 and 5 the exported list is
            // [3, 5].
            IntList sizeIds = new IntList();
            sizeIds.Add( firstSize );
            sizeIds.Add( secondSize );
            ListExporter.ExportIntList( sizeIds );

            dotGrString_t command = new dotGrString_t();
            command.Value = AreTableLayoutsEqualCmd;
            dotGrString_t parameter = new dotGrString_t();

            bool areEqual;
            // The empty table struct carries nothing; the answer is the handler's boolean, and a
            // failed call also reads as false.
            DbOperation( QueryTypeEnum.HANDLER_TABLELAYOUT_OPERATION, command, new dotGrLayTable_t(), parameter, out areEqual );

            return areEqual;
        }

        /// <summary>
        /// Checks if the table layout being modified is valid.
        /// </summary>
        public static bool IsValid()
        {
            bool returnValue = false;
            dotGrString_t command = new dotGrString_t();
            command.Value = IsValidCmd;
            dotGrString_t parameter = new dotGrString_t();
            // Validity is whatever the handler reports for the layout being edited; a failed call
            // reads as invalid.
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_QUERY, command, new dotGrLayTable_t(), parameter, out returnValue);
            return returnValue;
        }
		
        /// <summary>
        /// Unselects all tables in the active layout
        /// </summary>
        public static void UnselectTables()
        {
            bool returnValue = false;
            dotGrString_t command = new dotGrString_t();
            command.Value = UnselectTablesCmd;
            dotGrString_t parameter = new dotGrString_t();
            // The boolean result is not used, so the method reports nothing back to its caller.
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_OPERATION, command, new dotGrLayTable_t(), parameter, out returnValue);
        }

        /// <summary>
        /// Unlike the other layout-wide commands, this one sends a real table built from the given
        /// LayoutTable with ToStruct; no result is returned.
        /// </summary>
        public static void SelectTable(LayoutTable table)
        {
            bool returnValue = false;
            dotGrString_t command = new dotGrString_t();
            command.Value = SelectTableCmd;
            dotGrString_t parameter = new dotGrString_t();
            dotGrLayTable_t t = new dotGrLayTable_t();
            t.ToStruct( table );
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_OPERATION, command, t, parameter, out returnValue);
        }

        /// <summary>
        /// Saves the layout table
        /// </summary>
        /// <param name="name">Layout name to save to, can be set to empty string to save to the current template</param>
        /// <returns>True if save succeeded, false otherwise</returns>
        public static bool SaveAs(string name, System.Collections.Generic.List<int> usedSizeIds)
        {
            bool returnValue = false;
            dotGrString_t command = new dotGrString_t();
            command.Value = SaveLayoutCmd;

            dotGrString_t parameter = new dotGrString_t();
            // An empty name is passed through unchanged; per the summary that saves to the current
            // template, which is how Save works.
            parameter.Value = name;

            dotGrLayTable_t table = new dotGrLayTable_t();

            // The used size ids are exported before the call so that they are available to the
            // handler when the save request arrives.
            ListExporter.ExportIntList( usedSizeIds );

            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_OPERATION, command, table, parameter, out returnValue);

            return returnValue;
        }

        /// <summary>
        /// Gets table Ids from current layout in use
        /// </summary>
        public static List<int> GetCurrentTables()
        {
            bool returnValue = false;
            dotGrString_t command = new dotGrString_t();
            command.Value = GetTablesCmd;
            dotGrString_t parameter = new dotGrString_t();
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_QUERY, command, new dotGrLayTable_t(), parameter, out returnValue);

            // The table ids come from ListExporter after the call; the boolean is not checked, so
            // a failed call still returns whatever the import yields.
            return ListExporter.ImportIntList();
        }

        /// <summary>
        /// Gets selected tables from currently loaded layout
        /// </summary>
        public static List<int> GetSelectedTables()
        {
            bool returnValue = false;
            dotGrString_t command = new dotGrString_t();
            command.Value = GetSelectedCmd;
            dotGrString_t parameter = new dotGrString_t();
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_QUERY, command, new dotGrLayTable_t(), parameter, out returnValue);

            // As in GetCurrentTables, the ids are imported after the call and the boolean is not
            // checked.
            return ListExporter.ImportIntList();
        }

        /// <summary>
        /// Get names of all templates in main model directory
        /// </summary>
        public static List<string> GetAllTemplates()
        {
            bool returnValue = false;
            dotGrString_t command = new dotGrString_t();
            command.Value = GetAllTablesCmd;
            dotGrString_t parameter = new dotGrString_t();
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_QUERY, command, new dotGrLayTable_t(), parameter, out returnValue);

            // The template names arrive as a string list through ListExporter, not in the reply.
            return ListExporter.ImportStringList();
        }

        /// <summary>
        /// Gets vertical/horizontal margins and minimum vertical/horizontal clearance spaces 
        /// </summary>
        /// <param name="marginH">Horizontal margin</param>
        /// <param name="marginV">Vertical margin</param>
        /// <param name="spaceH">Minimum horizontal clearance space </param>
        /// <param name="spaceV">Minimum vertical clearance space</param>
        public static void GetMarginsAndSpaces(out double marginH, out double marginV, out double spaceH, out double spaceV)
        {
            // All four outputs start at zero and keep that value unless the imported list has
            // exactly four entries, in the order horizontal margin, vertical margin, horizontal
            // space, vertical space; a list of any other length leaves all four at 0.0.
            marginH = 0.0;
            marginV = 0.0;
            spaceH = 0.0;
            spaceV = 0.0;
            bool returnValue = false;
            dotGrString_t command = new dotGrString_t();
            command.Value = GetMarginsAndSpacesCmd;
            dotGrString_t parameter = new dotGrString_t();
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_QUERY, command, new dotGrLayTable_t(), parameter, out returnValue);

            List<double> response = ListExporter.ImportDoubleList();
            if (response.Count == 4)
            {
                marginH = response[0];
                marginV = response[1];
                spaceH = response[2];
                spaceV = response[3];
            }
        }

        /// <summary>
        /// Update vertical/horizontal margins and minimum vertical/horizontal clearance spaces 
        /// </summary>
        /// <param name="marginH">Horizontal margin</param>
        /// <param name="marginV">Vertical margin</param>
        /// <param name="spaceH">Minimum horizontal clearance space </param>
        /// <param name="spaceV">Minimum vertical clearance space</param>
        public static void ModifyMarginsAndSpaces(double marginH, double marginV, double spaceH, double spaceV)
        {
            // Values are exported before the update command is sent, in the same order that
            // GetMarginsAndSpaces reads them back; the handler's answer is not returned.
            List<double> newValues = new List<double> { marginH, marginV, spaceH, spaceV };
            ListExporter.ExportDoubleList(newValues);
            bool returnValue = false;
            dotGrString_t command = new dotGrString_t();
            command.Value = UpdateMarginsAndSpacesCmd;
            dotGrString_t parameter = new dotGrString_t();
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_OPERATION, command, new dotGrLayTable_t(), parameter, out returnValue);
        }

        /// <summary>
        /// Tries to get translated names for special table types from currently loaded layout
        /// </summary>
        public static void TryGetTranslatedSpecialTableStrings(out string keyplan, out string dwgDxf)
        {
            // Fallback texts kept when the handler does not return exactly two strings; a two-item
            // list replaces both, key plan first and DWG/DXF second.
            keyplan = "Keyplan";
            dwgDxf = "DWG/DXF";

            bool returnValue = false;
            dotGrString_t command = new dotGrString_t();
            command.Value = GetTranslatedSpecialStringsCmd;
            dotGrString_t parameter = new dotGrString_t();
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_QUERY, command, new dotGrLayTable_t(), parameter, out returnValue);

            List<string> response = ListExporter.ImportStringList();
            if (response.Count == 2)
            {
                keyplan = response[0];
                dwgDxf = response[1];
            }
        }

        /// <summary>
        /// Saves the layout table to the current template
        /// </summary>
        /// <returns>True if save succeeded, false otherwise</returns>
        public static bool Save(System.Collections.Generic.List<int> usedSizeIds)
        {
            // An empty name makes SaveAs save to the current template.
            return SaveAs(string.Empty, usedSizeIds);
        }
    }
}
