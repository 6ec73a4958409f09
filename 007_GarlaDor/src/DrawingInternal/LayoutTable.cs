/*
 * Represents one table of a drawing layout as a set of properties and forwards every action on it
 * to the layout handler through DelegateProxy. Each public method names the action with one of the
 * command strings and passes it to DbOperation together with a dotGrLayTable_t, which wraps both
 * with the client id and a query or operation type. Most methods build that struct from the
 * properties with ToStruct, while Select sends only the Id. Select is the only method that reads
 * the handler's table back into the properties, and Modify and Delete call it first so that fields
 * the caller never set are filled from the stored table. List results are read from ListExporter
 * after the call rather than from the return value.
 */
using System.Collections.Generic;
using GarlaDor.Geometry3d;

namespace GarlaDor.DrawingInternal
{
    public class LayoutTable
    {
        /// <summary>
        /// Command names written into the Command field of each request; the layout handler chooses
        /// its action from this text, so each value has to match the name the handler expects.
        /// </summary>
        private static string AddTableString = "Add";
        private static string ModifyTableString = "Modify";
        private static string DeleteTableString = "Delete";
        private static string SelectString = "Select";
        private static string IsDwgString = "IsDwg";
        private static string IsKeyplanString = "IsKeyPlan";
        private static string GetDecoratedNameString = "GetDecoratedName";
        private static string HasLocalInstanceString = "HasLocalInstance";
        private static string GetDrawingsNamesString = "GetDrawingsNames";

        /// <summary>
        /// Values stored in TableType: the constructor sets the plain table value, and
        /// SetTableKeyPlan and SetTableDwgDxf switch to the other two. TableType is a plain int, so
        /// nothing stops other values from being assigned directly.
        /// </summary>
        private static int LAYOUT_TABLE_TABLE = 0;
        private static int LAYOUT_TABLE_DWG_DXF = 1;
        private static int LAYOUT_TABLE_KEYPLAN = 2;

        /// <summary>
        /// Flag types
        /// </summary>
        public enum FlagTypes
        {
            /// <summary>
            /// Each member is a distinct bit, so members can be OR-ed together; for example a
            /// transparent key plan rotated by 90 degrees is 1 + 2 + 8 = 11, and a single bit is
            /// tested with value &amp; (int)FlagTypes.X.
            /// </summary>
            DR_TABLE_TRANSPARENT_FLAG = 1<<0,
            DR_TABLE_KEY_PLAN_FLAG = 1<<1,
            DR_TABLE_DWG_DXF_FLAG = 1<<2,
            DR_TABLE_ROTATE_90_FLAG = 1<<3,
            DR_TABLE_ROTATE_180_FLAG = 1<<4,
            DR_TABLE_ROTATE_270_FLAG = 1<<5,
            DR_TABLE_LOCAL_DELETED_FLAG = 1<<6,
            DR_TABLE_LOCAL_CHANGES = 1 << 7,
            DR_TABLE_LOCAL_ORIGINAL = 1 << 8
        }

        /// <summary>
        /// A new table starts as a plain table; the key plan or DWG/DXF type is chosen afterwards
        /// with the setters.
        /// </summary>
        public LayoutTable()
        {
            TableType = LAYOUT_TABLE_TABLE;
        }

        /// <summary>
        /// Sets the current table type as key plan
        /// </summary>
        public void SetTableKeyPlan()
        {
            TableType = LAYOUT_TABLE_KEYPLAN;
        }

        /// <summary>
        /// Sets this table type as DWG DXF
        /// </summary>
        public void SetTableDwgDxf()
        {
            TableType = LAYOUT_TABLE_DWG_DXF;
        }

        /// <summary>
        /// Inserts this layout table to a selected location
        /// </summary>
        /// <param name="PickedPoint">The location to insert. Can be null, in which case the method will not attempt to insert a new table.</param>
        /// <returns>If the operation was successful</returns>
        public bool Insert(Point PickedPoint)
        {
            bool retval = false;

            // With no point nothing is sent to the handler and the method returns false.
            if (PickedPoint != null)
            {
                dotGrString_t command = new dotGrString_t();
                command.Value = AddTableString;

                dotGrLayTable_t dotGrTable = new dotGrLayTable_t();
                dotGrTable.ToStruct(this);

                dotGrString_t coordinates = new dotGrString_t();
                // A fresh NumberFormatInfo with a period separator keeps the coordinate text
                // independent of the current culture; X = 1500.5 and Y = -200 become "1500.5
                // -200", with the two values separated by one space.
                var _nfi = new System.Globalization.NumberFormatInfo();
                _nfi.NumberDecimalSeparator = ".";
                coordinates.Value = PickedPoint.X.ToString(_nfi) + " " + PickedPoint.Y.ToString(_nfi);

                // Insert is the only method here that passes a non-empty parameter; the result is
                // the handler's boolean, or false when the handler call itself returns
                // RETURN_FALSE.
                DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_TABLE_OPERATION, command, ref dotGrTable, coordinates, out retval);
            }

