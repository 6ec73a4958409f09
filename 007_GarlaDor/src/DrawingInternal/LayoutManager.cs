/*
 * Wraps a command-based layout editor interface. Each public method fills a dotGrLayoutHandler_t
 * with a command name, a string parameter, an empty table, a query-or-operation type and the
 * client id. It then hands the handler by reference to DelegateProxy.Delegate.ExportLayoutHandler
 * through one of two DbOperation overloads. Scalar answers come back in the handler's bool or int
 * field, and only when that call returns non-zero. Bulk data such as drawing sizes, frames and
 * fold marks travels separately through ListExporter: the Marshal helpers export flattened
 * parallel lists before the command is sent, and the Unmarshal helpers import lists after it
 * returns, so the order of steps inside each method matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarlaDor.Drawing;
using GarlaDor.Geometry3d;

namespace GarlaDor.DrawingInternal
{
    public static class LayoutManager
    {
        #region Commands
        /// <summary>
        /// Command names placed in handler.Command. Several serve both a query and an operation,
        /// for example TableNameString and HiddenTableString, and the two uses are told apart only
        /// by the QueryType sent with them.
        /// </summary>
        private static string GetLayoutsString = "GetLayouts";
        private static string CreateLayoutString = "CreateLayout";
        private static string ZoomToLayoutString = "Zoom";
        private static string CommitString = "Commit";
        private static string ClearUndoString = "ClearUndo";
        private static string ResetLayoutString = "Reset";
        private static string ShowSaveDialogString = "ShowSave";
        private static string SetDrawingFramesString = "SetDrawingFrames";
        private static string GetDrawingFramesString = "GetDrawingFrames";
        private static string SetDrawingFoldmarkString = "SetDrawingFoldmark";
        private static string GetDrawingFoldmarkString = "GetDrawingFoldmark";
        private static string GetDrawingSizesString = "GetDrawingSizes";
        private static string GetDrawingSizeString = "GetDrawingSize";
        private static string SetDrawingSizesString = "SetDrawingSizes";
        private static string ModifyDrawingSizeString = "ModifyDrawingSize";
        private static string ResetDrawingSizeString = "ResetDrawingSize";
        private static string RepairDrawingSizesString = "RepairDrawingSizes";
        private static string OpenEditorString = "Open";
        private static string CloseEditorString = "Close";
        private static string RefreshString = "Refresh";
        private static string HiddenTableString = "Tables";
        private static string TableNameString = "Names";
        private static string NameExistsString = "NameExists";
        private static string InLocalChangesStateString = "EditorInLocalChangesState";
        private static string LayoutNameExistsString = "LayoutNameExists";
        private static string IsLayoutEditorOpenedFromModelModeString = "IsLayoutEditorOpenedFromModelMode";
        private static string ShouldOpenActiveLayoutString = "ShouldOpenActiveLayout";
        /// <summary>
        /// Text forms of a bool, sent as the parameter by the two visibility setters.
        /// </summary>
        private static string TrueString = "true";
        private static string FalseString = "false";
        #endregion
        //Some Database operation commands
        //Like sending a command, function to get and set something in the LayoutEditor.cpp

        private static void DbOperation(QueryTypeEnum operationType, dotGrString_t command, dotGrLayTable_t Table, dotGrString_t parameter, out bool returnValue)
        {
            
            // A fresh handler is built per call, so no field from an earlier command carries over.
            // It is passed by ref, so anything the delegate writes into it can be read back below.
            dotGrLayoutHandler_t handler = new dotGrLayoutHandler_t();

            
            handler.Command = command;
            handler.Parameter = parameter;
            handler.TableToOperate = Table;
            handler.QueryType = (int)operationType;
            handler.ClientId = dotClientId_t.GetClientId();
            int ReturnVal = DelegateProxy.Delegate.ExportLayoutHandler(ref handler);
            // Only a non-zero return lets BoolReturnValue through. On zero the result falls back
            // to false, so callers see a failed call and a genuine false answer the same way.
            if (ReturnVal != 0)
            {
                returnValue = handler.BoolReturnValue;
                return;
            }
            returnValue = false;


        }

        /// <summary>
        /// Same flow as the bool overload, but it reads IntReturnValue and falls back to 0.
        /// ModifyDrawingSize and ResetLayout rely on it.
        /// </summary>
        private static void DbOperation(QueryTypeEnum operationType, dotGrString_t command, dotGrLayTable_t Table, dotGrString_t parameter, out int returnValue)
        {

            dotGrLayoutHandler_t handler = new dotGrLayoutHandler_t();


            handler.Command = command;
            handler.Parameter = parameter;
            handler.TableToOperate = Table;
            handler.QueryType = (int)operationType;
            handler.ClientId = dotClientId_t.GetClientId();
            int ReturnVal = DelegateProxy.Delegate.ExportLayoutHandler(ref handler);
            
            if (ReturnVal != 0)
            {
                returnValue = handler.IntReturnValue;
                return;
            }
            
            returnValue = 0;


        }

        /// <summary>
        /// Sends the name as the parameter of a query. The answer is false both when the layout is
        /// missing and when the handler call returns 0.
        /// </summary>
        public static bool DoesLayoutExist(String name)
        {
            bool exists = false;
            dotGrString_t str = new dotGrString_t();
            str.Value = LayoutNameExistsString;
            dotGrString_t param = new dotGrString_t();
            param.Value = name;
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out exists);
            return exists;
        }
        
        /// <summary>
        /// Identical to DoesLayoutExist apart from the command string, so the two checks differ
        /// only in the command the editor receives.
        /// </summary>
        public static bool DoesTableLayoutExist(String name)
        {
            bool exists = false;
            dotGrString_t str = new dotGrString_t();
            str.Value = NameExistsString;
            dotGrString_t param = new dotGrString_t();
            param.Value = name;
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out exists);
            return exists;
        }
        /// <summary>
        /// A query with an empty parameter. The result is BoolReturnValue, or false when the call
        /// fails.
        /// </summary>
        public static bool InLocalChangesState()
        {
            bool inlocalChangesState = false;
            dotGrString_t str = new dotGrString_t();
            str.Value = InLocalChangesStateString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out inlocalChangesState);
            return inlocalChangesState;
        }

        /// <summary>
        /// The parameter tells the editor what to commit: "layout" by default, "drawing" when
        /// LayoutMode is false. The bool answer is read but not returned to the caller.
        /// </summary>
        public static void DoCommit(bool LayoutMode = true)
        {
            bool success = true;
            dotGrString_t str = new dotGrString_t();
            str.Value = CommitString;
            dotGrString_t param = new dotGrString_t() { Value = LayoutMode ? "layout" : "drawing" };
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, emptyTable, param, out success);
        }

        /// <summary>
        /// Sends the command with no parameter and discards the answer. The same pattern is used by
        /// RefreshUI, CloseEditor and ZoomToLayout.
        /// </summary>
        public static void ClearUndoLog()
        {
            bool success = true;
            dotGrString_t str = new dotGrString_t();
            str.Value = ClearUndoString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, emptyTable, param, out success);
        }

        public static void RefreshUI()
        {
            bool success = true;
            dotGrString_t str = new dotGrString_t();
            str.Value = RefreshString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, emptyTable, param, out success);
        }

        /// <summary>
        /// Uses the same command as TableNameVisibility, but sent as an operation carrying "true"
        /// or "false", so the query type alone separates setting from reading.
        /// </summary>
        public static void SetNameVisibility(bool Visibility)
        {
            bool success = true;
            dotGrString_t str = new dotGrString_t();
            str.Value = TableNameString;
            dotGrString_t param = new dotGrString_t();
            if (Visibility)
            {
                param.Value = TrueString;
            }
            else
            {
                param.Value = FalseString;
            }
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, emptyTable, param, out success);
        }
        /// <summary>
        /// Paired with HiddenTableVisibility in the same way: one command string, sent as an
        /// operation here and as a query there.
        /// </summary>
        public static void SetHiddenTableVisibility(bool Visibility)
        {
            bool success = true;
            dotGrString_t str = new dotGrString_t();
            str.Value = HiddenTableString;
            dotGrString_t param = new dotGrString_t();
            if (Visibility)
            {
                param.Value = TrueString;
            }
            else
            {
                param.Value = FalseString;
            }
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, emptyTable, param, out success);
        }
        public static bool HiddenTableVisibility()
        {
            // The initial true is always overwritten, because DbOperation assigns its out argument
            // on every path. A failed call therefore reads as not visible.
            bool Visibility = true;
            dotGrString_t str = new dotGrString_t();
            str.Value = HiddenTableString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out Visibility);
            return Visibility;
        }
        public static bool TableNameVisibility()
        {
            bool Visibility = true;
            dotGrString_t str = new dotGrString_t();
            str.Value = TableNameString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out Visibility);
            return Visibility;
        }

        /// <summary>
        /// success needs no initial value, since DbOperation assigns it on every path; the answer
        /// is discarded.
        /// </summary>
        public static void OpenEditor()
        {
            dotGrString_t str = new dotGrString_t() { Value = OpenEditorString };
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            bool success;
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, emptyTable, param, out success);
        }

        public static void CloseEditor()
        {
            bool success = true;
            dotGrString_t str = new dotGrString_t();
            str.Value = CloseEditorString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, emptyTable, param, out success);
        }

        public static void ResetDrawingSize(int drawingSizeId)
        {
            bool success = true;
            dotGrString_t str = new dotGrString_t();
            str.Value = ResetDrawingSizeString;
            dotGrString_t param = new dotGrString_t();
            // The id travels as its decimal text; 12 becomes "12".
            param.Value = drawingSizeId.ToString();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, emptyTable, param, out success);
        }


        public static void RepairDrawingSizes()
        {
            dotGrString_t str = new dotGrString_t() { Value = RepairDrawingSizesString };
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            bool success;
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, emptyTable, param, out success);
        }

        public static void SetDrawingFrames(IEnumerable<Tuple<bool, double, double, double, double, int>> frames)
        {
            // Frames are exported through ListExporter before the command goes out. The command
            // itself carries an empty parameter.
            MarshalFrames(frames);
            dotGrString_t str = new dotGrString_t();
            str.Value = SetDrawingFramesString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            bool success;
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out success);
        }

        /// <summary>
        /// Shows the save dialog of the layout editor.
        /// </summary>
        public static void ShowSaveDialog()
        {
            // Sent as a query with no parameter, like the frame and fold mark commands; the bool
            // answer is discarded.
            dotGrString_t str = new dotGrString_t();
            str.Value = ShowSaveDialogString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            bool success;
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out success);
        }

        public static List<Tuple<bool, double, double, double, double, int>> GetDrawingFrames()
        {
            dotGrString_t str = new dotGrString_t();
            str.Value = GetDrawingFramesString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            bool success;
            // The bool answer is ignored, and the frames are imported from ListExporter after the
            // call. The list is empty unless exactly two frames' worth of values arrive.
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out success);
            return UnmarshalFrames();            
        }

        public static void SetDrawingFoldmark(Tuple<bool, double, double, int> foldMark)
        {
            // The fold mark fields are exported before the command, which carries an empty
            // parameter.
            MarshalFoldmark(foldMark);
            dotGrString_t str = new dotGrString_t();
            str.Value = SetDrawingFoldmarkString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            bool success;
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out success);
        }

        public static Tuple<bool, double, double, int> GetDrawingFoldmark()
        {
            dotGrString_t str = new dotGrString_t();
            str.Value = GetDrawingFoldmarkString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            bool success;
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out success);
            // Returns the defaults from UnmarshalFoldmark when the imported lists do not hold two
            // entries each.
            return UnmarshalFoldmark();
        }

        public static IList<Tuple<int, String, Size, bool>> GetDrawingSizes()
        {
            // Sends an empty parameter. The overload below sends a layout name instead, and both
            // decode the answer through UnmarshalSizes.
            dotGrString_t str = new dotGrString_t();
            str.Value = GetDrawingSizesString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            bool success;
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out success);
            return UnmarshalSizes();
            
        }

        public static IList<Tuple<int, String, Size, bool>> GetDrawingSizes(String layoutName)
        {
            dotGrString_t str = new dotGrString_t() { Value = GetDrawingSizesString };
            dotGrString_t param = new dotGrString_t() { Value = layoutName };
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            bool success;
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out success);
            return UnmarshalSizes();

        }

        public static Tuple<int, String, Size, bool> GetDrawingSize()
        {
            dotGrString_t str = new dotGrString_t();
            // Uses its own command and keeps only the first decoded entry. When nothing decodes,
            // or the lists do not line up, it returns id 0, an empty name, a default Size and
            // false rather than null.
            str.Value = GetDrawingSizeString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            bool success;
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out success);
            var drawingSizes = UnmarshalSizes();
            if (drawingSizes.Count >= 1)
                return drawingSizes[0];

            return new Tuple<int, String, Size, bool>(0,"",new Size(),false);
        }

        public static int ModifyDrawingSize(int newSizeId, IEnumerable<Tuple<int, String, Size, bool>> currentSizes)
        {
            // The current sizes are staged through ListExporter and the new id goes as text in the
            // parameter. The editor's int answer is returned as is, or 0 when the call fails.
            MarshalSizes(currentSizes);
            dotGrString_t str = new dotGrString_t() { Value = ModifyDrawingSizeString };
            dotGrString_t param = new dotGrString_t() { Value = newSizeId.ToString() };
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            int res;
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, emptyTable, param, out res);
            return res;            
        }
       
        public static bool SetDrawingSizes(IEnumerable<Tuple<int, String, Size, bool>> newSizes, int currentSizeId)
        {
            // Mirror of ModifyDrawingSize with a bool answer: the full new size list is staged and
            // the current id travels in the parameter. The result is false when the call fails.
            MarshalSizes(newSizes);
            dotGrString_t str = new dotGrString_t() { Value = SetDrawingSizesString };
            dotGrString_t param = new dotGrString_t() { Value = currentSizeId.ToString() };
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            bool res;
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, emptyTable, param, out res);
            return res;
        }

        public static void ZoomToLayout()
        {
            bool success = true;
            dotGrString_t str = new dotGrString_t();
            str.Value = ZoomToLayoutString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, emptyTable, param, out success);
        }
        /// <summary>
        /// Resets the layout with the specified name
        /// </summary>
        /// <param name="layoutName">Name of the layout.</param>
        public static int ResetLayout(String layoutName, IEnumerable<Tuple<int, String, Size, bool>> CurrentSizes)
        {
            int success = 0;
            // Besides the name in the parameter, the current sizes are staged through ListExporter
            // first. The int answer is 0 if the call fails.
            MarshalSizes(CurrentSizes);
            dotGrString_t str = new dotGrString_t();
            str.Value = ResetLayoutString;
            dotGrString_t param = new dotGrString_t();
            param.Value = layoutName;
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, emptyTable, param, out success);
            return success;
        }

        public static List<String> GetAvailableLayouts()
        {
            bool success = false;
            dotGrString_t str = new dotGrString_t();
            str.Value = GetLayoutsString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();

            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out success);

            // The names come back through ListExporter, not the handler, so the bool answer is
            // ignored and the list is whatever ImportStringList yields after the query.
            return ListExporter.ImportStringList();
        }

        /// <summary>
        /// Creates a new layout with the specified name.
        /// </summary>
        /// <param name="Name">The name.</param>
        /// <param name="Sizes">The drawing sizes.</param>
        public static bool CreateLayout(String Name, IEnumerable<Tuple<int,String,Size,bool>> Sizes)
        {
            
            dotGrString_t str = new dotGrString_t() { Value = CreateLayoutString } ;
            dotGrString_t param = new dotGrString_t() { Value = Name };
            dotGrLayTable_t emptyTable = new dotGrLayTable_t() ;
            // MarshalSizes only has to run before DbOperation; building the strings first does not
            // affect what is staged.
            MarshalSizes(Sizes);
            bool success;
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_OPERATION, str, emptyTable, param, out success);
            return success;
        }

        public static bool IsLayoutEditorOpenedFromModelMode()
        {
            // A query with no parameter; the result is false when the call fails.
            bool modelMode = false;

            dotGrString_t str = new dotGrString_t();
            str.Value = IsLayoutEditorOpenedFromModelModeString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out modelMode);

            return modelMode;
        }

        public static bool ShouldOpenActiveLayout()
        {
            dotGrString_t str = new dotGrString_t();
            str.Value = ShouldOpenActiveLayoutString;
            dotGrString_t param = new dotGrString_t();
            dotGrLayTable_t emptyTable = new dotGrLayTable_t();
            // ret needs no initial value, because DbOperation assigns its out argument on every
            // path.
            bool ret;
            DbOperation(QueryTypeEnum.HANDLER_LAYOUT_EDITOR_QUERY, str, emptyTable, param, out ret);
            return ret;
        }

        #region Marshalling
        static void MarshalSizes(IEnumerable<Tuple<int, String, Size, bool>> Sizes)
        {
            // Flattens each tuple into four parallel lists, exported in the order ids, names,
            // dimensions, custom flags. Example: (3, "A", 210x297, true) adds 3, "A", the doubles
            // 210 and 297, and 1.
            IntList sizeIds = new IntList();
            StringList sizeNames = new StringList();
            List<double> sizeValues = new List<double>();
            IntList sizeIsCustom = new IntList();

            foreach (var size in Sizes)
            {
                sizeIds.Add(size.Item1);
                sizeNames.Add(size.Item2);
                // Width then Height are interleaved per size, which is the layout UnmarshalSizes
                // reads back with counterD.
                sizeValues.Add(size.Item3.Width);
                sizeValues.Add(size.Item3.Height);
                sizeIsCustom.Add(size.Item4 ? 1 : 0);
            }

            ListExporter.ExportIntList(sizeIds);
            ListExporter.ExportStringList(sizeNames);
            ListExporter.ExportDoubleList(sizeValues);
            ListExporter.ExportIntList(sizeIsCustom);
        }

        private static List<Tuple<int, String, Size, bool>> UnmarshalSizes()
        {
            List<Tuple<int, String, Size, bool>> returnValue = new List<Tuple<int, String, Size, bool>>();

            //imports these in reverse order to the exporter
            List<int> sizeIsCustom = ListExporter.ImportIntList();
            List<double> sizeValues = ListExporter.ImportDoubleList();
            List<String> sizeNames = ListExporter.ImportStringList();
            List<int> sizeIds = ListExporter.ImportIntList();

            // Only lists that line up are accepted: equal counts for ids, names and flags, and
            // exactly two doubles per id. Anything else yields an empty list, not a partial one.
            // Example: ids [3,5], names ["A","B"], flags [0,1] and values [210,297,297,420] give
            // (3,"A",210x297,false) and (5,"B",297x420,true).
            if (sizeIds.Count == sizeNames.Count && sizeIds.Count == sizeIsCustom.Count && sizeIds.Count * 2 == sizeValues.Count)
            {
                // counter indexes the per-size lists; counterD indexes the dimension list, which
                // advances twice as fast.
                int counter = 0;
                int counterD = 0;
                while (counter < sizeNames.Count)
                {
                    // Any non-zero flag counts as custom, not just 1.
                    returnValue.Add(new Tuple<int, string, Size, bool>(sizeIds[counter], sizeNames[counter], new Size(sizeValues[counterD], sizeValues[counterD+1]), sizeIsCustom[counter] != 0));
                    ++counter;
                    counterD += 2;
                }
            }
            return returnValue;
        }
        private static void MarshalFoldmark(Tuple<bool, double, double, int> foldMark)
        {
            // The ints carry the folded flag as 1/0, then Item4. The doubles carry Item2 and
            // Item3, the same positions UnmarshalFoldmark reads.
            ListExporter.ExportIntList(new IntList() { (foldMark.Item1?1:0), foldMark.Item4});
            ListExporter.ExportDoubleList(new List<double>() { foldMark.Item2, foldMark.Item3 });

        }

        private static Tuple<bool, double, double, int> UnmarshalFoldmark()
        {
            // These defaults are returned unchanged unless the imported lists hold exactly two
            // ints and two doubles.
            bool isFolded = false;
            int orientation = 153;
            double posx = 0;
            double posy = 0;

            List<int> ints = ListExporter.ImportIntList();
            List<double> doubles = ListExporter.ImportDoubleList();
            if (ints.Count == 2 && doubles.Count == 2)
            {
                // Only 1 counts as folded; any other value reads as false.
                isFolded = ints[0] == 1;
                orientation = ints[1];
                posx = doubles[0];
                posy = doubles[1];
            }
            return new Tuple<bool, double, double, int>(isFolded, posx, posy, orientation);
        }

        private static void MarshalFrames(IEnumerable<Tuple<bool, double, double, double, double, int>> frames)
        {
            // Each frame adds an int pair (flag as 1/0, then Item6) and four doubles (Item2 to
            // Item5). Frame i therefore sits at ints i*2 and doubles i*4, the stride
            // UnmarshalFrames uses.
            IntList intValues = new IntList();
            List<double> doubleValues = new List<double>();
            foreach (var tuple in frames)
            {
                intValues.Add(tuple.Item1 ? 1 : 0);
                intValues.Add(tuple.Item6);
                doubleValues.Add(tuple.Item2);
                doubleValues.Add(tuple.Item3);
                doubleValues.Add(tuple.Item4);
                doubleValues.Add(tuple.Item5);
            }
            ListExporter.ExportIntList(intValues);
            ListExporter.ExportDoubleList(doubleValues);
        }

        private static List<Tuple<bool, double, double, double, double, int>> UnmarshalFrames()
        {

            List<Tuple<bool, double, double, double, double, int>> returnValue = new List<Tuple<bool, double, double, double, double, int>>();
            List<int> ints = ListExporter.ImportIntList();
            List<double> doubles = ListExporter.ImportDoubleList();
            // Requires exactly two frames' worth of data, 4 ints and 8 doubles, and any other
            // shape returns an empty list. For i = 1 the flag is ints[2], the folding value is
            // ints[3] and the rectangle is doubles[4] to doubles[7].
            if (ints.Count == 4 && doubles.Count == 8)
            {
                for (int i = 0; i < 2; i++)
                {
                    // Only 1 turns the frame on; 0 or any other value reads as false.
                    bool useFrame = ints[i * 2] == 1;
                    int folding = ints[i * 2 + 1];
                    double x = doubles[i * 4 + 0];
                    double y = doubles[i * 4 + 1];
                    double width = doubles[i * 4 + 2];
                    double height = doubles[i * 4 + 3];

                    // The folding int goes last in the tuple, matching Item6 in MarshalFrames.
                    returnValue.Add(new Tuple<bool, double, double, double, double, int>(useFrame, x, y, width, height, folding));
                }

            }
            
            return returnValue;
        }

        #endregion
    }
}