            return retval;
        }

        /// <summary>
        /// Modifies this layout table
        /// </summary>
        /// <returns>If the operation was successful</returns>
        public bool Modify()
        {
            // Snapshot of the caller's values taken before Select, because Select overwrites the
            // properties with the stored table when it succeeds.
            LayoutTable originalTable = (LayoutTable)MemberwiseClone();

            // Selects the table, thus populating it with defaults
            Select();

            // Restore modifications
            Angle = originalTable.Angle;
            // Along with Angle, these six properties are put back from the snapshot; Id, XOffset,
            // YOffset, TableLayoutId, TableCorner, RefCorner, RefTableId, OriginalTableId and
            // OriginalDbId keep what Select loaded, or the caller's values if Select failed.
            OverlapVithViews = originalTable.OverlapVithViews;
            Scale = originalTable.Scale;
            Name = originalTable.Name;
            Flags = originalTable.Flags;
            FileName = originalTable.FileName;
            TableType = originalTable.TableType;

            dotGrLayTable_t dotGrTable = new dotGrLayTable_t();
            dotGrTable.ToStruct(this);

            dotGrString_t command = new dotGrString_t();
            command.Value = ModifyTableString;

            bool returnValue;
            // The result of Select is not checked; the returned value reflects only the Modify
            // request.
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_TABLE_OPERATION, command, ref dotGrTable, new dotGrString_t(),out returnValue);

            return returnValue;
        }

        /// <summary>
        /// Deletes this table
        /// </summary>
        public bool Delete()
        {
            // Select to ensure we have required information
            Select();

            // Built after Select so the delete request carries the stored values rather than only
            // what the caller set.
            dotGrLayTable_t dotGrTable = new dotGrLayTable_t();
            dotGrTable.ToStruct(this);

            dotGrString_t command = new dotGrString_t();
            command.Value = DeleteTableString;

            bool returnValue;
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_TABLE_OPERATION, command, ref dotGrTable, new dotGrString_t(), out returnValue);

            return true;
        }

        /// <summary>
        /// Gets whether this is a DWG table
        /// </summary>
        public bool IsTableDwg()
        {
            // The answer comes from the handler, working on the struct built below, not from the
            // local TableType; a failed handler call also gives false.
            dotGrString_t command = new dotGrString_t();
            command.Value = IsDwgString;

            dotGrString_t parameter = new dotGrString_t();

            dotGrLayTable_t dotGrTable = new dotGrLayTable_t();
            dotGrTable.ToStruct(this);

            bool returnValue;
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_TABLE_QUERY, command, ref dotGrTable, parameter, out returnValue);


            return returnValue;
        }

        /// <summary>
        /// Gets whether this is a keyplan -table
        /// </summary>
        public bool IsTableKeyplan()
        {
            // As with IsTableDwg, the handler decides, and false is returned both for a table that
            // is not a key plan and for a failed call.
            dotGrString_t command = new dotGrString_t();
            command.Value = IsKeyplanString;

            dotGrString_t parameter = new dotGrString_t();

            dotGrLayTable_t dotGrTable = new dotGrLayTable_t();
            dotGrTable.ToStruct(this);

            bool returnValue;
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_TABLE_QUERY, command, ref dotGrTable, parameter, out returnValue);


            return returnValue;
        }

        /// <summary>
        /// Gets whether this table has a local instance from another layout
        /// </summary>
        public bool HasLocalInstance()
        {
            // False is returned both when there is no local instance and when the handler call
            // returns RETURN_FALSE.
            dotGrString_t command = new dotGrString_t();
            command.Value = HasLocalInstanceString;

            dotGrString_t parameter = new dotGrString_t();
            
            dotGrLayTable_t dotGrTable = new dotGrLayTable_t();
            dotGrTable.ToStruct(this);

            bool returnValue;
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_TABLE_QUERY, command, ref dotGrTable, parameter, out returnValue);

            return returnValue;
        }

        /// <summary>
        /// Gets the layout table's given name, with dynamic or tempProjectEntry -prefix if they should be included into current layout.
        /// </summary>
        public string GetDecoratedName()
        {
            dotGrString_t command = new dotGrString_t();
            command.Value = GetDecoratedNameString;

            dotGrString_t parameter = new dotGrString_t();

            dotGrLayTable_t dotGrTable = new dotGrLayTable_t();
            dotGrTable.ToStruct(this);

            string returnValue;
            // Uses the string overload of DbOperation, so the result is an empty string when the
            // handler call fails.
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_TABLE_QUERY, command, ref dotGrTable, parameter, out returnValue);
            return returnValue;
        }

        /// <summary>
        /// Gets all sub-drawings where this table is, including those with LocalTransparent-flag.
        /// </summary>
        public List<string> GetDrawingNames()
        {
            dotGrString_t command = new dotGrString_t();
            command.Value = GetDrawingsNamesString;

            dotGrString_t parameter = new dotGrString_t();

            // The struct is built from this object's fields so they are sent with the
            // request.
            dotGrLayTable_t dotGrTable = new dotGrLayTable_t();
            dotGrTable.ToStruct(this);

            bool returnValue;
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_TABLE_QUERY, command, ref dotGrTable, parameter, out returnValue);

            // The names are not carried in the handler reply; they are read from ListExporter, so
            // this import has to follow DbOperation, and the boolean result plays no part in what
            // is returned.
            return ListExporter.ImportStringList();
        }

        /// <summary>
        /// Selects this table in the database
        /// </summary>
        public bool Select()
        {
            dotGrString_t command = new dotGrString_t();
            command.Value = SelectString;

            dotGrString_t parameter = new dotGrString_t();

            dotGrLayTable_t dotGrTable = new dotGrLayTable_t();
            // Only Id is filled in, so it is the one value the handler receives to find the table;
            // Id has to be set before calling Select.
            dotGrTable.Id = Id;

            bool returnValue;
            DbOperation(QueryTypeEnum.HANDLER_TABLELAYOUT_TABLE_QUERY, command, ref dotGrTable, parameter, out returnValue);

            if (returnValue)
            {
                // On success the struct written back by DbOperation through its ref parameter is
                // written into this object's properties; on failure the properties stay as they
                // were.
                dotGrTable.FromStruct(this);
            }

            return returnValue;
        }

        public override string ToString()
        {
            // Returns null if Name was never set.
            return Name;
        }

        /// <summary>
        /// Wraps the command, parameter and table with the client id and query type and calls
        /// ExportLayoutHandler. Only when that call does not return RETURN_FALSE are the handler's
        /// boolean and its table written back to the caller; otherwise the result is false and
        /// Table is left as passed in.
        /// </summary>
        private void DbOperation(QueryTypeEnum operationType, dotGrString_t command, ref dotGrLayTable_t Table, dotGrString_t parameter, out bool returnValue)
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
                Table = holder.TableToOperate;
            }
            else
            {
                returnValue = false;
            }
        }

        /// <summary>
        /// String variant: the result starts as string.Empty and is replaced only when the handler
        /// call does not return RETURN_FALSE, in which case the table is also written back. The
        /// handler's BoolReturnValue is not read here.
        /// </summary>
        private void DbOperation(QueryTypeEnum operationType, dotGrString_t command, ref dotGrLayTable_t Table, dotGrString_t parameter, out string returnValue)
        {
            dotGrLayoutHandler_t holder = new dotGrLayoutHandler_t();
            holder.Command = command;
            holder.Parameter = parameter;
            holder.TableToOperate = Table;
            holder.QueryType = (int)operationType;
            holder.ClientId = dotClientId_t.GetClientId();
            returnValue = string.Empty;

            if (DelegateProxy.Delegate.ExportLayoutHandler(ref holder) != (int)TypeOfReturnValues.RETURN_FALSE)
            {
                holder.StringReturnValue.FromStruct(ref returnValue);
                Table = holder.TableToOperate;
            }
        }

        #region Property members

        /// <summary>
        /// Plain auto-properties with no validation; in this class their values reach the handler
        /// only through ToStruct and are refreshed only by Select. Name is also what ToString
        /// returns.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        public int RefTableId
        {
            get;
            set;
        }

        public double Scale
        {
            get;
            set;
        }
        public double XOffset
        {
            get;
            set;
        }

        public double YOffset
        {
            get;
            set;
        }

        public int TableLayoutId
        {
            get;
            set;
        }

        public int TableCorner
        {
            get;
            set;
        }

        public int RefCorner
        {
            get;
            set;
        }

        public int Id
        {
            get;
            set;
        }

        public string FileName
        {
            get;
            set;
        }

        public bool OverlapVithViews
        {
            get;
            set;
        }

        public double Angle
        {
            get;
            set;
        }

        /// <summary>
        /// Holds one of the LAYOUT_TABLE_* values; Modify restores it from the caller's snapshot
        /// after Select.
        /// </summary>
        public int TableType
        {
            get;
            set;
        }

        /// <summary>
        /// Modify keeps the caller's Flags over the stored ones; FlagTypes lists the single-bit
        /// values.
        /// </summary>
        public int Flags
        {
            get;
            set;
        }

        public int OriginalTableId
        {
            get;
            set;
        }

        public int OriginalDbId
        {
            get;
            set;
        }


        #endregion
    }
}
